// Stand-in for the Windows Media Player ActiveX wrapper (AxWMPLib / WMPLib, assembly AxInterop.WMPLib).
// A renderer that can't be had here: it plays nothing, it only shows a black area with the URL it was given
// and keeps the values the suite sets, so MultiBrowser and the player run.
using System.Drawing;
using System.Windows.Forms;

namespace WMPLib
{
    public class IWMPSettings
    {
        private readonly System.Collections.Generic.Dictionary<string, bool> modes = new System.Collections.Generic.Dictionary<string, bool>();
        public void setMode(string bstrMode, bool varfMode) { modes[bstrMode] = varfMode; }
        public bool getMode(string bstrMode) { bool v; return modes.TryGetValue(bstrMode, out v) && v; }
    }

    public class IWMPControls
    {
        public bool Playing { get; private set; }
        public void play() { Playing = true; }
        public void stop() { Playing = false; }
    }
}

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control
    {
        private readonly WMPLib.IWMPSettings settingsObj = new WMPLib.IWMPSettings();
        private readonly WMPLib.IWMPControls controls = new WMPLib.IWMPControls();
        private string url = "";

        public AxWindowsMediaPlayer()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        public string uiMode { get; set; }
        public bool stretchToFit { get; set; }
        public string URL { get { return url; } set { url = value ?? ""; Invalidate(); } }
        public WMPLib.IWMPSettings settings { get { return settingsObj; } }
        public WMPLib.IWMPControls Ctlcontrols { get { return controls; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, System.IO.Path.GetFileName(url), Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
