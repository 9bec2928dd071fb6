using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RTFBlock
{
    /// <summary>
    /// Shows the .rtf files of Filename (';'-separated, each optionally "+seconds") in turn.
    /// </summary>
    public class RTFBlock : System.Windows.Forms.UserControl
    {
        private string filename = string.Empty;
        private string[] texte;
        private int loopTime = 30;
        private int zaehler;
        private char[] delimiter = {';'};
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer looptimer;
        private System.Windows.Forms.RichTextBox richTextBox1;

        public RTFBlock()
        {
            // The player sets BackColor as "alpha;R;G;B".
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            InitializeComponent();
            this.looptimer.Enabled = false;
        }

        public string Filename
        {
            set { this.filename = value; }
            get { return this.filename; }
        }

        /// <summary>
        /// Seconds for entries without "+seconds".
        /// </summary>
        public int LoopTime
        {
            set { this.loopTime = value; }
            get { return this.loopTime; }
        }

        /// <summary>
        /// Shows the first entry; with two or more entries the timer shows the next one after the
        /// entry's seconds. A missing first file throws here, later ones are skipped.
        /// </summary>
        public void LoadFileName()
        {
            this.texte = this.filename.Split(delimiter);
            this.zaehler = 0;
            LadeText();
            this.looptimer.Enabled = this.texte.Length > 1;
        }

        private void LadeText()
        {
            string datei = this.texte[this.zaehler].Trim();
            int zeit = this.loopTime;
            // Only a number after the last '+' is a time, so "a+b.rtf" keeps its name.
            int plus = datei.LastIndexOf('+');
            if (plus > -1 && int.TryParse(datei.Substring(plus + 1).Trim(), out int sekunden))
            {
                datei = datei.Substring(0, plus);
                zeit = sekunden;
            }
            // Zero or negative seconds fall back to 5.
            this.looptimer.Interval = (zeit > 0 ? zeit : 5) * 1000;
            this.richTextBox1.LoadFile(datei, RichTextBoxStreamType.RichText);
        }

        private void looptimer_Tick(object sender, System.EventArgs e)
        {
            this.zaehler = (this.zaehler + 1) % this.texte.Length;
            try
            {
                LadeText();
            }
            catch (Exception)
            {
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // A RichTextBox takes no alpha, so it gets the opaque colour.
            this.richTextBox1.BackColor = Color.FromArgb(255, this.BackColor);
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.looptimer = new System.Windows.Forms.Timer(this.components);
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // looptimer
            // 
            this.looptimer.Tick += new System.EventHandler(this.looptimer_Tick);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.TabStop = false;
            // 
            // RTFBlock
            // 
            this.Controls.Add(this.richTextBox1);
            this.Name = "RTFBlock";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
