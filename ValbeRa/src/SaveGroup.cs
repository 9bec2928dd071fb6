/*
 * A caller hands in an XmlDocument through Doc, and may also set Rootpfad and a previous
 * Dateiname, before showing the form modally. On load, the text box is prefilled from Dateiname.
 * The Save handler builds the target path and asks before overwriting an existing file. After
 * writing the document, it stores the new file name back into Dateiname and sets DialogResult to
 * OK, which closes the dialog. The caller can then read Dateiname to learn what was saved.
 */
namespace ValbeRa
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Modal dialog that saves the XML set through Doc as a .grp file under the application's
    /// layouts folder, optionally in the Rootpfad subfolder.
    /// </summary>
    public class SaveGroup : KryptonForm
    {
        /// <summary>
        /// Used both ways: read on Load to prefill the text box, and replaced after a successful
        /// save.
        /// </summary>
        private string dateiname = string.Empty;
        private IContainer components;
        private KryptonButton kryptonButton1;
        private KryptonButton kryptonButton2;
        private KryptonLabel kryptonLabel1;
        /// <summary>
        /// Empty by default, so files go directly into the layouts folder.
        /// </summary>
        private string rootpfad = string.Empty;
        private XmlDocument doc;
        private KryptonTextBox txtDateiName;

        public SaveGroup()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the Save button has a Click handler. Cancel closes the dialog through its
        /// DialogResult.Cancel setting alone, without saving anything.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SaveGroup));
            this.kryptonLabel1 = new KryptonLabel();
            this.txtDateiName = new KryptonTextBox();
            this.kryptonButton1 = new KryptonButton();
            this.kryptonButton2 = new KryptonButton();
            base.SuspendLayout();
            this.kryptonLabel1.Location = new Point(13, 13);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(100, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Text = "Save Group as ...";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Save Group as ...";
            this.txtDateiName.Location = new Point(120, 13);
            this.txtDateiName.Name = "txtDateiName";
            this.txtDateiName.Size = new Size(0x98, 0x16);
            this.txtDateiName.TabIndex = 1;
            this.kryptonButton1.Location = new Point(13, 56);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new Size(90, 0x19);
            this.kryptonButton1.TabIndex = 2;
            this.kryptonButton1.Text = "&Save";
            this.kryptonButton1.Values.ExtraText = "";
            this.kryptonButton1.Values.Image = (Image) resources.GetObject("kryptonButton1.Values.Image");
            this.kryptonButton1.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonButton1.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonButton1.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonButton1.Values.Text = "&Save";
            this.kryptonButton1.Click += new EventHandler(this.kryptonButton1_Click);
            this.kryptonButton2.DialogResult = DialogResult.Cancel;
            this.kryptonButton2.Location = new Point(0xb5, 0x38);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new Size(90, 0x19);
            this.kryptonButton2.TabIndex = 3;
            this.kryptonButton2.Text = "&Cancel";
            this.kryptonButton2.Values.ExtraText = "";
            this.kryptonButton2.Values.Image = (Image) resources.GetObject("kryptonButton2.Values.Image");
            this.kryptonButton2.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonButton2.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonButton2.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonButton2.Values.Text = "&Cancel";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x11c, 0x5d);
            base.Controls.Add(this.kryptonButton2);
            base.Controls.Add(this.kryptonButton1);
            base.Controls.Add(this.txtDateiName);
            base.Controls.Add(this.kryptonLabel1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "SaveGroup";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SaveGroup";
            this.Load += new EventHandler(this.SaveGroup_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name does nothing and leaves the dialog open.
            if (this.txtDateiName.Text.Trim() != "")
            {
                // The name is trimmed separately at each use, so the path, the prompt and
                // Dateiname all see the same trimmed text.
                string path = string.Empty;
                // A whitespace-only Rootpfad counts as none. Example: name " Foo " gives
                // layouts\Foo.grp, and Rootpfad "sub" gives layouts\sub\Foo.grp.
                if (this.rootpfad.Trim() != "")
                {
                    path = Application.StartupPath;
                    path = Path.Combine(path, "layouts");
                    path = Path.Combine(path, this.rootpfad);
                    path = Path.Combine(path, this.txtDateiName.Text.Trim() + ".grp");
                }
                else
                {
                    path = Application.StartupPath;
                    path = Path.Combine(path, "layouts");
                    path = Path.Combine(path, this.txtDateiName.Text.Trim() + ".grp");
                }
                if (File.Exists(path))
                {
                    // Choosing Cancel here keeps the dialog open so another name can be entered.
                    if (MessageBox.Show("The file " + this.txtDateiName.Text.Trim() + " already exists. Would you like to overwrite the file?", "Save Group as ...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // Doc must be set before Save is clicked.
                        this.doc.Save(path);
                        // Dateiname holds the name and extension only, without the folder, and is
                        // set only after the save succeeds.
                        this.dateiname = this.txtDateiName.Text.Trim() + ".grp";
                        // Setting DialogResult on a modally shown form closes it, and ShowDialog
                        // returns OK to the caller.
                        base.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    this.doc.Save(path);
                    this.dateiname = this.txtDateiName.Text.Trim() + ".grp";
                    base.DialogResult = DialogResult.OK;
                }
            }
        }

        private void SaveGroup_Load(object sender, EventArgs e)
        {
            // Strips the folder and extension. Example: "Foo.grp" shows as "Foo", and the empty
            // default leaves the box blank.
            this.txtDateiName.Text = Path.GetFileNameWithoutExtension(this.dateiname);
        }

        /// <summary>
        /// Inserted between the layouts folder and the file name when the save path is built.
        /// </summary>
        public string Rootpfad
        {
            get
            {
                return this.rootpfad;
            }
            set
            {
                this.rootpfad = value;
            }
        }

        /// <summary>
        /// After the dialog returns OK, this holds the saved name with ".grp" appended.
        /// </summary>
        public string Dateiname
        {
            get
            {
                return this.dateiname;
            }
            set
            {
                this.dateiname = value;
            }
        }

        /// <summary>
        /// Set-only; the form reads it only when saving.
        /// </summary>
        public XmlDocument Doc
        {
            set
            {
                this.doc = value;
            }
        }
    }
}
