// Stand-in for the DirectShow video renderer control (DSPlayer.DSplayer, assembly DSPlayer).
// A renderer that can't be had here: it plays nothing, it shows a black area with the file name it was given.
using System.Drawing;
using System.Windows.Forms;

namespace DSPlayer
{
    public class DSplayer : Control
    {
        public DSplayer()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        public string Filename { get; set; }
        public bool Nosound { get; set; }

        public void LoadFileName()
        {
            Text = Filename;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
