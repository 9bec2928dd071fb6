/*
 * Edits a screen layout held as an XML document: a Controls root with MaxX and MaxY resolution
 * elements, one Control of type Form holding the back colour and an optional background image, and
 * further Control elements whose Left, Top, Width and Height are in layout pixels. The form paints
 * that document scaled down by faktor, with a 10-pixel offset, onto a canvas. A left drag on the
 * canvas creates an object through the Objekte dialog. A right click opens a menu to edit, delete,
 * reorder or move the object under the pointer. LoadXMLFile needs Rootfolder and Filename set
 * first and must run before the handlers that read doc. Every edit goes through IsChangedStatus,
 * whose flag gates Save, Player, OK and closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;

namespace ValbeRa
{
	public class DesignMaker : KryptonForm
	{
		private IContainer components;

		private KryptonPanel kryptonPanel1;

		private CheckBox ckbViewImage;

		private KryptonButton btnBackImage;

		private KryptonButton btnBackColor;

		private KryptonLabel klWidth;

		private KryptonLabel klHeight;

		private KryptonLabel klTop;

		private KryptonLabel klLeft;

		private KryptonLabel klPosY;

		private KryptonLabel klPosX;

		private KryptonButton btnCancel;

		private KryptonButton btnOK;

		private KryptonButton btnPlay;

		private KryptonButton btnSave;

		private ColorDialog colorDialogBackColor;

		private OpenFileDialog openFileBgImage;

		private ContextMenuStrip contextMenuObjekte;

		private ToolStripMenuItem editToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem deleteToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem upToolStripMenuItem;

		private ToolStripMenuItem downToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator3;

		private ToolStripMenuItem moveToolStripMenuItem;

		private ComboBox comboBox1;

		/// <summary>
		/// Set by the constructor to the pool folder under the startup path; background images are
		/// copied into it and loaded from it when painted.
		/// </summary>
		private string apppoolfolder = "";

		private string rootfolder = "";

		/// <summary>
		/// Empty means a layout that has not been saved yet; loading and saving use only the part
		/// after the last backslash, combined with rootfolder.
		/// </summary>
		private string filename = "";

		private string layoutfolder = "";

		/// <summary>
		/// Kept in the same order as comboBox1's items, because the combo handler indexes this list
		/// by SelectedIndex.
		/// </summary>
		private List<ResolutionList> resList = new List<ResolutionList>();

		private bool isChanged;

		/// <summary>
		/// The layout's resolution in layout pixels; together with screenMaxY it sets faktor and
		/// the canvas size.
		/// </summary>
		private int screenMaxX;

		private int screenMaxY;

		/// <summary>
		/// The layout being edited; null until LoadXMLFile runs, and the painting and combo handler
		/// check for that.
		/// </summary>
		private XmlDocument doc;

		private XmlDocument xmlRes;

		/// <summary>
		/// True from a left press inside the canvas until its release, while a new object's
		/// rectangle is being drawn.
		/// </summary>
		private bool blnDrag;

		/// <summary>
		/// Set by the first mouse move of a drag, so a click without movement opens no object
		/// dialog.
		/// </summary>
		private bool blnMove;

		private Color backColor = Color.Black;

		private Color foreColor = Color.White;

		private string backImage = string.Empty;

		/// <summary>
		/// Name of the last background image that failed to load, so its error is not shown again
		/// on every repaint.
		/// </summary>
		private string fehlerBild = string.Empty;

		/// <summary>
		/// Canvas area in client pixels, always placed at (10,10); its size comes from
		/// CanvasGroesse.
		/// </summary>
		private Rectangle _canvas;

		/// <summary>
		/// Start of the drag and, with punkt2, its current or final corner, both in client pixels.
		/// </summary>
		private Point punkt1 = Point.Empty;

		private Point punkt2 = Point.Empty;

		/// <summary>
		/// Layout pixels per canvas pixel; layout values are divided by it to draw and canvas
		/// values are multiplied by it to store.
		/// </summary>
		private double faktor = 1;

		/// <summary>
		/// Held in layout pixels; its four values are the key used to find the matching Control
		/// node, so two objects with the same geometry resolve to the first in the document.
		/// </summary>
		private Rectangle selectedObject;

		/// <summary>
		/// Move mode, entered from the context menu and left on mouse up after a move or on Escape;
		/// moveaction is true only while the left button is held inside the moving object.
		/// </summary>
		private bool move;

		private bool moveaction;

		/// <summary>
		/// The previous pointer position during a move, in client pixels; each step moves the
		/// object by the difference to it.
		/// </summary>
		private Point ursprung = Point.Empty;

		private XmlNode xmlmove;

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

		public string Filename
		{
			get
			{
				return filename;
			}
			set
			{
				filename = value;
			}
		}

		public string Layoutfolder
		{
			get
			{
				return layoutfolder;
			}
			set
			{
				layoutfolder = value;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DesignMaker));
			kryptonPanel1 = new KryptonPanel();
			comboBox1 = new ComboBox();
			btnCancel = new KryptonButton();
			btnOK = new KryptonButton();
			btnPlay = new KryptonButton();
			btnSave = new KryptonButton();
			klWidth = new KryptonLabel();
			klHeight = new KryptonLabel();
			klTop = new KryptonLabel();
			klLeft = new KryptonLabel();
			klPosY = new KryptonLabel();
			klPosX = new KryptonLabel();
			ckbViewImage = new CheckBox();
			btnBackImage = new KryptonButton();
			btnBackColor = new KryptonButton();
			colorDialogBackColor = new ColorDialog();
			openFileBgImage = new OpenFileDialog();
			contextMenuObjekte = new ContextMenuStrip(components);
			editToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			deleteToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			upToolStripMenuItem = new ToolStripMenuItem();
			downToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator3 = new ToolStripSeparator();
			moveToolStripMenuItem = new ToolStripMenuItem();
			((ISupportInitialize)kryptonPanel1).BeginInit();
			kryptonPanel1.SuspendLayout();
			contextMenuObjekte.SuspendLayout();
			SuspendLayout();
			kryptonPanel1.Controls.Add(comboBox1);
			kryptonPanel1.Controls.Add(btnCancel);
			kryptonPanel1.Controls.Add(btnOK);
			kryptonPanel1.Controls.Add(btnPlay);
			kryptonPanel1.Controls.Add(btnSave);
			kryptonPanel1.Controls.Add(klWidth);
			kryptonPanel1.Controls.Add(klHeight);
			kryptonPanel1.Controls.Add(klTop);
			kryptonPanel1.Controls.Add(klLeft);
			kryptonPanel1.Controls.Add(klPosY);
			kryptonPanel1.Controls.Add(klPosX);
			kryptonPanel1.Controls.Add(ckbViewImage);
			kryptonPanel1.Controls.Add(btnBackImage);
			kryptonPanel1.Controls.Add(btnBackColor);
			kryptonPanel1.Dock = DockStyle.Right;
			kryptonPanel1.Location = new Point(421, 0);
			kryptonPanel1.Name = "kryptonPanel1";
			kryptonPanel1.Size = new Size(150, 416);
			kryptonPanel1.TabIndex = 1;
			comboBox1.FormattingEnabled = true;
			comboBox1.Location = new Point(17, 9);
			comboBox1.Name = "comboBox1";
			comboBox1.Size = new Size(121, 21);
			comboBox1.TabIndex = 14;
			comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
			btnCancel.Location = new Point(17, 380);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(90, 25);
			btnCancel.TabIndex = 13;
			btnCancel.Text = "&Cancel";
			btnCancel.Values.ExtraText = "";
			btnCancel.Values.Image = (Image)resources.GetObject("btnCancel.Values.Image");
			btnCancel.Values.ImageStates.ImageCheckedNormal = null;
			btnCancel.Values.ImageStates.ImageCheckedPressed = null;
			btnCancel.Values.ImageStates.ImageCheckedTracking = null;
			btnCancel.Values.Text = "&Cancel";
			btnCancel.Click += btnCancel_Click;
			btnOK.Location = new Point(17, 348);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(90, 25);
			btnOK.TabIndex = 12;
			btnOK.Text = "&OK";
			btnOK.Values.ExtraText = "";
			btnOK.Values.Image = (Image)resources.GetObject("btnOK.Values.Image");
			btnOK.Values.ImageStates.ImageCheckedNormal = null;
			btnOK.Values.ImageStates.ImageCheckedPressed = null;
			btnOK.Values.ImageStates.ImageCheckedTracking = null;
			btnOK.Values.Text = "&OK";
			btnOK.Click += btnOK_Click;
			btnPlay.Location = new Point(17, 298);
			btnPlay.Name = "btnPlay";
			btnPlay.Size = new Size(90, 25);
			btnPlay.TabIndex = 11;
			btnPlay.Text = "&Player";
			btnPlay.Values.ExtraText = "";
			btnPlay.Values.Image = (Image)resources.GetObject("btnPlay.Values.Image");
			btnPlay.Values.ImageStates.ImageCheckedNormal = null;
			btnPlay.Values.ImageStates.ImageCheckedPressed = null;
			btnPlay.Values.ImageStates.ImageCheckedTracking = null;
			btnPlay.Values.Text = "&Player";
			btnPlay.Click += btnPlay_Click;
			btnSave.Location = new Point(17, 266);
			btnSave.Name = "btnSave";
			btnSave.Size = new Size(90, 25);
			btnSave.TabIndex = 10;
			btnSave.Text = "&Save";
			btnSave.Values.ExtraText = "";
			btnSave.Values.Image = (Image)resources.GetObject("btnSave.Values.Image");
			btnSave.Values.ImageStates.ImageCheckedNormal = null;
			btnSave.Values.ImageStates.ImageCheckedPressed = null;
			btnSave.Values.ImageStates.ImageCheckedTracking = null;
			btnSave.Values.Text = "&Save";
			btnSave.Click += btnSave_Click;
			klWidth.Location = new Point(17, 221);
			klWidth.Name = "klWidth";
			klWidth.Size = new Size(85, 20);
			klWidth.TabIndex = 9;
			klWidth.Text = "Object Width:";
			klWidth.Values.ExtraText = "";
			klWidth.Values.Image = null;
			klWidth.Values.Text = "Object Width:";
			klHeight.Location = new Point(17, 240);
			klHeight.Name = "klHeight";
			klHeight.Size = new Size(89, 20);
			klHeight.TabIndex = 8;
			klHeight.Text = "Object Height:";
			klHeight.Values.ExtraText = "";
			klHeight.Values.Image = null;
			klHeight.Values.Text = "Object Height:";
			klTop.Location = new Point(17, 202);
			klTop.Name = "klTop";
			klTop.Size = new Size(73, 20);
			klTop.TabIndex = 7;
			klTop.Text = "Object Top:";
			klTop.Values.ExtraText = "";
			klTop.Values.Image = null;
			klTop.Values.Text = "Object Top:";
			klLeft.Location = new Point(17, 183);
			klLeft.Name = "klLeft";
			klLeft.Size = new Size(73, 20);
			klLeft.TabIndex = 6;
			klLeft.Text = "Object Left:";
			klLeft.Values.ExtraText = "";
			klLeft.Values.Image = null;
			klLeft.Values.Text = "Object Left:";
			klPosY.LabelStyle = LabelStyle.ItalicControl;
			klPosY.Location = new Point(17, 164);
			klPosY.Name = "klPosY";
			klPosY.Size = new Size(67, 20);
			klPosY.TabIndex = 5;
			klPosY.Text = "Position Y:";
			klPosY.Values.ExtraText = "";
			klPosY.Values.Image = null;
			klPosY.Values.Text = "Position Y:";
			klPosX.Location = new Point(17, 145);
			klPosX.Name = "klPosX";
			klPosX.Size = new Size(68, 20);
			klPosX.TabIndex = 4;
			klPosX.Text = "Position X:";
			klPosX.Values.ExtraText = "";
			klPosX.Values.Image = null;
			klPosX.Values.Text = "Position X:";
			ckbViewImage.AutoSize = true;
			ckbViewImage.BackColor = Color.Silver;
			ckbViewImage.Location = new Point(17, 102);
			ckbViewImage.Name = "ckbViewImage";
			ckbViewImage.Size = new Size(81, 17);
			ckbViewImage.TabIndex = 3;
			ckbViewImage.Text = "View Image";
			ckbViewImage.UseVisualStyleBackColor = false;
			ckbViewImage.CheckedChanged += ckbViewImage_CheckedChanged;
			btnBackImage.Location = new Point(17, 70);
			btnBackImage.Name = "btnBackImage";
			btnBackImage.Size = new Size(90, 25);
			btnBackImage.TabIndex = 2;
			btnBackImage.Text = "Back &Image";
			btnBackImage.Values.ExtraText = "";
			btnBackImage.Values.Image = (Image)resources.GetObject("btnBackImage.Values.Image");
			btnBackImage.Values.ImageStates.ImageCheckedNormal = null;
			btnBackImage.Values.ImageStates.ImageCheckedPressed = null;
			btnBackImage.Values.ImageStates.ImageCheckedTracking = null;
			btnBackImage.Values.Text = "Back &Image";
			btnBackImage.Click += btnBackImage_Click;
			btnBackColor.Location = new Point(17, 38);
			btnBackColor.Name = "btnBackColor";
			btnBackColor.Size = new Size(90, 25);
			btnBackColor.TabIndex = 1;
			btnBackColor.Text = "Back C&olor";
			btnBackColor.Values.ExtraText = "";
			btnBackColor.Values.Image = (Image)resources.GetObject("btnBackColor.Values.Image");
			btnBackColor.Values.ImageStates.ImageCheckedNormal = null;
			btnBackColor.Values.ImageStates.ImageCheckedPressed = null;
			btnBackColor.Values.ImageStates.ImageCheckedTracking = null;
			btnBackColor.Values.Text = "Back C&olor";
			btnBackColor.Click += btnBackColor_Click;
			openFileBgImage.FileName = "openFileDialog1";
			contextMenuObjekte.Font = new Font("Segoe UI", 8.25f);
			contextMenuObjekte.Items.AddRange(new ToolStripItem[] { editToolStripMenuItem, toolStripSeparator1, deleteToolStripMenuItem, toolStripSeparator2, upToolStripMenuItem, downToolStripMenuItem, toolStripSeparator3, moveToolStripMenuItem });
			contextMenuObjekte.Name = "contextMenuObjekte";
			contextMenuObjekte.Size = new Size(108, 132);
			editToolStripMenuItem.Name = "editToolStripMenuItem";
			editToolStripMenuItem.Size = new Size(107, 22);
			editToolStripMenuItem.Text = "&Edit";
			editToolStripMenuItem.Click += editToolStripMenuItem_Click;
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(104, 6);
			deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			deleteToolStripMenuItem.Size = new Size(107, 22);
			deleteToolStripMenuItem.Text = "&Delete";
			deleteToolStripMenuItem.Click += deleteToolStripMenuItem_Click;
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(104, 6);
			upToolStripMenuItem.Name = "upToolStripMenuItem";
			upToolStripMenuItem.Size = new Size(107, 22);
			upToolStripMenuItem.Text = "&Up";
			upToolStripMenuItem.Click += upToolStripMenuItem_Click;
			downToolStripMenuItem.Name = "downToolStripMenuItem";
			downToolStripMenuItem.Size = new Size(107, 22);
			downToolStripMenuItem.Text = "D&own";
			downToolStripMenuItem.Click += downToolStripMenuItem_Click;
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new Size(104, 6);
			moveToolStripMenuItem.Name = "moveToolStripMenuItem";
			moveToolStripMenuItem.Size = new Size(107, 22);
			moveToolStripMenuItem.Text = "&Move";
			moveToolStripMenuItem.Click += moveToolStripMenuItem_Click;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.DimGray;
			ClientSize = new Size(571, 416);
			Controls.Add(kryptonPanel1);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "DesignMaker";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Designer";
			Load += DesignMaker_Load;
			FormClosing += DesignMaker_FormClosing;
			KeyDown += DesignMaker_KeyDown;
			((ISupportInitialize)kryptonPanel1).EndInit();
			kryptonPanel1.ResumeLayout(false);
			kryptonPanel1.PerformLayout();
			contextMenuObjekte.ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// Sets up the form and a default canvas sized for the primary screen, until a layout or
		/// the resolution combo replaces it.
		/// </summary>
		public DesignMaker()
		{
			InitializeComponent();
			apppoolfolder = Path.Combine(Application.StartupPath, "pool");
			// Lets the Escape key reach DesignMaker_KeyDown even when a child control has focus.
			base.KeyPreview = true;
			// Double buffering and user painting stop the canvas from flickering on the frequent
			// Invalidate calls during drags and moves.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			UpdateStyles();
			screenMaxX = Screen.PrimaryScreen.Bounds.Width;
			screenMaxY = Screen.PrimaryScreen.Bounds.Height;
			CanvasGroesse();
			// A new designer starts with Save enabled and Player disabled.
			IsChangedStatus(isChanged: true);
		}

		/// <summary>
		/// Fills resList and comboBox1 from the resolution.xml file in the device folder. Each
		/// Resolution element needs descr, MaxX and MaxY. A missing attribute or a non-number
		/// throws; the message box then shows, and the entries added so far stay.
		/// </summary>
		public void OpenResolution()
		{
			string devicefolder = Path.Combine(Application.StartupPath, "device");
			xmlRes = new XmlDocument();
			try
			{
				xmlRes.Load(Path.Combine(devicefolder, "resolution.xml"));
				XmlNodeList xmlNodeList = xmlRes.SelectNodes("//Resolution");
				comboBox1.Items.Clear();
				int selectedIndex = 0;
				if (xmlNodeList.Count > 0)
				{
					for (int i = 0; i < xmlNodeList.Count; i++)
					{
						resList.Add(new ResolutionList(xmlNodeList[i].Attributes["descr"].Value, int.Parse(xmlNodeList[i].Attributes["MaxX"].Value), int.Parse(xmlNodeList[i].Attributes["MaxY"].Value)));
						comboBox1.Items.Add(xmlNodeList[i].Attributes["descr"].Value);
						// Selects the entry that matches the primary screen, or entry 0 if none
						// does; if several match, the last one wins.
						if (Screen.PrimaryScreen.Bounds.Width == int.Parse(xmlNodeList[i].Attributes["MaxX"].Value) && Screen.PrimaryScreen.Bounds.Height == int.Parse(xmlNodeList[i].Attributes["MaxY"].Value))
						{
							selectedIndex = i;
						}
					}
					// LoadXMLFile calls this before it creates doc. The combo handler that this
					// selection can fire therefore finds doc null and changes nothing.
					comboBox1.SelectedIndex = selectedIndex;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Loads the file named by filename from rootfolder, or builds a new layout when filename
		/// is blank. For example, "C:\x\a.lot" loads "a.lot" from rootfolder. The new document gets
		/// MaxX and MaxY from the current screen size and a Form control from MakeFormAttributes.
		/// </summary>
		public void LoadXMLFile()
		{
			OpenResolution();
			doc = new XmlDocument();
			if (filename.Trim() != "")
			{
				try
				{
					string name = filename.Substring(filename.LastIndexOf("\\") + 1);
					doc.Load(Path.Combine(rootfolder, name));
					LadeFormAusXML();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			else
			{
				XmlNode declaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
				doc.AppendChild(declaration);
				XmlNode controls = doc.CreateElement("Controls");
				doc.AppendChild(controls);
				XmlNode maxXNode = doc.CreateElement("MaxX");
				XmlNode maxYNode = doc.CreateElement("MaxY");
				XmlAttribute maxXValue = doc.CreateAttribute("value");
				XmlAttribute maxYValue = doc.CreateAttribute("value");
				maxXValue.Value = screenMaxX.ToString();
				maxYValue.Value = screenMaxY.ToString();
				maxXNode.Attributes.Append(maxXValue);
				maxYNode.Attributes.Append(maxYValue);
				controls.AppendChild(maxXNode);
				controls.AppendChild(maxYNode);
				MakeFormAttributes();
			}
		}

		/// <summary>
		/// Copies the Form control's background image and colour and the layout's resolution into
		/// the editor state. A Form control with a BackColor attribute is required; unlike the
		/// image, its absence is not caught.
		/// </summary>
		private void LadeFormAusXML()
		{
			XmlNode documentElement = doc.DocumentElement;
			XmlNode xmlNode = documentElement.SelectSingleNode("child::Control[@type='Form']");
			string marker = "|StartupPath|";
			try
			{
				// The empty catch covers a Form node without a BackgroundImage attribute, which
				// throws here instead of returning an empty value.
				if (xmlNode.Attributes["BackgroundImage"].Value.Trim() != "")
				{
					if (xmlNode.Attributes["BackgroundImage"].Value.Trim().StartsWith("|StartupPath|"))
					{
						// Strips the marker and the backslash after it: "|StartupPath|\bg.jpg"
						// loses 13 + 1 characters and leaves "bg.jpg", the form
						// SchreibeBackImageAttribute writes back.
						backImage = xmlNode.Attributes["BackgroundImage"].Value.Trim().Remove(0, marker.Length + 1);
					}
					else
					{
						backImage = xmlNode.Attributes["BackgroundImage"].Value.Trim();
					}
					ckbViewImage.Checked = true;
				}
			}
			catch
			{
			}
			if (xmlNode.Attributes["BackColor"].Value.Trim() != "")
			{
				backColor = Konvertierung.InvariantStringInColor(xmlNode.Attributes["BackColor"].Value.Trim());
				colorDialogBackColor.Color = backColor;
			}
			XmlNode maxXNode = documentElement.SelectSingleNode("//MaxX");
			XmlNode maxYNode = documentElement.SelectSingleNode("//MaxY");
			if (maxXNode != null && maxYNode != null)
			{
				// The canvas takes the layout's own resolution, also when the list does not hold it.
				screenMaxX = int.Parse(maxXNode.Attributes["value"].Value);
				screenMaxY = int.Parse(maxYNode.Attributes["value"].Value);
				CanvasGroesse();
				if (resList.Count <= 0)
				{
					return;
				}
				for (int i = 0; i < resList.Count; i++)
				{
					if (resList[i].GetMaxX() == int.Parse(maxXNode.Attributes["value"].Value) && resList[i].GetMaxY() == int.Parse(maxYNode.Attributes["value"].Value))
					{
						// If this index differs from the current one, the combo handler runs,
						// rewrites MaxX and MaxY with the same values and marks the layout
						// changed.
						comboBox1.SelectedIndex = i;
						break;
					}
				}
			}
			else
			{
				// With no MaxX or MaxY in the file, choosing entry 0 makes the combo handler
				// insert both elements.
				comboBox1.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Replaces any existing Form control with a new one that holds only type and BackColor,
		/// appended as the root's last child. Any background image attributes on the old node are
		/// dropped.
		/// </summary>
		private void MakeFormAttributes()
		{
			string backColorText = Konvertierung.ColorInInvariant(backColor);
			XmlNode documentElement = doc.DocumentElement;
			XmlNode xmlNode = documentElement.SelectSingleNode("child::Control[@type='Form']");
			if (xmlNode != null)
			{
				documentElement.RemoveChild(xmlNode);
			}
			XmlNode formNode = doc.CreateElement("Control");
			documentElement.AppendChild(formNode);
			XmlAttribute typeAttribute = doc.CreateAttribute("type");
			typeAttribute.Value = "Form";
			formNode.Attributes.Append(typeAttribute);
			XmlAttribute backColorAttribute = doc.CreateAttribute("BackColor");
			backColorAttribute.Value = backColorText;
			formNode.Attributes.Append(backColorAttribute);
		}

		/// <summary>
		/// Scales the layout so that its longer side spans 400 canvas pixels, plus one. For
		/// 1920x1080, faktor is 4.8, the width 401 and the height 226; 1080x1920 gives 226 by 401.
		/// The extra pixel keeps the outline of an object touching the far edge visible. Such an
		/// object's outline falls on x = 10 + 400 = 410, which a 401-wide canvas starting at 10
		/// still covers.
		/// </summary>
		private void CanvasGroesse()
		{
			double breite;
			double hoehe;
			if (screenMaxX >= screenMaxY)
			{
				faktor = screenMaxX / 400.0;
				breite = screenMaxX / faktor + 1.0;
				hoehe = screenMaxY / faktor + 1.0;
			}
			else
			{
				faktor = screenMaxY / 400.0;
				breite = screenMaxX / faktor + 1.0;
				hoehe = screenMaxY / faktor + 1.0;
			}
			_canvas = new Rectangle(10, 10, (int)Math.Round(breite), (int)Math.Round(hoehe));
			Invalidate();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
		}

		/// <summary>
		/// Draws only inside the canvas: the back colour, the optional stretched background image,
		/// each object as a labelled box, and the dashed drag rectangle. Every non-null doc must
		/// hold a Form control with BackColor, because the colour is read from the document on each
		/// paint.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Region region = new Region(_canvas);
			region.Intersect(e.Graphics.Clip);
			e.Graphics.Clip = region;
			region.Dispose();
			if (doc != null)
			{
				XmlNode documentElement = doc.DocumentElement;
				XmlNode xmlNode = documentElement.SelectSingleNode("child::Control[@type='Form']");
				XmlNodeList xmlNodeList = documentElement.SelectNodes("child::Control[@type!='Form']");
				backColor = Konvertierung.InvariantStringInColor(xmlNode.Attributes["BackColor"].Value.Trim());
				e.Graphics.Clear(backColor);
				if (backImage != "" && ckbViewImage.Checked)
				{
					try
					{
						string path = Path.Combine(apppoolfolder, backImage);
						using (Bitmap image = new Bitmap(path))
						{
							e.Graphics.DrawImage(image, _canvas);
						}
					}
					catch (Exception ex)
					{
						// The message shows once for an image, not again on the repaint it causes.
						if (fehlerBild != backImage)
						{
							fehlerBild = backImage;
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
				}
				if (xmlNodeList.Count > 0)
				{
					foreach (XmlNode item in xmlNodeList)
					{
						// Layout to canvas: divide by faktor and add the offset of 10. With faktor
						// 4.8, Left 960 and Width 480 become x 210 and width 100.
						Rectangle rectangle = new Rectangle((int)(Convert.ToDouble(item.Attributes["Left"].Value) / faktor + 10.0), (int)(Convert.ToDouble(item.Attributes["Top"].Value) / faktor + 10.0), (int)(Convert.ToDouble(item.Attributes["Width"].Value) / faktor), (int)(Convert.ToDouble(item.Attributes["Height"].Value) / faktor));
						// During a move, the box whose scaled rectangle equals the scaled
						// selectedObject is painted white; any other object with the same geometry
						// is painted white too.
						if (move && rectangle == new Rectangle((int)(selectedObject.Left / faktor + 10.0), (int)(selectedObject.Top / faktor + 10.0), (int)(selectedObject.Width / faktor), (int)(selectedObject.Height / faktor)))
						{
							e.Graphics.FillRectangle(Brushes.White, rectangle);
						}
						else
						{
							e.Graphics.FillRectangle(Brushes.Yellow, rectangle);
						}
						e.Graphics.DrawRectangle(Pens.Black, rectangle);
						StringFormat stringFormat = new StringFormat();
						stringFormat.Alignment = StringAlignment.Center;
						stringFormat.LineAlignment = StringAlignment.Center;
						string s = "";
						// The label comes from the type attribute; a type not listed here leaves
						// an empty label.
						if (item.Attributes["type"].Value == "System.Windows.Forms.PictureBox")
						{
							s = "Image (*.jpg, *.bmp)";
						}
						if (item.Attributes["type"].Value == "AxWMPLib.AxWindowsMediaPlayer, AxInterop.WMPLib")
						{
							s = "MediaPlayer";
						}
						if (item.Attributes["type"].Value == "System.Windows.Forms.WebBrowser")
						{
							s = "Flash";
						}
						if (item.Attributes["type"].Value == "ScrollTextLib.LaufText, ScrollTextLib")
						{
							s = "Scrolltext";
						}
						if (item.Attributes["type"].Value == "AxAXVLC.AxVLCPlugin, AxInterop.AXVLC")
						{
							s = "TV";
						}
						if (item.Attributes["type"].Value == "DSPlayer.DSplayer, DSPlayer")
						{
							s = "Video";
						}
						if (item.Attributes["type"].Value == "MultiPicture.MultiPicture, MultiPicture")
						{
							s = "Image (*.jpg, *.bmp)";
						}
						if (item.Attributes["type"].Value == "MultiBrowser.MultiBrowser, MultiBrowser")
						{
							s = "Web, Media Objects";
						}
						if (item.Attributes["type"].Value == "RTFBlock.RTFBlock, RTFBlock")
						{
							s = "Static Text";
						}
						if (item.Attributes["type"].Value == "TextEff.TextEffekte, TextEff")
						{
							s = "Textanimation";
						}
						if (item.Attributes["type"].Value == "TextAnimator.TextAnimation, TextAnimator")
						{
							s = "Textanimation";
						}
						if (item.Attributes["type"].Value == "Serial.Serial, Serial")
						{
							s = "RS232";
						}
						if (item.Attributes["type"].Value == "TextDateTime.TextDateTime, TextDateTime")
						{
							s = "DateTime";
						}
						if (item.Attributes["type"].Value == "TV.TV, TV")
						{
							s = "DVB";
						}
						if (item.Attributes["type"].Value == "DynText.DynText, DynText")
						{
							s = "DynamicText";
						}
						e.Graphics.DrawString(s, Font, Brushes.Black, rectangle, stringFormat);
					}
				}
			}
			if (blnDrag)
			{
				Pen pen = new Pen(foreColor);
				pen.DashStyle = DashStyle.Dash;
				// Min and Abs normalise the two corners, so dragging in any direction draws the
				// same rectangle.
				Rectangle dragRectangle = new Rectangle(Math.Min(punkt1.X, punkt2.X), Math.Min(punkt1.Y, punkt2.Y), Math.Abs(punkt1.X - punkt2.X), Math.Abs(punkt1.Y - punkt2.Y));
				e.Graphics.DrawRectangle(pen, dragRectangle);
				pen.Dispose();
			}
		}

		/// <summary>
		/// Left press without move mode starts a drag. Left press in move mode arms the move when
		/// the pointer is on the moving object. Right press hit-tests every object for the context
		/// menu.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left && !move)
			{
				if (!_canvas.Contains(e.Location))
				{
					return;
				}
				// Confines the pointer to a canvas-sized rectangle at client (10,10), converted to
				// screen coordinates, for the length of the drag.
				Cursor.Clip = RectangleToScreen(new Rectangle(base.ClientRectangle.Left + 10, base.ClientRectangle.Top + 10, _canvas.Width, _canvas.Height));
				blnDrag = true;
				punkt1 = new Point(e.X, e.Y);
				punkt2 = new Point(e.X, e.Y);
			}
			else if (e.Button == MouseButtons.Left && move)
			{
				Rectangle rectangle = new Rectangle((int)(Convert.ToDouble(xmlmove.Attributes["Left"].Value) / faktor + 10.0), (int)(Convert.ToDouble(xmlmove.Attributes["Top"].Value) / faktor + 10.0), (int)(Convert.ToDouble(xmlmove.Attributes["Width"].Value) / faktor), (int)(Convert.ToDouble(xmlmove.Attributes["Height"].Value) / faktor));
				if (rectangle.Contains(e.Location))
				{
					selectedObject = new Rectangle(int.Parse(xmlmove.Attributes["Left"].Value), int.Parse(xmlmove.Attributes["Top"].Value), int.Parse(xmlmove.Attributes["Width"].Value), int.Parse(xmlmove.Attributes["Height"].Value));
					moveaction = true;
				}
				// Recorded even when the press misses the object. moveaction stays false then, so
				// OnMouseMove does not move anything.
				ursprung = new Point(e.X, e.Y);
			}
			else
			{
				if (e.Button != MouseButtons.Right)
				{
					return;
				}
				XmlNode documentElement = doc.DocumentElement;
				XmlNodeList xmlNodeList = documentElement.SelectNodes("child::Control[@type!='Form']");
				// Every hit overwrites selectedObject. With overlapping objects, the last one in
				// document order wins, which is also the one painted on top.
				foreach (XmlNode item in xmlNodeList)
				{
					Rectangle rectangle = new Rectangle((int)(Convert.ToDouble(item.Attributes["Left"].Value) / faktor + 10.0), (int)(Convert.ToDouble(item.Attributes["Top"].Value) / faktor + 10.0), (int)(Convert.ToDouble(item.Attributes["Width"].Value) / faktor), (int)(Convert.ToDouble(item.Attributes["Height"].Value) / faktor));
					if (rectangle.Contains(e.Location))
					{
						selectedObject = new Rectangle(int.Parse(item.Attributes["Left"].Value), int.Parse(item.Attributes["Top"].Value), int.Parse(item.Attributes["Width"].Value), int.Parse(item.Attributes["Height"].Value));
						contextMenuObjekte.Show(this, e.Location);
					}
				}
			}
		}

		/// <summary>
		/// Finishes a move, or finishes a drag and offers to create an object from the dragged
		/// rectangle.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (moveaction && move)
			{
				move = false;
				moveaction = false;
				IsChangedStatus(isChanged: true);
				Invalidate();
			}
			if (e.Button == MouseButtons.Left && blnDrag)
			{
				if (!_canvas.Contains(e.Location))
				{
					return;
				}
				Cursor.Clip = Rectangle.Empty;
				blnDrag = false;
				punkt2 = new Point(e.X, e.Y);
				Invalidate();
				// A message box with only an OK button returns OK, so the save dialog always
				// follows. If it is cancelled, filename stays empty and no object is created.
				if (filename.Trim() == "" && MessageBox.Show("You must save the layout first!", "Save") == DialogResult.OK)
				{
					SpeichereDatei();
				}
				// The dragged area must exceed 30 layout pixels both ways. For example, corners
				// (60,40) and (110,90) at faktor 4.8 give Left 60*4.8-48=240, Top 144, and Width
				// and Height 240.
				if (filename.Trim() != "" && blnMove && (int)(Math.Abs(punkt1.X - punkt2.X) * faktor) > 30 && (int)(Math.Abs(punkt1.Y - punkt2.Y) * faktor) > 30)
				{
					if (new Objekte
					{
						Screensize = new Point(screenMaxX, screenMaxY),
						Rect = new Rectangle((int)(Math.Min(punkt1.X, punkt2.X) * faktor - 10.0 * faktor), (int)(Math.Min(punkt1.Y, punkt2.Y) * faktor - 10.0 * faktor), (int)(Math.Abs(punkt1.X - punkt2.X) * faktor), (int)(Math.Abs(punkt1.Y - punkt2.Y) * faktor)),
						Rootfolder = rootfolder.Trim(),
						IsLayoutEdit = false,
						XmlDoc = doc
					}.ShowDialog() == DialogResult.OK)
					{
						IsChangedStatus(isChanged: true);
						Invalidate();
					}
					// Reset only after the dialog, so a later plain click does not reopen it.
					blnMove = false;
				}
			}
		}

		/// <summary>
		/// Tracks the drag corner, shows the pointer and drag geometry in layout pixels, and in
		/// move mode shifts the held object.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int x = 0;
			int y = 0;
			if (blnDrag)
			{
				// Clamps to the form's size, not the canvas; Cursor.Clip already keeps the pointer
				// on the canvas during a drag.
				if (e.X > base.Width - 1)
				{
					x = base.Width - 1;
				}
				else
				{
					x = e.X;
				}
				if (e.X < 0)
				{
					x = 0;
				}
				if (e.Y > base.Height - 1)
				{
					y = base.Height - 1;
				}
				else
				{
					y = e.Y;
				}
				if (e.Y < 0)
				{
					y = 0;
				}
				punkt2 = new Point(x, y);
				blnMove = true;
				Invalidate();
			}
			if (!move && _canvas.Contains(e.Location))
			{
				// Canvas to layout: (e.X - 10) * faktor, so x 210 at faktor 4.8 shows 960.
				klPosX.Text = "Position X: " + Convert.ToString((int)(e.X * faktor - 10.0 * faktor));
				klPosY.Text = "Position Y: " + Convert.ToString((int)(e.Y * faktor - 10.0 * faktor));
				klLeft.Text = "Position Left: " + Convert.ToString((int)(Math.Min(punkt1.X, punkt2.X) * faktor - 10.0 * faktor));
				klTop.Text = "Position Top: " + Convert.ToString((int)(Math.Min(punkt1.Y, punkt2.Y) * faktor - 10.0 * faktor));
				klWidth.Text = "Position Width: " + Convert.ToString((int)(Math.Abs(punkt1.X - punkt2.X) * faktor));
				klHeight.Text = "Position Height: " + Convert.ToString((int)(Math.Abs(punkt1.Y - punkt2.Y) * faktor));
			}
			if (!(move && moveaction))
			{
				return;
			}
			Rectangle rectangle = new Rectangle((int)(Convert.ToDouble(xmlmove.Attributes["Left"].Value) / faktor + 10.0), (int)(Convert.ToDouble(xmlmove.Attributes["Top"].Value) / faktor + 10.0), (int)(Convert.ToDouble(xmlmove.Attributes["Width"].Value) / faktor), (int)(Convert.ToDouble(xmlmove.Attributes["Height"].Value) / faktor));
			// The object follows only while the pointer stays on its current box; a fast jump off
			// it stops the motion until the pointer is back on it.
			if (rectangle.Contains(e.Location))
			{
				CalcRectangle(e.X, e.Y);
				Invalidate();
				klLeft.Text = "Position Left: " + xmlmove.Attributes["Left"].Value;
				klTop.Text = "Position Top: " + xmlmove.Attributes["Top"].Value;
				klWidth.Text = "Position Width: " + xmlmove.Attributes["Width"].Value;
				klHeight.Text = "Position Height: " + xmlmove.Attributes["Height"].Value;
			}
		}

		/// <summary>
		/// Stores the chosen colour in the Form node as invariant text; OnPaint reads it back from
		/// there.
		/// </summary>
		private void btnBackColor_Click(object sender, EventArgs e)
		{
			if (colorDialogBackColor.ShowDialog() == DialogResult.OK)
			{
				backColor = colorDialogBackColor.Color;
				string backColorText = Konvertierung.ColorInInvariant(backColor);
				XmlNode documentElement = doc.DocumentElement;
				XmlNode xmlNode = documentElement.SelectSingleNode("child::Control[@type='Form']");
				xmlNode.Attributes["BackColor"].Value = backColorText;
				IsChangedStatus(isChanged: true);
				Invalidate();
			}
		}

		/// <summary>
		/// Picks a background image. A file from outside the pool folder is copied in, overwriting
		/// any file of the same name. Only the file name is kept. A failed copy leaves backImage
		/// unchanged.
		/// </summary>
		private void btnBackImage_Click(object sender, EventArgs e)
		{
			openFileBgImage.FileName = "";
			openFileBgImage.Filter = "Image Files |*.jpg;*.bmp;*.png";
			openFileBgImage.FilterIndex = 1;
			openFileBgImage.Multiselect = false;
			openFileBgImage.InitialDirectory = apppoolfolder;
			if (openFileBgImage.ShowDialog() == DialogResult.OK)
			{
				string directoryName = Path.GetDirectoryName(openFileBgImage.FileName);
				// A plain string comparison of the two folder paths.
				if (directoryName != apppoolfolder)
				{
					string fileName = Path.GetFileName(openFileBgImage.FileName);
					string destFileName = Path.Combine(apppoolfolder, fileName);
					try
					{
						File.Copy(openFileBgImage.FileName, destFileName, overwrite: true);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "WARNING");
						return;
					}
				}
				backImage = Path.GetFileName(openFileBgImage.FileName);
				IsChangedStatus(isChanged: true);
				SchreibeBackImageAttribute();
			}
		}

		private void ckbViewImage_CheckedChanged(object sender, EventArgs e)
		{
			// Only a toggle that changes the document marks it changed, not the one while loading.
			XmlElement xmlElement = (XmlElement)doc.DocumentElement.SelectSingleNode("child::Control[@type='Form']");
			string vorher = xmlElement.GetAttribute("BackgroundImage");
			SchreibeBackImageAttribute();
			if (xmlElement.GetAttribute("BackgroundImage") != vorher)
			{
				IsChangedStatus(isChanged: true);
			}
		}

		/// <summary>
		/// Writes the background image to the Form node as "|StartupPath|\name" while backImage is
		/// set and View Image is checked. Otherwise it removes that attribute and
		/// BackgroundImageLayout. Hiding the image therefore drops it from a save, while backImage
		/// stays in memory, so checking the box again restores it.
		/// </summary>
		private void SchreibeBackImageAttribute()
		{
			XmlNode documentElement = doc.DocumentElement;
			XmlNode xmlNode = documentElement.SelectSingleNode("child::Control[@type='Form']");
			XmlElement xmlElement = xmlNode as XmlElement;
			if (backImage != "" && ckbViewImage.Checked)
			{
				if (xmlElement.HasAttribute("BackgroundImage"))
				{
					xmlNode.Attributes["BackgroundImage"].Value = "|StartupPath|\\" + backImage.Trim();
				}
				else
				{
					// The Stretch layout is added only when the attribute is created; an existing
					// layout value is left as it is.
					XmlAttribute imageAttribute = doc.CreateAttribute("BackgroundImage");
					imageAttribute.Value = "|StartupPath|\\" + backImage.Trim();
					xmlNode.Attributes.Append(imageAttribute);
					XmlAttribute layoutAttribute = doc.CreateAttribute("BackgroundImageLayout");
					layoutAttribute.Value = "Stretch";
					xmlNode.Attributes.Append(layoutAttribute);
				}
			}
			else if (xmlElement.HasAttribute("BackgroundImage"))
			{
				xmlElement.RemoveAttribute("BackgroundImage");
				xmlElement.RemoveAttribute("BackgroundImageLayout");
			}
			Invalidate();
		}

		/// <summary>
		/// Saves doc to rootfolder. A new layout asks for a name and gets the .lot extension, and
		/// that name becomes filename. Cancelling the dialog leaves the changed state as it was.
		/// </summary>
		private void SpeichereDatei()
		{
			if (filename.Trim() == "")
			{
				saveFixDialog saveFixDialog = new saveFixDialog();
				saveFixDialog.setzeText("Save Layout");
				saveFixDialog.TargetPath = rootfolder;
				saveFixDialog.FileExtension = ".lot";
				if (saveFixDialog.ShowDialog() == DialogResult.OK)
				{
					string path = Path.Combine(rootfolder, saveFixDialog.FileName + ".lot");
					doc.Save(path);
					filename = saveFixDialog.FileName + ".lot";
					IsChangedStatus(isChanged: false);
				}
			}
			else
			{
				// Only the file name part of filename is used, matching LoadXMLFile.
				string name = filename.Substring(filename.LastIndexOf("\\") + 1);
				string path = Path.Combine(rootfolder, name);
				doc.Save(path);
				IsChangedStatus(isChanged: false);
			}
		}

		/// <summary>
		/// Saving enables Player and disables Save; any edit does the reverse.
		/// </summary>
		private void IsChangedStatus(bool isChanged)
		{
			this.isChanged = isChanged;
			if (isChanged)
			{
				btnSave.Enabled = true;
				btnPlay.Enabled = false;
			}
			else
			{
				btnSave.Enabled = false;
				btnPlay.Enabled = true;
			}
		}

		private void DesignMaker_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Button2 makes Cancel the default answer. btnCancel closing the dialog also passes
			// through here.
			if (isChanged && MessageBox.Show("Close without save?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
			{
				e.Cancel = true;
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			SpeichereDatei();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// OK closes the dialog only when there are no unsaved edits.
			if (!isChanged)
			{
				base.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("You must save first the layout!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Finds the node by the selected object's geometry as integer text, removes it, and marks
		/// the layout changed.
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			XmlNode documentElement = doc.DocumentElement;
			XmlNode xmlNode = documentElement.SelectSingleNode("child::Control[@Left='" + selectedObject.Left + "' and @Top='" + selectedObject.Top + "' and @Width='" + selectedObject.Width + "' and @Height='" + selectedObject.Height + "']");
			documentElement.RemoveChild(xmlNode);
			IsChangedStatus(isChanged: true);
			Invalidate();
		}

		/// <summary>
		/// Opens Objekte on the selected object's rectangle in layout pixels, with IsLayoutEdit
		/// set.
		/// </summary>
		private void editToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Objekte objekte = new Objekte();
			objekte.Screensize = new Point(screenMaxX, screenMaxY);
			objekte.Rect = selectedObject;
			objekte.Rootfolder = rootfolder.Trim();
			objekte.IsLayoutEdit = true;
			objekte.XmlDoc = doc;
			if (objekte.ShowDialog() == DialogResult.OK)
			{
				IsChangedStatus(isChanged: true);
				Invalidate();
			}
			objekte.Dispose();
		}

		private void upToolStripMenuItem_Click(object sender, EventArgs e)
		{
			XmlNode documentElement = doc.DocumentElement;
			XmlNode xmlNode = documentElement.SelectSingleNode("child::Control[@Left='" + selectedObject.Left + "' and @Top='" + selectedObject.Top + "' and @Width='" + selectedObject.Width + "' and @Height='" + selectedObject.Height + "']");
			XmlNode parentNode = xmlNode.ParentNode;
			// Moving the node to the end makes OnPaint draw it last, on top of the others.
			parentNode.InsertAfter(xmlNode, parentNode.LastChild);
			IsChangedStatus(isChanged: true);
			Invalidate();
		}

		private void downToolStripMenuItem_Click(object sender, EventArgs e)
		{
			XmlNode documentElement = doc.DocumentElement;
			XmlNode xmlNode = documentElement.SelectSingleNode("child::Control[@Left='" + selectedObject.Left + "' and @Top='" + selectedObject.Top + "' and @Width='" + selectedObject.Width + "' and @Height='" + selectedObject.Height + "']");
			XmlNode parentNode = xmlNode.ParentNode;
			// Moving the node before all children, including MaxX, MaxY and Form, makes it the
			// first object drawn, beneath the others.
			parentNode.InsertBefore(xmlNode, parentNode.FirstChild);
			IsChangedStatus(isChanged: true);
			Invalidate();
		}

		private void DesignMaker_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape leaves move mode; positions already shifted by CalcRectangle stay in doc.
			if (e.KeyCode == Keys.Escape)
			{
				move = false;
				moveaction = false;
				Invalidate();
			}
		}

		/// <summary>
		/// Enters move mode for the selected object; OnPaint then draws it white until the move
		/// ends.
		/// </summary>
		private void moveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			move = true;
			XmlNode documentElement = doc.DocumentElement;
			xmlmove = documentElement.SelectSingleNode("child::Control[@Left='" + selectedObject.Left + "' and @Top='" + selectedObject.Top + "' and @Width='" + selectedObject.Width + "' and @Height='" + selectedObject.Height + "']");
			Invalidate();
		}

		/// <summary>
		/// Shifts the moving node by the pointer's step since ursprung, scaled to layout pixels and
		/// truncated. With ursprung.X 200, x 205 and faktor 4.8, deltaX is -24, so Left grows by
		/// 24; a 1-pixel step adds 4, not 4.8. It then updates ursprung so the next step is
		/// relative, and updates selectedObject so OnPaint keeps highlighting the node.
		/// </summary>
		private void CalcRectangle(int x, int y)
		{
			int deltaX = (int)((ursprung.X - x) * 1 * faktor);
			int deltaY = (int)((ursprung.Y - y) * 1 * faktor);
			xmlmove.Attributes["Left"].Value = Convert.ToString(int.Parse(xmlmove.Attributes["Left"].Value) - deltaX);
			xmlmove.Attributes["Top"].Value = Convert.ToString(int.Parse(xmlmove.Attributes["Top"].Value) - deltaY);
			ursprung = new Point(x, y);
			selectedObject = new Rectangle(int.Parse(xmlmove.Attributes["Left"].Value), int.Parse(xmlmove.Attributes["Top"].Value), int.Parse(xmlmove.Attributes["Width"].Value), int.Parse(xmlmove.Attributes["Height"].Value));
		}

		private void btnPlay_Click(object sender, EventArgs e)
		{
			player player = new player();
			if (layoutfolder.Trim() != "")
			{
				// Passes the layout path through the player's Text, joined with layoutfolder when
				// one is set.
				player.Text = Path.Combine(layoutfolder, filename);
			}
			else
			{
				player.Text = filename;
			}
			player.Rootfolder = rootfolder;
			player.ShowDialog();
			player.Close();
			player.Dispose();
			Cursor.Show();
		}

		/// <summary>
		/// Writes the chosen resolution into MaxX and MaxY, resizes the canvas and marks the layout
		/// changed. Object positions stay in layout pixels and are not rescaled.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (doc != null)
			{
				XmlNode documentElement = doc.DocumentElement;
				// A layout without MaxX and MaxY gets them here.
				XmlNode maxXNode = documentElement.SelectSingleNode("//MaxX") ?? documentElement.PrependChild(doc.CreateElement("MaxX"));
				XmlNode maxYNode = documentElement.SelectSingleNode("//MaxY") ?? documentElement.InsertAfter(doc.CreateElement("MaxY"), maxXNode);
				((XmlElement)maxXNode).SetAttribute("value", resList[comboBox1.SelectedIndex].GetMaxX().ToString());
				((XmlElement)maxYNode).SetAttribute("value", resList[comboBox1.SelectedIndex].GetMaxY().ToString());
				screenMaxX = resList[comboBox1.SelectedIndex].GetMaxX();
				screenMaxY = resList[comboBox1.SelectedIndex].GetMaxY();
				CanvasGroesse();
				Invalidate();
				IsChangedStatus(isChanged: true);
			}
		}

		private void DesignMaker_Load(object sender, EventArgs e)
		{
		}
	}
}
