/*
 * A fixed-size tool window with two rows of text boxes under labels. OK and Cancel close it with
 * their DialogResult, and Enter and Escape act as those buttons. The tab order runs left to right
 * through each row.
 */
namespace ValbeRa
{
    using ComponentFactory.Krypton.Toolkit;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal dialog in which the user types the registration key (textBox1-5) and the activation
    /// key (textBox10, 9, 8, 7, 6, 12). The caller reads and checks the boxes.
    /// </summary>
    public class FrmKeyInput : KryptonForm
    {
        private KryptonLabel kryptonLabel1;
        private KryptonLabel kryptonLabel2;
        private KryptonButton btnOK;
        private KryptonButton btnCancel;
        public TextBox textBox1;
        public TextBox textBox2;
        public TextBox textBox3;
        public TextBox textBox4;
        public TextBox textBox5;
        public TextBox textBox10;
        public TextBox textBox9;
        public TextBox textBox8;
        public TextBox textBox7;
        public TextBox textBox6;
        public TextBox textBox12;

        public FrmKeyInput()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.kryptonLabel1 = new KryptonLabel();
            this.kryptonLabel2 = new KryptonLabel();
            this.btnOK = new KryptonButton();
            this.btnCancel = new KryptonButton();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox4 = new TextBox();
            this.textBox5 = new TextBox();
            this.textBox10 = new TextBox();
            this.textBox9 = new TextBox();
            this.textBox8 = new TextBox();
            this.textBox7 = new TextBox();
            this.textBox6 = new TextBox();
            this.textBox12 = new TextBox();
            base.SuspendLayout();
            this.kryptonLabel1.Location = new Point(13, 13);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(200, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Text = "Registration key";
            this.textBox1.Location = new Point(13, 36);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(60, 20);
            this.textBox1.TabIndex = 1;
            this.textBox2.Location = new Point(83, 36);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(60, 20);
            this.textBox2.TabIndex = 2;
            this.textBox3.Location = new Point(153, 36);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(60, 20);
            this.textBox3.TabIndex = 3;
            this.textBox4.Location = new Point(223, 36);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(60, 20);
            this.textBox4.TabIndex = 4;
            this.textBox5.Location = new Point(293, 36);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Size(60, 20);
            this.textBox5.TabIndex = 5;
            this.kryptonLabel2.Location = new Point(13, 66);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(200, 20);
            this.kryptonLabel2.TabIndex = 6;
            this.kryptonLabel2.Text = "Activation key";
            this.textBox10.Location = new Point(13, 89);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new Size(70, 20);
            this.textBox10.TabIndex = 7;
            this.textBox9.Location = new Point(93, 89);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new Size(70, 20);
            this.textBox9.TabIndex = 8;
            this.textBox8.Location = new Point(173, 89);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new Size(70, 20);
            this.textBox8.TabIndex = 9;
            this.textBox7.Location = new Point(253, 89);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new Size(70, 20);
            this.textBox7.TabIndex = 10;
            this.textBox6.Location = new Point(333, 89);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Size(70, 20);
            this.textBox6.TabIndex = 11;
            this.textBox12.Location = new Point(413, 89);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new Size(70, 20);
            this.textBox12.TabIndex = 12;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(13, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 25);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "&OK";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(403, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 25);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "&Cancel";
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnCancel;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(506, 163);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.textBox12);
            base.Controls.Add(this.textBox6);
            base.Controls.Add(this.textBox7);
            base.Controls.Add(this.textBox8);
            base.Controls.Add(this.textBox9);
            base.Controls.Add(this.textBox10);
            base.Controls.Add(this.textBox5);
            base.Controls.Add(this.textBox4);
            base.Controls.Add(this.textBox3);
            base.Controls.Add(this.textBox2);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.kryptonLabel2);
            base.Controls.Add(this.kryptonLabel1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FrmKeyInput";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Key";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
