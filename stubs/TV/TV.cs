// Stand-in for the DVB tuner control (TV.TV, assembly TV).
// A device that can't be had here: it tunes nothing, it shows a black area with the channel code it was given.
using System.Drawing;
using System.Windows.Forms;

namespace TV
{
    public class TV : Control
    {
        public TV()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        public string Art { get; set; }
        public string Code { get { return Text; } set { Text = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
