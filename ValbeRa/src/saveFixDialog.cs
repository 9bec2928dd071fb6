/*
 * Save dialog that collects a bare file name. The caller sets TargetPath and FileExtension, shows
 * the form, and after an OK result reads FileName. btnOK_Click strips a typed extension, checks
 * the name, and asks before overwriting an existing file. Only then does it store the name and
 * close with OK.
 */
namespace ValbeRa
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Modal dialog that asks for the name of a new file in TargetPath. FileName returns the name
    /// without FileExtension. An empty or invalid name is refused and the dialog stays open.
    /// </summary>
    public class saveFixDialog : KryptonForm
    {
        private string fileName = string.Empty;
        private string targetPath = string.Empty;
        private string fileExtension = string.Empty;
        private KryptonLabel kryptonLabel1;
        private KryptonTextBox txtName;
        private KryptonButton btnOK;
        private KryptonButton btnCancel;

        public saveFixDialog()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.kryptonLabel1 = new KryptonLabel();
            this.txtName = new KryptonTextBox();
            this.btnOK = new KryptonButton();
            this.btnCancel = new KryptonButton();
            base.SuspendLayout();
            this.kryptonLabel1.Location = new Point(13, 13);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(60, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Text = "Name";
            this.txtName.Location = new Point(80, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(190, 22);
            this.txtName.TabIndex = 1;
            this.btnOK.Location = new Point(13, 56);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&Save";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(180, 56);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnCancel;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(284, 93);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.txtName);
            base.Controls.Add(this.kryptonLabel1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "saveFixDialog";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Save";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = this.txtName.Text.Trim();
            // The match ignores case. With FileExtension ".txt", the input " notes.TXT " is
            // trimmed to "notes.TXT", matches, and becomes "notes".
            if (name.EndsWith(this.fileExtension, StringComparison.OrdinalIgnoreCase))
            {
                name = name.Substring(0, name.Length - this.fileExtension.Length).Trim();
            }
            if (!GueltigerName(name))
            {
                MessageBox.Show("Please enter a valid name.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Cancel keeps the dialog open so another name can be entered.
            if (File.Exists(Path.Combine(this.targetPath, name + this.fileExtension)) && MessageBox.Show("The file " + name + " already exists. Would you like to overwrite the file?", this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            this.fileName = name;
            // btnOK has no DialogResult of its own, so setting it here is what closes the modal
            // form. Each early return above therefore leaves the dialog open.
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A file name without folder parts, valid on Windows as on Linux.
        /// </summary>
        internal static bool GueltigerName(string name)
        {
            // Refuses the empty string and any character this platform forbids in file names. It
            // also refuses the Windows set listed here, so names such as "a/b" or "c:d" fail on
            // Linux too.
            return name != "" && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name.IndexOfAny("\\/:*?\"<>|".ToCharArray()) < 0;
        }

        public void setzeText(string text)
        {
            this.Text = text;
        }

        public string TargetPath
        {
            set
            {
                this.targetPath = value;
            }
        }

        public string FileExtension
        {
            set
            {
                this.fileExtension = value;
            }
        }

        public string FileName
        {
            get
            {
                return this.fileName;
            }
        }
    }
}
