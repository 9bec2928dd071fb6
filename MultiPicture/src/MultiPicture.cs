/*
 * A PictureBox that cycles through several image files. Filename holds entries separated by ';',
 * and each entry may end in '+seconds'. LoadFileName splits the entries and shows the first one.
 * When there are two or more entries it also starts a timer, and the Tick handler then shows the
 * next entry, wrapping round at the end. LoadFileName and the tick handler share the pictures
 * array and the index zaehler, and only LoadFileName enables the timer. A time on an entry sets
 * the interval from that point on; otherwise LoadTime's value holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace MultiPicture
{
    public class MultiPicture : System.Windows.Forms.PictureBox
    {
        private string filename = string.Empty;
        private bool stretch;
        private string[] pictures;
        /// <summary>
        /// Seconds between pictures. A time given in an entry replaces it, and a value of 0 or less
        /// becomes 5 when the interval is set.
        /// </summary>
        private int loopTime = 30;
        /// <summary>
        /// Index of the entry the next tick shows.
        /// </summary>
        private int zaehler;
        private char[] delimiter = {';'};
        private char[] delimtime = {'+'};
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer looptimer;

        public MultiPicture()
        {
            InitializeComponent();

            this.SizeMode = PictureBoxSizeMode.Zoom;
            // Alpha 0 makes the background transparent.
            this.BackColor = Color.FromArgb(0, 0, 0, 0);
	
            // No ticks happen until LoadFileName has filled pictures.
            this.looptimer.Enabled = false;
        }


        public string Filename
        {
            set { this.filename = value; }
            get { return this.filename; }
        }

        public int LoopTime
        {
            set { this.loopTime = value; }
            get { return this.loopTime; }
        }
		
        public bool Stretch
        {
            set { this.stretch = value; }
            get { return this.stretch; }
        }
		
        /// <summary>
        /// Filename and Stretch must be set first. Here a missing file throws, unlike in the
        /// tick handler.
        /// </summary>
        public void LoadFileName()
        {
            if (this.stretch == true) 
                this.SizeMode = PictureBoxSizeMode.StretchImage; 
            else 
                this.SizeMode = PictureBoxSizeMode.Zoom;

            this.SplitAdressen();
            this.zaehler = 0;
			
            // Example: for "a.jpg+10;b.jpg", a.jpg is shown and the interval becomes 10000 ms. The
            // tick then shows b.jpg and keeps 10 s, then wraps back to a.jpg.
            string[] timearray = TeileZeit(pictures[0]);
            string firstFile = pictures[0].Trim();
            if (timearray.Length > 1) {
                // Cutting at the last '+' keeps any '+' inside the name, so "a+b.jpg+5" gives
                // "a+b.jpg".
                firstFile = firstFile.Substring(0,firstFile.LastIndexOf('+'));
            }
					
            // A single entry starts no timer, and any time written on it is ignored.
            if (pictures.Length < 2) {
                ZeigeBild(firstFile);
                return;
            }
            else if (pictures.Length > 1) {
                ZeigeBild(firstFile);
                if (timearray.Length > 1) {
                    this.loopTime = int.Parse(timearray[timearray.Length - 1].Trim());
                }
                this.looptimer.Enabled = true;
                if (this.loopTime <= 0) this.loopTime = 5;
                this.looptimer.Interval = this.loopTime * 1000;
                // The index becomes 1, so the first tick shows the second entry.
                this.zaehler++;
            }
        }
		
        private void SplitAdressen() 
        {		
            this.pictures = this.filename.Split(delimiter); 
        }

        // Only a number after the last '+' is a time, so "x+y.jpg" keeps its name.
        private string[] TeileZeit(string eintrag)
        {
            string[] teile = eintrag.Trim().Split(delimtime);
            int sekunden;
            if (teile.Length > 1 && !int.TryParse(teile[teile.Length - 1].Trim(), out sekunden)) {
                return new string[] { eintrag.Trim() };
            }
            return teile;
        }

        // The previous picture is disposed, which also lets go of its file.
        private void ZeigeBild(string datei)
        {
            Image alt = Image;
            Image = Image.FromFile(datei);
            if (alt != null) alt.Dispose();
        }

        private void looptimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                // After the last entry the index wraps back to the first.
                if (this.zaehler == this.pictures.Length) this.zaehler = 0;
                string[] timearray = TeileZeit(pictures[this.zaehler]);
                string file = pictures[this.zaehler].Trim();
                if (timearray.Length > 1) {
                    file = file.Substring(0,file.LastIndexOf('+'));
                }
                ZeigeBild(file);
			
                if (timearray.Length > 1) {
                    this.loopTime = int.Parse(timearray[timearray.Length - 1].Trim());
                    if (this.loopTime <= 0) this.loopTime = 5;
                    this.looptimer.Interval = this.loopTime * 1000;
                }
            } catch (Exception)
            {
            }

            // The index advances even when loading failed, so an unreadable entry is skipped and
            // the cycle goes on.
            this.zaehler ++;    
			
        }
			
        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposing components also disposes the timer, which ends the ticks. Disposing the
            // current image releases its file.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
                if(Image != null)
                {
                    Image.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.looptimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MultiPicture
            // 
            this.looptimer.Tick += new System.EventHandler(this.looptimer_Tick);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
