/*
 * Dialog form with a description box and two numeric boxes for width and height, preset to 1920 by
 * 1080 and capped at 100000 each. A caller sets the three properties, shows the form modally, and
 * on OK reads them back.
 */
namespace ValbeRa
{
    using ComponentFactory.Krypton.Toolkit;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal dialog that edits one screen resolution: a description, a width and a height.
    /// </summary>
    public class resolutions : KryptonForm
    {
        private KryptonLabel kryptonLabel1;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel3;
        private KryptonTextBox txtDescr;
        private NumericUpDown numWidth;
        private NumericUpDown numHeight;
        private KryptonButton btnOK;
        private KryptonButton btnCancel;

        public resolutions()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.kryptonLabel1 = new KryptonLabel();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonLabel3 = new KryptonLabel();
            this.txtDescr = new KryptonTextBox();
            this.numWidth = new NumericUpDown();
            this.numHeight = new NumericUpDown();
            this.btnOK = new KryptonButton();
            this.btnCancel = new KryptonButton();
            ((ISupportInitialize) this.numWidth).BeginInit();
            ((ISupportInitialize) this.numHeight).BeginInit();
            base.SuspendLayout();
            this.kryptonLabel1.Location = new Point(13, 13);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(90, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Text = "Description";
            this.txtDescr.Location = new Point(110, 13);
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Size = new Size(160, 22);
            this.txtDescr.TabIndex = 1;
            this.kryptonLabel2.Location = new Point(13, 43);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(90, 20);
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Text = "Width";
            this.numWidth.Location = new Point(110, 43);
            this.numWidth.Maximum = new decimal(100000);
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new Size(80, 20);
            this.numWidth.TabIndex = 3;
            this.numWidth.Value = new decimal(1920);
            this.kryptonLabel3.Location = new Point(13, 73);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new Size(90, 20);
            this.kryptonLabel3.TabIndex = 4;
            this.kryptonLabel3.Text = "Height";
            this.numHeight.Location = new Point(110, 73);
            this.numHeight.Maximum = new decimal(100000);
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new Size(80, 20);
            this.numHeight.TabIndex = 5;
            this.numHeight.Value = new decimal(1080);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(13, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 25);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&OK";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(180, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnCancel;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(284, 148);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.numHeight);
            base.Controls.Add(this.kryptonLabel3);
            base.Controls.Add(this.numWidth);
            base.Controls.Add(this.kryptonLabel2);
            base.Controls.Add(this.txtDescr);
            base.Controls.Add(this.kryptonLabel1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "resolutions";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Resolution";
            ((ISupportInitialize) this.numWidth).EndInit();
            ((ISupportInitialize) this.numHeight).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public string Descr
        {
            get
            {
                // Only the getter trims, so a description set with surrounding spaces is shown as
                // given but read back without them.
                return this.txtDescr.Text.Trim();
            }
            set
            {
                this.txtDescr.Text = value;
            }
        }

        public int Reswidth
        {
            get
            {
                return (int) this.numWidth.Value;
            }
            set
            {
                // NumericUpDown throws ArgumentOutOfRangeException for a value outside its range,
                // here 0 to 100000, so a negative or larger width fails. Resheight behaves the
                // same.
                this.numWidth.Value = value;
            }
        }

        public int Resheight
        {
            get
            {
                return (int) this.numHeight.Value;
            }
            set
            {
                this.numHeight.Value = value;
            }
        }
    }
}
