/*
 * Builds a borderless, topmost WinForms screen from XML layout files in the layouts folder. Each
 * Control node's type attribute names a control class, which is created by reflection; its other
 * attributes either set properties through type converters or trigger hard-coded method calls. A
 * .lot file is a single layout, while a .grp file lists layouts with durations that timer2 cycles
 * through, rebuilding the controls behind a black form each time. Every minute timer1 rehashes the
 * file named by the form's Text and reloads it when the SHA-1 changes. Each distinct file content
 * is archived under its hash, and progress and errors go to daily files under stat.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.DirectX.AudioVideoPlayback;
using System.IO;
using AxWMPLib;
using ScrollTextLib;
using RTFBlock;
using MultiBrowser;
using Serial;
using TextEff;
using System.Security.Cryptography;
using System.Text;

namespace ValbeRa
{

	public class player : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Full display name of the assembly that holds Form. It is appended to type names starting
		/// with System.Windows.Forms so that Type.GetType can resolve them from outside that
		/// assembly.
		/// </summary>
		private string winformAssemblyName = Assembly.GetAssembly(typeof(System.Windows.Forms.Form)).FullName;
		private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private string[] composite = new string[4];
        private string apppoolfolder = "";
        /// <summary>
        /// Hex SHA-1 of the layout file named by Text, as last read by StarteLayout. timer1
        /// compares a fresh hash against it to detect a changed file.
        /// </summary>
        private string sha1code = string.Empty;
        private string rootfolder = "";
        /// <summary>
        /// Layouts of the current .grp file in file order, each with its display time in seconds;
        /// timer2 walks through them.
        /// </summary>
        private List<gruppencontainer> grpListe = new List<gruppencontainer>();
        /// <summary>
        /// Index of the next group entry to show. LadeGruppe and timer2_Tick advance it after
        /// showing a layout, and timer2_Tick wraps it to zero.
        /// </summary>
        private int layoutzaehler;
        // The window state that player_Load chose; a group's layout switch restores it.
        private FormWindowState fensterzustand;
        private System.Windows.Forms.Timer timerDemoFenster;
        /// <summary>
        /// Created together with the player but only shown, and then toggled, when the program runs
        /// as Demo.
        /// </summary>
        private demofenster frmdemofenster = new demofenster();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                // The watermark is a form of its own and would otherwise stay on screen.
                frmdemofenster.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// timer1 is enabled from the start with a 60-second interval for the change check. timer2
        /// gets its interval per group entry in LadeGruppe and timer2_Tick. The demo timer runs
        /// every 10 seconds once player_Load enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timerDemoFenster = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // timer1
            //
            this.timer1.Enabled = true;
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // timer2
            //
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            //
            // timerDemoFenster
            //
            this.timerDemoFenster.Interval = 10000;
            this.timerDemoFenster.Tick += new System.EventHandler(this.timerDemoFenster_Tick);
            //
            // player
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "player";
            this.Text = "player";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.player_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.player_KeyDown);
            this.ResumeLayout(false);
        }

        public string Rootfolder
        {
            get
            {
                return rootfolder;
            }
            set
            {
                rootfolder = value;
            }
        }

		public player()
		{
			InitializeComponent();
            // Folder that replaces the |StartupPath| marker in string and image attribute values,
            // through Pool.
            apppoolfolder = Path.Combine(Application.StartupPath, "pool");
            // Lets the form see key presses before a focused child control does, so Escape in
            // player_KeyDown closes the player even when an embedded control has focus.
            KeyPreview = true;
            layoutzaehler = 0;
            // The log writers append to stat\logs and stat\errors, so these folders must exist
            // before the first layout is loaded.
            if (!Directory.Exists(Path.Combine(Application.StartupPath,"stat")))
            {
                Directory.CreateDirectory(Path.Combine(Application.StartupPath,"stat"));
            }
            if (!Directory.Exists(Path.Combine(Application.StartupPath, "stat\\errors")))
            {
                Directory.CreateDirectory(Path.Combine(Application.StartupPath,"stat\\errors"));
            }
            if (!Directory.Exists(Path.Combine(Application.StartupPath, "stat\\logs")))
            {
                Directory.CreateDirectory(Path.Combine(Application.StartupPath,"stat\\logs"));
            }
        }

        /// <summary>
        /// Closing alone leaves the watermark form and the timers to the normal dispose path;
        /// calling Dispose(true) right after releases the components container and frmdemofenster
        /// at once.
        /// </summary>
        public void PlayerEnd()
        {
            Close();
            Dispose(true);
        }

		/// <summary>
		/// Position and size come from the Location element of location.xml, falling back to a
		/// maximized window, before the layout is built. The layout is loaded only after the window
		/// state is fixed.
		/// </summary>
		private void player_Load(object sender, System.EventArgs e)
		{
            if (File.Exists(Path.Combine(Application.StartupPath, "location.xml")))
            {
                int posX = 0;
                int posY = 0;
                int width = 0;
                int height = 0;
                XmlDocument xml = new XmlDocument();
                try
                {
                    xml.Load(Path.Combine(Application.StartupPath, "location.xml"));
                    XmlNode root = xml.DocumentElement;
                    // The XPath matches a Location element at any depth. If it is missing,
                    // location is null and the attribute access throws into the catch below.
                    XmlNode location = root.SelectSingleNode("//Location");
                    posX = int.Parse(location.Attributes["posX"].Value);
                    posY = int.Parse(location.Attributes["posY"].Value);
                    width = int.Parse(location.Attributes["width"].Value);
                    height = int.Parse(location.Attributes["height"].Value);
                    // A zero width or height means full screen. For example, posX=0 posY=0
                    // width=1920 height=0 gives a maximized window and ignores the position.
                    if (height == 0 || width == 0)
                    {
                        WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    }
                    else
                    {
                        Location = new Point(posX, posY);
                        Size = new Size(width, height);
                    }
                }
                catch (Exception ex)
                {
                    // A missing attribute or a non-integer value ends here: the player still
                    // starts maximized, and the reason is shown once in a message box.
                    WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
            // Saved so that timer2_Tick can put the window back into this state after hiding and
            // showing it.
            fensterzustand = WindowState;
            StarteLayout();
            if (MainForm.ProgrammArt == "Demo")
            {
                // Owned by the player, so a window manager keeps it above the player once shown again.
                frmdemofenster.Show(this);
                timerDemoFenster.Enabled = true;
            }
		}

        /// <summary>
        /// Hashes the file in layouts named by the form's Text, archives it, records the hash for
        /// timer1, and then dispatches on the file kind. Any exception, such as a missing file or
        /// bad XML, only reaches the error log, and the screen keeps whatever controls it has.
        /// </summary>
        private void StarteLayout()
        {
            string layoutfilepath = string.Empty;

            layoutfilepath = Path.Combine(Application.StartupPath, "layouts\\" + this.Text.Trim());

            XmlDocument xml = new XmlDocument();
            try
            {
                // The form's Text is used as the layout file name, relative to the layouts folder.
                FileStream fs = new FileStream(Path.Combine(Application.StartupPath, "layouts\\" + this.Text.Trim()), FileMode.Open, FileAccess.Read, FileShare.Read);
                SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
                sha1.ComputeHash(fs);
                byte[] filehash = sha1.Hash;
                fs.Close();

                StringBuilder sb = new StringBuilder();
                foreach (byte b in filehash)
                {
                    sb.Append(string.Format("{0:X1}", b));
                }
                FileInfo fi = new FileInfo(Path.Combine(Application.StartupPath, "layouts\\" + this.Text.Trim()));

                sha1code = sb.ToString();

                // Each distinct file content is copied once into stat\logs as hash_name.log, so
                // every layout version that was ever shown is kept; an unchanged file is not
                // copied again.
                if (!System.IO.File.Exists(Path.Combine(Application.StartupPath, "stat\\logs\\" + sha1code + "_" + fi.Name + ".log")))
                {
                    System.IO.File.Copy(Path.Combine(Application.StartupPath, "layouts\\" + this.Text.Trim()), Path.Combine(Application.StartupPath, "stat\\logs\\" + sha1code + "_" + fi.Name + ".log"), true);
                }
                SchreibeLogDateien("Filecode: " + sha1code);
                XmlNodeList parts;
                // A .lot path is parsed directly into controls, while a .grp path is handed to
                // LadeGruppe, which loads its member layouts one by one. A path matching neither
                // is only hashed and logged.
                if (layoutfilepath.IndexOf(".lot") > 0)
                {
                    xml.Load(layoutfilepath);
                    SchreibeLogDateien(this.Text.Trim() + " loaded");
                    parts = xml.SelectNodes("//Control");
                    AlleControlsAusparsen(parts);
                }
                else if (layoutfilepath.IndexOf(".grp") > 0)
                {
                    LadeGruppe();
                }
            }
            catch (Exception e)
            {
                SchreibeErrorDateien(e.Message);
            }
        }

        /// <summary>
        /// Reads the Control nodes of the .grp file into a new list of layout name and LoopTime
        /// pairs, then starts showing them. If the file has no Control nodes, the existing list and
        /// position are used as they are.
        /// </summary>
        private void LadeGruppe()
        {
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.Load(Path.Combine(Application.StartupPath, "layouts\\" + this.Text.Trim()));
                SchreibeLogDateien(this.Text.Trim() + " loaded");
                XmlNodeList parts;
                parts = xml.SelectNodes("//Control");
                if (parts.Count > 0)
                {
                    List<gruppencontainer> neueListe = new List<gruppencontainer>();
                    foreach (XmlNode xNode in parts)
                    {
                        // An entry missing Layout or LoopTime, or with a non-integer LoopTime,
                        // throws. The previous group list is then kept and the message goes to
                        // the error log.
                        neueListe.Add(new gruppencontainer((xNode.Attributes["Layout"].Value), int.Parse(xNode.Attributes["LoopTime"].Value)));
                    }
                    // A group read again starts with its first layout.
                    grpListe = neueListe;
                    layoutzaehler = 0;
                }
                // A single entry is shown once and timer2 is not started, so the layout stays
                // until the file changes.
                if (grpListe.Count == 1)
                {
                    Layouts(grpListe[layoutzaehler].GetLayout());
                }
                else if (grpListe.Count > 1)
                {
                    // With several entries, the first one's LoopTime sets how long it stays. For
                    // example, with LoopTime 30 the interval is 30000 ms; after showing entry 0
                    // the counter moves to 1 for the next tick.
                    timer2.Interval = grpListe[layoutzaehler].GetLayoutTime() * 1000;
                    timer2.Enabled = true;
                    Layouts(grpListe[layoutzaehler].GetLayout());
                    layoutzaehler++;
                }
            }
            catch (Exception e)
            {
                SchreibeErrorDateien(e.Message);
            }
        }

        /// <summary>
        /// Loads layouts\&lt;layoutname&gt;.lot, where the group entry carries the name without
        /// extension. Before parsing, it archives and logs the file by its hash just as
        /// StarteLayout does. Only the group file itself is watched by timer1; an edited member
        /// layout is picked up the next time its entry comes round, because it is read fresh each
        /// time.
        /// </summary>
        private void Layouts(string layoutname)
        {
            string layoutfilepath = layoutname + ".lot";
            XmlDocument xml = new XmlDocument();
            string newfilecode = string.Empty;
            try
            {
                FileStream fs = new FileStream(Path.Combine(Application.StartupPath, "layouts\\" + layoutfilepath), FileMode.Open, FileAccess.Read, FileShare.Read);
                SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
                sha1.ComputeHash(fs);
                byte[] filehash = sha1.Hash;
                fs.Close();

                StringBuilder sb = new StringBuilder();
                foreach (byte b in filehash)
                {
                    sb.Append(string.Format("{0:X1}", b));
                }
                FileInfo fi = new FileInfo(Path.Combine(Application.StartupPath, "layouts\\" + layoutfilepath));

                newfilecode = sb.ToString();

                if (!System.IO.File.Exists(Path.Combine(Application.StartupPath, "stat\\logs\\" + newfilecode + "_" + fi.Name + ".log")))
                {
                    System.IO.File.Copy(Path.Combine(Application.StartupPath, "layouts\\" + layoutfilepath), Path.Combine(Application.StartupPath, "stat\\logs\\" + newfilecode + "_" + fi.Name + ".log"), true);
                }
                SchreibeLogDateien("Subfilecode: " + newfilecode);
                xml.Load(Path.Combine(Application.StartupPath, "layouts\\" + layoutfilepath));
                SchreibeLogDateien("Subfile: " + layoutfilepath + " loaded");
                XmlNodeList parts;
                parts = xml.SelectNodes("//Control");
                AlleControlsAusparsen(parts);
            }
            catch (Exception e)
            {
                SchreibeErrorDateien(e.Message);
            }
        }

        /// <summary>
        /// Switches to the next group entry. The interval is set to that entry's own LoopTime
        /// first, so the layout shown now stays for its own duration.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Wraps past the last entry. For example, with 3 entries a counter of 3 becomes 0 and
            // the first layout shows again.
            if (layoutzaehler > grpListe.Count-1)
            {
                layoutzaehler = 0;
            }
            timer2.Interval = grpListe[layoutzaehler].GetLayoutTime() * 1000;
            // The player is hidden and a black form is shown while the old controls are disposed
            // and the new ones built, so the partly built screen is not visible.
            this.Visible = false;
            black blackform = new black();
            blackform.Show();
            // Disposing a child also removes it from Controls, which changes the collection during
            // the foreach. The outer loop repeats passes until no child is left.
            while (this.Controls.Count != 0)
            {
                foreach (Control c in this.Controls)
                {
                    c.Dispose();
                }
            }
            // Clears any background a "Form" node of the previous layout may have set, and lets
            // go of its image.
            Image hintergrund = this.BackgroundImage;
            this.BackgroundImage = null;
            if (hintergrund != null)
            {
                hintergrund.Dispose();
            }
            // A layout without a Form node that sets BackColor therefore shows on black.
            this.BackColor = Color.Black;
            Layouts(grpListe[layoutzaehler].GetLayout());
            this.Visible = true;
            // Under Mono a form hidden and shown again loses its maximized state and may report Normal
            // while maximized, so the state goes through Normal before it is set again.
            WindowState = FormWindowState.Normal;
            WindowState = fensterzustand;
            blackform.Close();
            // Mono refuses Close while a modal form (startPlayer) is active, so the black form is
            // disposed as well.
            blackform.Dispose();
            // Points to the entry for the next tick.
            layoutzaehler++;
        }
  
		/// <summary>
		/// Turns each Control node into a child control, or into settings on the player itself when
		/// its type starts with Form. A node that fails is logged with its XML and skipped. A
		/// control that failed while its attributes were being set stays added, with the properties
		/// set so far.
		/// </summary>
		private void AlleControlsAusparsen(XmlNodeList parts)
		{
			// Nodes are handled from last to first. Controls.Add appends, and the control at index
			// 0 is at the top of the z-order, so nodes later in the file end up in front of
			// earlier ones.
			for (int n = parts.Count; n > 0; --n)
			{
				XmlNode part = parts[n-1];
				XmlAttribute type = part.Attributes["type"];
                // A failing object is logged and skipped, so the others still show.
                try
                {
				CheckOK(type == null, part, "Das type-Attribute fehlt");
                SchreibeLogDateien(type.Value);
				string controlType = part.Attributes["type"].Value;
				// For example, "System.Windows.Forms.Label" becomes "System.Windows.Forms.Label, "
				// plus the WinForms assembly name. Other types must be assembly-qualified or
				// resolvable by Type.GetType from the calling assembly.
				if (controlType.StartsWith("System.Windows.Forms."))
					controlType += ", " + winformAssemblyName;
                // A type such as "Form" applies the node's attributes to the player itself, for
                // example its BackColor or BackgroundImage, instead of creating a control.
                if (controlType.StartsWith("Form"))
                {
                    EinzelneAttributeAusparsen(part, typeof(System.Windows.Forms.Form), this);
                }
                else
                {
                    Type expectedType = Type.GetType(controlType);
                    CheckOK(expectedType == null, part, "Der type '{0}' ist nicht auflösbar.", controlType);
                    System.Windows.Forms.Control c = null;
                    try
                    {
                        c = (System.Windows.Forms.Control)Activator.CreateInstance(expectedType);
                    }
                    catch (Exception exp)
                    {
                        // ThrowExp always throws, so c is never null when it is added below.
                        ThrowExp(exp, part, "Eine Instanz des Typs '{0}' ist nicht erstellbar.", expectedType.AssemblyQualifiedName);
                    }
                    // The control is added before its attributes are applied, so hard-coded calls
                    // such as LoadFileName run on a control that already has its parent.
                    Controls.Add(c);
                    EinzelneAttributeAusparsen(part, expectedType, c);
                }
                }
                catch (Exception e)
                {
                    SchreibeErrorDateien(e.Message);
                }
			}
		}

        /// <summary>
        /// Applies every attribute except type to control, in document order. Hard-coded tags go to
        /// FestCodierterTag; everything else must name a public instance property of type. Any
        /// failure throws with the node's XML, which aborts the remaining attributes of this node.
        /// </summary>
        private void EinzelneAttributeAusparsen(XmlNode part, Type type, System.Windows.Forms.Control control)
        {
            foreach (XmlAttribute attribute in part.Attributes)
            {
                if (attribute.Name == "type")    // Typinformation wurde oben bereits verarbeitet
                    continue;
                // Color and font values are rewritten through Konvertierung before use; the result
                // is what the invariant-culture converter further down receives. The rewrite
                // changes only the XmlDocument in memory.
                if (attribute.Name == "BackColor")
                {
                    attribute.Value = Konvertierung.ColorStringInInvariantString(attribute.Value);
                }
                if (attribute.Name == "Font")
                {
                    attribute.Value = Konvertierung.FontStringInInvariantString(attribute.Value);
                }
                if (attribute.Name == "ForeColor")
                {
                    attribute.Value = Konvertierung.ColorStringInInvariantString(attribute.Value);
                }
                // The property lookup comes before the hard-coded check, so tags like Loop or
                // Navigate are accepted even though no property of that name exists.
                PropertyInfo prop = type.GetProperty(attribute.Name, BindingFlags.Instance | BindingFlags.Public);
                if (FestCodierterTag(part, type, ref control, attribute))
                    continue;
                CheckOK(prop == null, part, "Die Eigenschaft '{0}' ist nicht in Typ '{1}' vorhanden.", attribute.Name, type.Name);
                try
                {
                    if (prop.PropertyType == typeof(string))
                    {
                        // String values get the |StartupPath| marker replaced by the pool folder
                        // before they are assigned.
                        attribute.Value = Pool(attribute.Value, apppoolfolder);
                        prop.SetValue(control, attribute.Value, null);
                    }
                    else if (prop.PropertyType == typeof(Image))
                    {
                        attribute.Value = Pool(attribute.Value, apppoolfolder);
                        Image image = Image.FromFile(attribute.Value);
                        prop.SetValue(control, image, new object[0]);
                        // A child's image goes with it; the player's own background goes on the
                        // next layout of a group.
                        if (control != this)
                        {
                            control.Disposed += delegate { image.Dispose(); };
                        }
                    }
                    else
                    {
                        System.ComponentModel.TypeConverter conv = System.ComponentModel.TypeDescriptor.GetConverter(prop.PropertyType);
                        // Other property types go through their TypeConverter with the invariant
                        // culture. For example, Location="10, 20" becomes Point(10, 20), and
                        // Visible="False" becomes false.
                        object value = conv.ConvertFromInvariantString(attribute.Value);
                        prop.SetValue(control, value, new object[0]);
                    }
                }
                catch (Exception exp)
                {
                    ThrowExp(exp, part, "Beim Setzen der Eigenschaft '{0} {1}' auf den Wert '{2}' ist ein Fehler aufgetreten.", prop.PropertyType, attribute.Name, attribute.Value);
                }
            }
        }
			
		/// <summary>
		/// Handles attributes that are method calls or settings rather than plain properties,
		/// matched by the control's simple runtime type name plus the attribute name. It returns
		/// true when the attribute was consumed. Because attributes arrive in document order, each
		/// call runs after the properties set by earlier attributes.
		/// </summary>
		private bool FestCodierterTag(XmlNode part, Type type, ref System.Windows.Forms.Control control, XmlAttribute attribute)
		{
            // Sets the media player's loop mode from a "true" or "false" value; any other value
            // makes bool.Parse throw.
            if (control.GetType().Name == "AxWindowsMediaPlayer" & attribute.Name == "Loop")
			{
                ((AxWindowsMediaPlayer)control).settings.setMode("loop", bool.Parse(attribute.Value));
				return true;
			}
            if (control.GetType().Name == "DSplayer" & attribute.Name == "Nosound")
            {
                ((DSPlayer.DSplayer)control).Nosound = bool.Parse(attribute.Value);
                return true;
            }
            // The attribute value is ignored; its presence alone triggers the load, which relies
            // on properties set earlier on the same node.
            if (control.GetType().Name == "DSplayer" & attribute.Name == "LoadFileName")
            {
                ((DSPlayer.DSplayer)control).LoadFileName();
                return true;
            }
            if (control.GetType().Name == "LaufText" & attribute.Name == "StartAnimation")
			{
                ((ScrollTextLib.LaufText)control).StartAnimation();
				return true;
			}
            if (control.GetType().Name == "WebBrowser" & attribute.Name == "Navigate")
			{
                // For a browser, the pool folder is passed in its absolute URI form instead of a
                // file path before navigating.
                attribute.Value = Pool(attribute.Value, new Uri(apppoolfolder).AbsoluteUri);
                ((System.Windows.Forms.WebBrowser)control).Navigate(attribute.Value.Trim());
				return true;
			}
            // Accepted and ignored, so it does not fail the property lookup.
            if (control.GetType().Name == "WebBrowser" & attribute.Name == "isURI")
			{
				return true;
			}
            if (control.GetType().Name == "LaufText" & attribute.Name == "LoadFileName")
			{
                ((ScrollTextLib.LaufText)control).LoadFileName();
				return true;
			}
            if (control.GetType().Name == "TextEffekte" & attribute.Name == "LoadFileName")
            {
                ((TextEff.TextEffekte)control).LoadFileName();
                return true;
            }
            if (control.GetType().Name == "MultiBrowser" & attribute.Name == "LoadFileName")
            {
                Guid PythonGuid = new Guid("34BBA746-A37D-40C0-9BC4-7FFC2A1D6CE8");
                ((MultiBrowser.MultiBrowser)control).LoadFileName(PythonGuid);
                return true;
            }
            if (control.GetType().Name == "MultiPicture" & attribute.Name == "LoadFileName")
            {
                ((MultiPicture.MultiPicture)control).LoadFileName();
                return true;
            }
            if (control.GetType().Name == "RTFBlock" & attribute.Name == "LoadFileName")
			{
                ((RTFBlock.RTFBlock)control).LoadFileName();
				return true;
			}
            if (control.GetType().Name == "Serial" & attribute.Name == "StarteCom")
			{
                ((Serial.Serial)control).StarteCom();
				return true;
			}
			return false;
		}
        
		/// <summary>
		/// Throws when failed is true, with msg formatted from args and, when a node is given, the
		/// node's XML appended after "Stelle:". The two- and three-argument forms below wrap their
		/// arguments into this call.
		/// </summary>
		private void CheckOK(bool failed, XmlNode part, string msg, params object[] args)
		{
			if (failed)
			{
				if (part == null)
					throw new Exception(string.Format(msg, args));
				else
					throw new Exception(string.Format(msg, args) + "\r\nStelle:" + part.OuterXml);
			}
		}

		private void CheckOK(bool failed, XmlNode part, string msg, object arg)
		{
			CheckOK(failed, part, msg, new object[] { arg });
		}

		private void CheckOK(bool failed, XmlNode part, string msg, object arg1, object arg2)
		{
			CheckOK(failed, part, msg, new object[] { arg1, arg2 });
		}

		private void CheckOK(bool failed, XmlNode part, string msg)
		{
			CheckOK(failed, part, msg, new object[0]);
		}

		/// <summary>
		/// Always throws a new exception that joins the formatted message, the node's XML, and the
		/// caught exception's message, plus its inner message if present. Unused placeholders
		/// receive null.
		/// </summary>
		private void ThrowExp(Exception exp, XmlNode part, string message, object arg1, object arg2, object arg3)
		{
			string expMsg = exp.Message;
			if (exp.InnerException != null)
				expMsg += "\r\n" + exp.InnerException.Message;
			throw new Exception(string.Format(message, arg1, arg2, arg3) + "\r\nStelle:" + part.OuterXml + "\r\n\r\n" + expMsg);
		}

		private void ThrowExp(Exception exp, XmlNode part, string message, object arg1, object arg2)
		{
			ThrowExp(exp, part, message, arg1, arg2, null);
		}

		private void ThrowExp(Exception exp, XmlNode part, string message, object arg)
		{
			ThrowExp(exp, part, message, arg, null, null);
		}

        /// <summary>
        /// "|StartupPath|\a.jpg" becomes ordner + separator + "a.jpg", so the path also opens on Linux.
        /// </summary>
        private string Pool(string wert, string ordner)
        {
            // The marker with a trailing backslash is replaced first. For example,
            // "|StartupPath|\a.jpg" with ordner "C:\app\pool" becomes "C:\app\pool\a.jpg" on
            // Windows; doing the bare marker first would leave that backslash behind.
            return wert.Replace("|StartupPath|\\", ordner + Path.DirectorySeparatorChar).Replace("|StartupPath|", ordner);
        }

        /// <summary>
        /// Escape is the only key handled.
        /// </summary>
        private void player_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Appends one line to a per-day file in stat\logs whose name is built from day, month and
        /// year, so a new file starts each day. Write failures are swallowed, so logging never
        /// interrupts the layout.
        /// </summary>
        private void SchreibeLogDateien(string infos)
        {
            string logdatei = System.DateTime.Now.ToString("ddMMyyyy");
            logdatei += "_playerlog.log";
            StreamWriter standardAusgabe = File.AppendText(Path.Combine(Application.StartupPath,"stat\\logs\\" + logdatei));
            try
            {
                LogAnhaengen(infos, standardAusgabe);
            }
            catch
            {
            }
            finally
            {
                standardAusgabe.Close();
            }
        }

        /// <summary>
        /// Same scheme as SchreibeLogDateien, but writes to the per-day file in stat\errors.
        /// </summary>
        private void SchreibeErrorDateien(string infos)
        {
            string logdatei = System.DateTime.Now.ToString("ddMMyyyy");
            logdatei += "_playererror.log";
            StreamWriter standardAusgabe = File.AppendText(Path.Combine(Application.StartupPath,"stat\\errors\\" + logdatei));
            try
            {
                ErrorAnhaengen(infos, standardAusgabe);
            }
            catch
            {
            }
            finally
            {
                standardAusgabe.Close();
            }
        }

        private void LogAnhaengen(string msg, TextWriter wr)
        {
            try
            {
                // Each entry is "timestamp;message", with the timestamp as day.month.year
                // hours:minutes:seconds.
                wr.WriteLine("{0};{1}", System.DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), msg);
                wr.Flush();
            }
            catch
            {
            }
        }

        private void ErrorAnhaengen(string msg, TextWriter wr)
        {
            try
            {
                wr.WriteLine("{0};{1}", System.DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), msg);
                wr.Flush();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Every 60 seconds, rehashes the file named by Text and rebuilds the screen through
        /// StarteLayout when the hash differs from sha1code. StarteLayout then stores the new hash,
        /// so one change triggers a single rebuild.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            byte[] filehash;
            // A layout that is missing or being replaced is logged and checked again on the next tick.
            try
            {
                FileStream fs = new FileStream(Path.Combine(Application.StartupPath, "layouts\\" + this.Text.Trim()), FileMode.Open, FileAccess.Read, FileShare.Read);
                SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
                sha1.ComputeHash(fs);
                filehash = sha1.Hash;
                fs.Close();
            }
            catch (Exception ex)
            {
                SchreibeErrorDateien(ex.Message);
                return;
            }

            StringBuilder sb = new StringBuilder();
            foreach (byte b in filehash)
            {
                sb.Append(string.Format("{0:X1}", b));
            }
            // For a group file, the rebuild rereads the list and restarts it at its first entry,
            // while timer2 keeps running.
            if (sha1code != sb.ToString())
            {
                SchreibeLogDateien("The layout has changed. New code: " + sb.ToString());
                // Children are disposed in repeated passes until none remain, as in timer2_Tick,
                // before the new layout adds its own.
                while (this.Controls.Count != 0)
                {
                    foreach (Control c in this.Controls)
                    {
                        c.Dispose();
                    }
                }
                StarteLayout();
            }
        }

        /// <summary>
        /// Every 10 seconds the watermark is placed across the full width of the primary screen's
        /// working area, centred vertically, and its visibility flips. For example, with a
        /// working-area height of 1040 and a form height of 100, Top = 520 - 50 = 470.
        /// </summary>
        private void timerDemoFenster_Tick(object sender, EventArgs e)
        {
            frmdemofenster.Left = 0;
            frmdemofenster.Top = (Screen.PrimaryScreen.WorkingArea.Height / 2) - (frmdemofenster.Height/2);
            frmdemofenster.Width = Screen.PrimaryScreen.WorkingArea.Width;
            // Toggling gives 10 seconds visible and then 10 seconds hidden.
            if (frmdemofenster.Visible == false)
            {
                frmdemofenster.Visible = true;
            }
            else
            {
                frmdemofenster.Visible = false;
            }
        }
	}
}
