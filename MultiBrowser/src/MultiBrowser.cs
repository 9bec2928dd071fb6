using System;
using System.Windows.Forms;
using System.Drawing;
using AxWMPLib;
using WMPLib;

// Diese Steuerelement spielt Videos, Bilder und Powerpointdateien auch im Vollbildmodus ab
// Nutzung des Add,oh-Namespace WMPLib bzw. AxWMPLib ist notwendig

namespace MultiBrowser
{
	/// <summary>
	/// Shows one entry of Filename at a time, filling the control; with more than one entry,
	/// looptimer advances through them in order and wraps around.
	/// </summary>
	public class MultiBrowser : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Entries are separated by ';', and each may end in "+seconds" to set how long it stays on
		/// screen, e.g. "a.jpg+10;b.avi".
		/// </summary>
		private string _filename = "";
		private string[] webAdresse;
		
		private int loopTime=30;
		private int zaehler=0;
		private char[] delimiter= new char[]{';'};
		private char[] delimtime = new Char[]{'+'};
		
		private string tempdateiname=string.Empty;
		private System.Guid guid;
		
		public string Filename
		{
			get{return _filename;}
			set{_filename = value;}
		}
		public int LoopTime
		{
			get{return loopTime;}
			set{loopTime = value;}
		}

		public MultiBrowser()
		{
            DoubleBuffered = true;

            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            looptimer.Enabled=false;

            Cursor.Hide();
        }
        
        /// <summary>
        /// Shows the first entry at once. The timer only starts when there are at least two
        /// entries, so a single entry stays up for good.
        /// </summary>
        public void LoadFileName()
        {
            // mehrere Filenames aufteilen
        	zaehler=0;
        	SplitAdressen();
        	string[] szeit = TeileZeit(webAdresse[0]);
        	string zaheradresse = webAdresse[0].Trim();
        	if (szeit.Length >1)
        	{
        		// Only the text before the last '+' is kept as the address, so a '+' earlier in
        		// the path survives. For "x+y.jpg+10", the address becomes "x+y.jpg".
        		zaheradresse = zaheradresse.Substring(0,zaheradresse.LastIndexOf('+')); 
        	}
        	LadeObjekte(zaheradresse);
        	
       		if (webAdresse.Length >1)
        	{
        		if (szeit.Length >1)
        		{
        			// The time is only read when there are several entries.
        			loopTime = int.Parse(szeit[szeit.Length - 1].Trim());

        		}
        		looptimer.Enabled=true;
                // Zero or negative times fall back to 5 seconds; the interval is given in
                // milliseconds, e.g. 10 -> 10000.
                if (loopTime <= 0)
                {
                    loopTime = 5;
                }
				looptimer.Interval=(loopTime*1000);
        		// The first entry has already been shown, so the next tick starts at index 1.
        		zaehler++;
        	}
        }

        /// <summary>
        /// The Guid is stored first because ErzeugeTemp builds the name of the temporary copy from
        /// it; with two controls on the same file, different Guids keep the copies apart.
        /// </summary>
        public void LoadFileName(Guid gid)
        {
            // mehrere Filenames aufteilen
            guid = gid;
        	zaehler=0;
        	SplitAdressen();
        	string[] szeit = TeileZeit(webAdresse[0]);
        	string zaheradresse = webAdresse[0].Trim();
        	if (szeit.Length >1)
        	{
        		zaheradresse = zaheradresse.Substring(0,zaheradresse.LastIndexOf('+')); 
        	}
        	LadeObjekte(zaheradresse);
        	
       		if (webAdresse.Length >1)
        	{
        		if (szeit.Length >1)
        		{
        			loopTime = int.Parse(szeit[szeit.Length - 1].Trim());

        		}
        		looptimer.Enabled=true;
                if (loopTime <= 0)
                {
                    loopTime = 5;
                }
                looptimer.Interval=(loopTime*1000);
        		zaehler++;
        	}
        }
        /// <summary>
        /// The tests run in this order and the first match wins. A ".pps" at position 0 gives no
        /// match because the test is "&gt; 0". Anything left over goes to the web browser.
        /// </summary>
        private void LadeObjekte(string temp)
        {
        	
        	
        	string tempfile = temp.ToLower();
        	// A web or streaming address is shown from where it is; only local files are copied.
        	bool webadresse = tempfile.IndexOf("://") > 0;
        	
        	// ist ein Videofile
        	if	(tempfile.LastIndexOf(".mpeg") >0 || tempfile.LastIndexOf(".avi") >0 
        		 || tempfile.LastIndexOf(".mpg") >0  || tempfile.LastIndexOf(".wmv") >0
        		 || tempfile.LastIndexOf(".divx") >0 || tempfile.LastIndexOf(".asx") >0
        		 || tempfile.LastIndexOf(".wm") >0 || tempfile.LastIndexOf(".asf") >0
        		 || tempfile.LastIndexOf(".mpe") >0 || tempfile.LastIndexOf(".m1v") >0
        		 || tempfile.LastIndexOf(".mp2") >0 || tempfile.LastIndexOf(".mpv2") >0
        	     )
        	{
        		if (webadresse)
        		{
        			LoescheTemp();
        			SpieleVideo(temp);
        		}
        		else
        		{
        			SpieleVideo(ErzeugeTemp(temp));
        		}
        		return;
        	}
        	// ist ein Webstream
        	if (tempfile.StartsWith("mms://"))
        	{
        		LoescheTemp();
        		SpieleVideo(temp);
        		return;
        	}
        	
        	// ist ein Bild
        	if (!webadresse && (tempfile.LastIndexOf(".jpg") >0 || tempfile.LastIndexOf(".png") >0 || tempfile.LastIndexOf(".gif") >0 || tempfile.LastIndexOf(".bmp") >0 ))
        	{
        		ZeigeBild(ErzeugeTemp(temp));
        		return;
        	}
        	
        	// ist eine Powerpoint
        	if (tempfile.LastIndexOf(".ppt") >0 || tempfile.LastIndexOf(".pps") >0 )
        	{
        		if (!tempfile.StartsWith("http"))
        		{
	        		ZeigeWebBrowser("file:///" + ErzeugeTemp(temp));
        		}
        		else 
        		{
        			LoescheTemp();
        			ZeigeWebBrowser(temp);
        		}
        		return;
        	}
        	// ist eine PDF Datei
        	if (!webadresse && tempfile.LastIndexOf(".pdf") >0)
        	{
        		ZeigeWebBrowser(ErzeugeTemp(temp));
        		return;
        	}
        	
        	// ist Internetadresse
        	{
        		LoescheTemp();
        		ZeigeWebBrowser(temp);
        		return;
        	}
        	
        }
        
