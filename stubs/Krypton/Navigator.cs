// Stands in for the Krypton Navigator UI library: a tab strip over the pages, the selected page below it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum CloseButtonAction { None }
    public enum ButtonDisplay { Hide }

    public class PaletteNavigatorOther : PaletteState { }

    public class NavigatorButton
    {
        public ButtonSpec CloseButton { get; } = new ButtonSpec();
        public ButtonSpec ContextButton { get; } = new ButtonSpec();
        public ButtonSpec NextButton { get; } = new ButtonSpec();
        public ButtonSpec PreviousButton { get; } = new ButtonSpec();
        public CloseButtonAction CloseButtonAction { get; set; }
        public ButtonDisplay CloseButtonDisplay { get; set; }
    }

    public class NavigatorHeader
    {
        public HeaderValues HeaderValuesPrimary { get; } = new HeaderValues();
        public HeaderValues HeaderValuesSecondary { get; } = new HeaderValues();
    }

    // Visible=false keeps a page out of the tab strip; it still counts in Pages and SelectedIndex.
    public class KryptonPage : Panel, ISupportInitialize
    {
        bool visible = true;
        public string ToolTipTitle { get; set; }
        public string UniqueName { get; set; }
        public new bool Visible { get => visible; set { visible = value; (Parent as KryptonNavigator)?.Sync(); } }
        public PaletteState OverrideFocus { get; } = new PaletteState();
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState StateDisabled { get; } = new PaletteState();
        public PaletteState StateNormal { get; } = new PaletteState();
        public PaletteState StateSelected { get; } = new PaletteState();
        public PaletteNavigatorOther StatePressed { get; } = new PaletteNavigatorOther();
        public PaletteNavigatorOther StateTracking { get; } = new PaletteNavigatorOther();
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Parent?.Invalidate(); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonNavigator : DrawnControl, ISupportInitialize
    {
        KryptonPage selected;
        int first;
        public KryptonNavigator() { Pages = new KryptonCollection<KryptonPage>(Sync); }
        public KryptonCollection<KryptonPage> Pages { get; }
        /// <summary>
        /// Button and Header settings are only stored in this stub. It draws no header text and no
        /// close, context, next or previous buttons, while the library's navigator shows them
        /// depending on its mode.
        /// </summary>
        public NavigatorButton Button { get; } = new NavigatorButton();
        public NavigatorHeader Header { get; } = new NavigatorHeader();
        public PaletteState OverrideFocus { get; } = new PaletteState();
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState StateDisabled { get; } = new PaletteState();
        public PaletteState StateNormal { get; } = new PaletteState();
        public PaletteState StatePressed { get; } = new PaletteState();
        public PaletteState StateSelected { get; } = new PaletteState();
        public PaletteState StateTracking { get; } = new PaletteState();
        public KryptonPage SelectedPage { get => selected; set { selected = value; Sync(); } }
        public int SelectedIndex
        {
            get => Pages.IndexOf(selected);
            set => SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null;
        }
        internal void Sync()
        {
            if (!Pages.Contains(selected)) selected = Pages.FirstOrDefault(p => p.Visible);
            foreach (var p in Pages)
            {
                if (p.Parent != this) Controls.Add(p);
                ((Control)p).Visible = p == selected;
            }
            PerformLayout();
            Invalidate();
        }
        protected override void OnLayout(LayoutEventArgs e)
        {
            foreach (var p in Pages) p.SetBounds(0, 26, Width, Math.Max(0, Height - 26));
        }
        // Tabs wider than the strip scroll: the < and > buttons at its right end move the first tab shown.
        protected override void Draw(Graphics g)
        {
            var tabs = Pages.Where(p => p.Visible).ToList();
            int x = 2, right = tabs.Sum(p => W(g, p.Text, null, false)) > Width - 4 ? Width - 42 : Width;
            for (int i = right < Width ? first : 0; i < tabs.Count && x + W(g, tabs[i].Text, null, false) <= right; i++)
                x = Item(g, tabs[i], new Rectangle(x, 2, W(g, tabs[i].Text, null, false), 24), tabs[i].Text, null, tabs[i] == selected).Right;
            if (right < Width)
            {
                Item(g, -1, new Rectangle(right, 2, 20, 24), "<", null, false);
                Item(g, 1, new Rectangle(right + 20, 2, 20, 24), ">", null, false);
            }
            g.DrawLine(SystemPens.ControlDark, 0, 25, Width, 25);
        }
        protected override void Hit(object o)
        {
            if (o is int d) { first = Math.Max(0, Math.Min(first + d, Pages.Count(p => p.Visible) - 1)); Invalidate(); }
            else SelectedPage = (KryptonPage)o;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
