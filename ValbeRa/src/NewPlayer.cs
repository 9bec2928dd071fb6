/*
 * Edits a Player element in place: the setter fills the fields from its attributes, and OK writes
 * them back. Player must be set before the dialog is shown.
 */
namespace ValbeRa
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Modal dialog that edits one external player of a project, the Player element set through Player:
    /// its kind (art: ftp or webservice), name, address (ip), user and password (pw), written on OK.
    /// </summary>
    public class NewPlayer : KryptonForm
    {
        private KryptonLabel kryptonLabel1;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel3;
        private KryptonLabel kryptonLabel4;
        private KryptonLabel kryptonLabel5;
        private ComboBox cbArt;
        private KryptonTextBox txtName;
        private KryptonTextBox txtIp;
        private KryptonTextBox txtUser;
        private KryptonTextBox txtPw;
        private KryptonButton btnOK;
        private KryptonButton btnCancel;
        /// <summary>
        /// The element edited in place, given through Player.
        /// </summary>
        private XmlElement player;

        public NewPlayer()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.kryptonLabel1 = new KryptonLabel();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonLabel3 = new KryptonLabel();
            this.kryptonLabel4 = new KryptonLabel();
            this.kryptonLabel5 = new KryptonLabel();
            this.cbArt = new ComboBox();
            this.txtName = new KryptonTextBox();
            this.txtIp = new KryptonTextBox();
            this.txtUser = new KryptonTextBox();
            this.txtPw = new KryptonTextBox();
            this.btnOK = new KryptonButton();
            this.btnCancel = new KryptonButton();
            base.SuspendLayout();
            this.kryptonLabel1.Location = new Point(13, 13);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(90, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Text = "Kind";
            this.cbArt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbArt.Items.AddRange(new object[] { "ftp", "webservice" });
            this.cbArt.Location = new Point(110, 13);
            this.cbArt.Name = "cbArt";
            this.cbArt.Size = new Size(160, 21);
            this.cbArt.TabIndex = 1;
            this.kryptonLabel2.Location = new Point(13, 43);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(90, 20);
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Text = "Name";
            this.txtName.Location = new Point(110, 43);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(160, 22);
            this.txtName.TabIndex = 3;
            this.kryptonLabel3.Location = new Point(13, 73);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new Size(90, 20);
            this.kryptonLabel3.TabIndex = 4;
            this.kryptonLabel3.Text = "Address";
            this.txtIp.Location = new Point(110, 73);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new Size(160, 22);
            this.txtIp.TabIndex = 5;
            this.kryptonLabel4.Location = new Point(13, 103);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new Size(90, 20);
            this.kryptonLabel4.TabIndex = 6;
            this.kryptonLabel4.Text = "User";
            this.txtUser.Location = new Point(110, 103);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new Size(160, 22);
            this.txtUser.TabIndex = 7;
            this.kryptonLabel5.Location = new Point(13, 133);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new Size(90, 20);
            this.kryptonLabel5.TabIndex = 8;
            this.kryptonLabel5.Text = "Password";
            this.txtPw.Location = new Point(110, 133);
            this.txtPw.Name = "txtPw";
            this.txtPw.PasswordChar = '*';
            this.txtPw.Size = new Size(160, 22);
            this.txtPw.TabIndex = 9;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(13, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 25);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(180, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Cancel";
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnCancel;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(284, 208);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.txtPw);
            base.Controls.Add(this.kryptonLabel5);
            base.Controls.Add(this.txtUser);
            base.Controls.Add(this.kryptonLabel4);
            base.Controls.Add(this.txtIp);
            base.Controls.Add(this.kryptonLabel3);
            base.Controls.Add(this.txtName);
            base.Controls.Add(this.kryptonLabel2);
            base.Controls.Add(this.cbArt);
            base.Controls.Add(this.kryptonLabel1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "NewPlayer";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Player";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs before the dialog closes with OK through the button's DialogResult, so attributes
        /// are written only on OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.player.SetAttribute("art", this.cbArt.Text);
            // Name, ip and user are trimmed, while the password is kept exactly as typed.
            this.player.SetAttribute("name", this.txtName.Text.Trim());
            this.player.SetAttribute("ip", this.txtIp.Text.Trim());
            this.player.SetAttribute("user", this.txtUser.Text.Trim());
            this.player.SetAttribute("pw", this.txtPw.Text);
        }

        public XmlElement Player
        {
            set
            {
                this.player = value;
                // FindStringExact gives -1 for a missing or unknown art, so Math.Max selects index
                // 0, "ftp". GetAttribute gives "" for missing attributes, so a new element starts
                // blank.
                this.cbArt.SelectedIndex = Math.Max(0, this.cbArt.FindStringExact(value.GetAttribute("art")));
                this.txtName.Text = value.GetAttribute("name");
                this.txtIp.Text = value.GetAttribute("ip");
                this.txtUser.Text = value.GetAttribute("user");
                this.txtPw.Text = value.GetAttribute("pw");
            }
        }
    }
}