        /// <summary>
        /// Copies the file next to the original, with the Guid placed before the extension, e.g.
        /// "C:\v\clip.avi" -&gt; "C:\v\clip&lt;guid&gt;.avi". The previous copy is deleted first.
        /// Returns the copy, or the original when the copy fails.
        /// </summary>
        private string ErzeugeTemp(string value){
        	
        	LoescheTemp();
        	
        	string dateivorn="";
        	string dateihinten="";
        	dateivorn  = value.Substring(0,value.LastIndexOf("."));
        	dateihinten = value.Substring(value.LastIndexOf("."));
        	tempdateiname = dateivorn + guid.ToString() + dateihinten;
        	
        	try{
        	System.IO.File.Copy(value,tempdateiname);
        	}catch(Exception){
        		// Without a copy the original is shown, and nothing is left to delete.
        		tempdateiname=string.Empty;
        		return value;
        	}
        	return tempdateiname;
        }
        private void LoescheTemp(){
        	try
			{
				// Only one temporary file is tracked at a time. Streams and web addresses delete
				// the previous copy without making a new one.
				if (tempdateiname != "")
         		{
         			if (System.IO.File.Exists(tempdateiname))
         			{
         				System.IO.File.Delete(tempdateiname);
         			}
         		}
			}
			catch (Exception)
			{
			}
        }
    	// Video Abspielen
    	private void SpieleVideo (string videopfad)
    	{
    		try{
    		BackColor = Color.Black;
    		// Media Player erzeugen
            AxWindowsMediaPlayer WMP = new AxWindowsMediaPlayer();
            Controls.Add(WMP);

            //
            // axWindowsMediaPlayer1
            //
            WMP.Dock = DockStyle.Fill;
            WMP.Enabled = true;
            WMP.Location = new System.Drawing.Point(0, 0);
            WMP.Name = "axWindowsMediaPlayer1";
            WMP.Size = new System.Drawing.Size(150, 150);
            WMP.TabIndex = 0;
            
            // With "none" the player shows no buttons, and looping keeps a single video running
            // until the next tick replaces it.
            WMP.uiMode ="none";
            WMP.stretchToFit = true;
            WMP.URL = videopfad;
            WMP.settings.setMode("loop",true);
            WMP.Ctlcontrols.play();
    		
    		// The black panel stays until the new content has been added. Hiding it afterwards
    		// avoids a white flash.
    		panel1.Visible=false;
    		}catch (Exception) {
    		}
            
            
    		}
        // Bilder Anzeigen
        private void ZeigeBild(string bildpfad)
        {
        	
        	try{
        	BackColor = Color.Transparent;
            //Bildobjekt
            PictureBox iplug = new PictureBox();
            Controls.Add(iplug);

            iplug.BackColor = System.Drawing.Color.Transparent;
            iplug.Location = new System.Drawing.Point(0, 0);
            iplug.Name = "pictureBox1";
            iplug.Size = new System.Drawing.Size(100, 50);
            iplug.Dock = DockStyle.Fill;
            iplug.SizeMode = PictureBoxSizeMode.StretchImage;
            iplug.TabIndex = 0;
            iplug.TabStop = false;
            // new Bitmap keeps the file open while the image is shown; it is let go with the
            // picture box, before LoescheTemp deletes the copy.
            Bitmap bild = new Bitmap(bildpfad);
            iplug.Image = bild;
            iplug.Disposed += delegate { bild.Dispose(); };
            
    		panel1.Visible=false;
        	}catch (Exception ex)
        	{
        		MessageBox.Show(ex.Message);
        	}
        	}
        
