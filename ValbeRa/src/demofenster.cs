/*
 * Builds a topmost, 60% opaque white strip as wide as the working area, with a large silver label.
 */
namespace ValbeRa
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Borderless topmost strip with a "Demo" watermark; the player places it across the screen.
    /// </summary>
    public class demofenster : Form
    {
        private Label lblDemo;

        public demofenster()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblDemo = new Label();
            base.SuspendLayout();
            this.lblDemo.Dock = DockStyle.Fill;
            this.lblDemo.Font = new Font("Arial", 72f, FontStyle.Bold);
            this.lblDemo.ForeColor = Color.Silver;
            this.lblDemo.Name = "lblDemo";
            this.lblDemo.TabIndex = 0;
            this.lblDemo.Text = "Demo";
            this.lblDemo.TextAlign = ContentAlignment.MiddleCenter;
            this.BackColor = Color.White;
            base.ClientSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, 200);
            base.Controls.Add(this.lblDemo);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Location = new Point(0, (Screen.PrimaryScreen.WorkingArea.Height / 2) - 100);
            base.Name = "demofenster";
            base.Opacity = 0.6;
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            base.TopMost = true;
            base.ResumeLayout(false);
        }
    }
}
