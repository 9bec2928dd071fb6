/*
 * A WinForms label that shows a text value looked up in an XML file named dynamic.var inside a
 * pool folder, and updates it when .var files there change. Start sets up the watcher, reads the
 * file once, applies the alignment and displays the value; assigning Align also runs Start. On
 * each change event, LeseXML stores the matching variable's text in the shared filename field, and
 * Anzeigen copies that field into Text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO; //Für FileSystem Watcher

namespace DynText
{
    public class DynText : Label 
    {
        private IContainer components;
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            if (disposing) {
                // The watcher comes from a field initializer and is not in components, so it needs
                // its own disposal here.
                watcher.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Vom Designer generierter Code
        private void InitializeComponent() {
            this.SuspendLayout();
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.UseMnemonic = false;
            this.ResumeLayout(false);
        }
        #endregion

        private FileSystemWatcher watcher = new FileSystemWatcher();
        private string align = "Left";
        private string filename = String.Empty;
        private string variablename = String.Empty;
        private string poolfolder = String.Empty;

        public string Align
        {
            get { return align; }
            set { 
                align = value; 
                Start();
            }
        }

        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        public string Variablename
        {
            get { return variablename; }
            set { variablename = value; }
        }
        public string Poolfolder
        {
            get { return poolfolder; }
            set { poolfolder = value; }
        }
        public DynText()
        {
            InitializeComponent();
        }
        private int LeseXML()
        {
            System.Xml.XmlDocument XmlDatei = new System.Xml.XmlDocument();

            try{
                XmlDatei.Load(Path.Combine(poolfolder, "dynamic.var"));  
                System.Xml.XmlNode XmlKnoten = XmlDatei.DocumentElement;

                System.Xml.XmlNode XmlKnotenFilename = XmlKnoten.SelectSingleNode("//variable[@name=\"" + variablename.Trim() + "\"]");
                if (XmlKnotenFilename != null){
                    filename = XmlKnotenFilename.Attributes["text"].Value.Trim();
                    return 0;
                }
            }
            catch{
                
            }
                return 1;  
        }

        public void Watcher_Changed(object sender, FileSystemEventArgs e)
        {
            // The text is redrawn only after a successful lookup, so a failed read keeps the
            // previous text.
            if(LeseXML() == 0){
                Anzeigen();
            }
        }

        public void Start()
        {
            this.AutoSize = false;
            if (poolfolder != "")
            {
                watcher.Path = poolfolder;
                watcher.Filter = "*.var";
                watcher.NotifyFilter = NotifyFilters.Attributes | NotifyFilters.Size;
                // Removing the handler before adding it keeps exactly one subscription, since
                // every Align assignment calls Start again.
                watcher.Changed -= new FileSystemEventHandler(Watcher_Changed);
                watcher.Changed += new FileSystemEventHandler(Watcher_Changed);
                watcher.EnableRaisingEvents = true;
            }

            if (File.Exists(System.IO.Path.Combine(poolfolder, "dynamic.var")))
            {
                LeseXML();
            }
     
            // Any value other than "Right" or "Middle", including a null value, falls back to left
            // alignment.
            if (align == "Right") { this.TextAlign = ContentAlignment.MiddleRight; }
            else if (align == "Middle") { this.TextAlign = ContentAlignment.MiddleCenter; }
            else { this.TextAlign = ContentAlignment.MiddleLeft; }

            Anzeigen();
        }

        public void Anzeigen()
        {
            // Watcher events arrive off the UI thread, so Invoke reruns this method on the
            // control's thread, where the else branch sets Text.
            if (this.InvokeRequired)
            {

                SetTextCallback d = new SetTextCallback(Anzeigen);
                this.Invoke(d);
            }
            else
            {
 
            this.Text = filename;
            }
        }

        private delegate void SetTextCallback();
    }
}