        // Webbrowser Anzeigen für Powerpoint
        private void ZeigeWebBrowser(string powerpointpfad)
        {
        	try{
        	BackColor = Color.Black;
            //Webbrowser
        	WebBrowser webcontrol = new WebBrowser();
            Controls.Add(webcontrol);

            webcontrol.IsWebBrowserContextMenuEnabled = false;
            webcontrol.Location = new Point(0, 0);
            webcontrol.MinimumSize = new Size(20, 20);
            webcontrol.Name = "webBrowser1";
            webcontrol.ScriptErrorsSuppressed = true;
            webcontrol.ScrollBarsEnabled = false;
            webcontrol.Size = new Size(250, 250);
            webcontrol.TabIndex = 0;
            webcontrol.WebBrowserShortcutsEnabled = false;
            webcontrol.Dock = DockStyle.Fill;

            webcontrol.Navigate(powerpointpfad);
            webcontrol.Refresh();
            panel1.Visible=false;
        	}catch (Exception)
        	{
        	}
        }
        
		private void SplitAdressen()
		{
			webAdresse = _filename.Split(delimiter);
		}

		// Only a number after the last '+' is a time, so "x+y.jpg" keeps its name.
		private string[] TeileZeit(string eintrag)
		{
			string[] teile = eintrag.Trim().Split(delimtime);
			int sekunden;
			if (teile.Length > 1 && !int.TryParse(teile[teile.Length - 1].Trim(), out sekunden))
			{
				return new string[] { eintrag.Trim() };
			}
			return teile;
		}


		private void looptimer_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// This wraps the index back to the first entry after the last one.
				if (zaehler == webAdresse.Length)
				{
					zaehler = 0;
				}
				
				
				string[] szeit = TeileZeit(webAdresse[zaehler]);
				
				string zaheradresse = webAdresse[zaehler].Trim();
				
				if (szeit.Length >1)
	        	{
	        		zaheradresse = zaheradresse.Substring(0,zaheradresse.LastIndexOf('+')); 
        		}
				
				// Disposing a control removes it from Controls, which changes the collection
				// during foreach. The outer loop repeats until nothing is left.
				while (Controls.Count != 0)
				{
					foreach (Control ctl in Controls) {
						ctl.Dispose();
					}
				}
				
				//
            	// panel1 - hinzufügen des panels der gegen Blitzen hilft
           		//
            	panel1 = new Panel();
            	Controls.Add(panel1);
            	
            	//
            	// panel1 - alles was hier zu sehen ist kann kleines weißes Blitzen
            	// an der Grenze beim Neuladen einer Grafik verhindern
           		//
            	panel1.BackColor = System.Drawing.Color.Black;
            	panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		        panel1.Location = new System.Drawing.Point(0, 0);
		        panel1.Name = "panel1";
		        panel1.Size = new System.Drawing.Size(150, 150);
		        panel1.TabIndex = 1;
            	
				LadeObjekte(zaheradresse);
				
				// An entry without "+seconds" keeps the interval of the previous entry.
				if (szeit.Length >1)
	        	{
	        		loopTime = int.Parse(szeit[szeit.Length - 1].Trim());
		            if (loopTime <= 0)
		            {
		                loopTime = 5;
		            }
		            looptimer.Interval=(loopTime*1000);

        		}
				

				
			}
			catch
			{
			}
			// The index also advances when loading failed, so a bad entry is skipped on the next
			// tick instead of being retried forever.
			zaehler++;
		}

		private void MultiBrowser_Load(object sender, System.EventArgs e)
		{

		}
		private void BeendeMultiBrowser()
		{
			
			while (Controls.Count != 0)
			{
				
				foreach (Control ctl in Controls) {
					ctl.Dispose();
				}
			}
			
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing)
		{	
			// Child controls are disposed before the temporary file is deleted, so the player or
			// image has let go of it first; the finalizer leaves them alone.
			if (disposing)
			{
				BeendeMultiBrowser();
				if (components != null)
				{
					components.Dispose();
				}				
			}
			LoescheTemp();
			base.Dispose(disposing);
		}
		 
		private void InitializeComponent()
		{
			this.components= new System.ComponentModel.Container();
			this.looptimer = new System.Windows.Forms.Timer(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// looptimer
			// 
			this.looptimer.Tick += new System.EventHandler(this.looptimer_Tick);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Black;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(150, 150);
			this.panel1.TabIndex = 0;
			// 
			// MultiBrowser
			// 
			this.Controls.Add(this.panel1);
			this.Name = "MultiBrowser";
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer looptimer;
		private System.Windows.Forms.Panel panel1;
		#endregion
		
	}
}
