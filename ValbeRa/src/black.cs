/*
 * Builds a borderless, topmost black form covering the primary screen, where the manual start
 * position keeps those bounds when it is shown.
 */
namespace ValbeRa
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Borderless black form that covers the screen while the player changes layouts.
    /// </summary>
    public class black : Form
    {
        public black()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.BackColor = Color.Black;
            base.Bounds = Screen.PrimaryScreen.Bounds;
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "black";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            base.TopMost = true;
            base.ResumeLayout(false);
        }
    }
}
