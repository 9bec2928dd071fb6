// Stands in for the Krypton Ribbon UI library: a strip docked at the top with app button, quick access buttons,
// tab headers and button specs; below it the groups and buttons of the selected tab.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    public class PaletteRibbonJustTab : PaletteState { }

    public class ButtonSpecAppMenu : ButtonSpec { }

    public class KryptonRibbonTab : KryptonPart
    {
        string text;
        public KryptonRibbonTab() { Groups = new KryptonCollection<KryptonRibbonGroup>(Changed); }
        public string Text { get => text; set => Set(ref text, value); }
        public KryptonCollection<KryptonRibbonGroup> Groups { get; }
    }

    public class KryptonRibbonGroup : KryptonPart
    {
        string line1, line2;
        public KryptonRibbonGroup() { Items = new KryptonCollection<KryptonRibbonGroupContainer>(Changed); }
        public string TextLine1 { get => line1; set => Set(ref line1, value); }
        public string TextLine2 { get => line2; set => Set(ref line2, value); }
        public KryptonCollection<KryptonRibbonGroupContainer> Items { get; }
    }

    public class KryptonRibbonGroupContainer : KryptonPart { }
    public class KryptonRibbonGroupSeparator : KryptonRibbonGroupContainer { }

    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupTriple() { Items = new KryptonCollection<KryptonRibbonGroupItem>(Changed); }
        public KryptonCollection<KryptonRibbonGroupItem> Items { get; }
    }

    public class KryptonRibbonGroupItem : KryptonClickPart { }

    public class KryptonRibbonGroupButton : KryptonRibbonGroupItem
    {
        string line1, line2;
        Image small, large;
        public string TextLine1 { get => line1; set => Set(ref line1, value); }
        public string TextLine2 { get => line2; set => Set(ref line2, value); }
        public Image ImageSmall { get => small; set => Set(ref small, value); }
        public Image ImageLarge { get => large; set => Set(ref large, value); }
    }

    public class KryptonRibbonQATButton : KryptonClickPart
    {
        string text;
        Image image;
        public string Text { get => text; set => Set(ref text, value); }
        public Image Image { get => image; set => Set(ref image, value); }
    }

    public class RibbonAppButton
    {
        public Image AppButtonImage { get; set; }
        public KryptonCollection<KryptonContextMenuItemBase> AppButtonMenuItems { get; } = new KryptonCollection<KryptonContextMenuItemBase>();
        public KryptonCollection<ButtonSpecAppMenu> AppButtonSpecs { get; } = new KryptonCollection<ButtonSpecAppMenu>();
        /// <summary>
        /// Stored only: ShowAppMenu never lists recent documents, whereas in Krypton this switches
        /// on the recent documents area of the app menu.
        /// </summary>
        public bool AppButtonShowRecentDocs { get; set; }
        public Color AppButtonToolTipImageTransparentColor { get; set; }
    }

    public class KryptonRibbon : DrawnControl, ISupportInitialize
    {
        KryptonRibbonTab selected;
        ContextMenuStrip menu;
        public KryptonRibbon()
        {
            Dock = DockStyle.Top;
            Height = 116;
            RibbonTabs = new KryptonCollection<KryptonRibbonTab>(Invalidate);
            QATButtons = new KryptonCollection<Component>(Invalidate);
            ButtonSpecs = new KryptonCollection<ButtonSpecAny>(Invalidate);
        }
        public KryptonCollection<KryptonRibbonTab> RibbonTabs { get; }
        public KryptonCollection<Component> QATButtons { get; }
        public KryptonCollection<ButtonSpecAny> ButtonSpecs { get; }
        public RibbonAppButton RibbonAppButton { get; } = new RibbonAppButton();
        public KryptonRibbonTab SelectedTab
        {
            get => selected != null && selected.Visible && RibbonTabs.Contains(selected) ? selected : RibbonTabs.FirstOrDefault(t => t.Visible);
            set { selected = value; Invalidate(); }
        }
        /// <summary>
        /// None of these palette states is read when this stub draws, whereas Krypton takes the
        /// ribbon's colours and look from them.
        /// </summary>
        public PaletteState OverrideFocus { get; } = new PaletteState();
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState StateNormal { get; } = new PaletteState();
        public PaletteState StateDisabled { get; } = new PaletteState();
        public PaletteState StatePressed { get; } = new PaletteState();
        public PaletteState StateCheckedNormal { get; } = new PaletteState();
        public PaletteState StateCheckedTracking { get; } = new PaletteState();
        public PaletteState StateContextNormal { get; } = new PaletteState();
        public PaletteState StateContextTracking { get; } = new PaletteState();
        public PaletteState StateContextCheckedNormal { get; } = new PaletteState();
        public PaletteState StateContextCheckedTracking { get; } = new PaletteState();
        public PaletteRibbonJustTab StateTracking { get; } = new PaletteRibbonJustTab();

        protected override void Draw(Graphics g)
        {
            g.FillRectangle(SystemBrushes.ControlLight, 0, 28, Width, Height - 28);
            var a = RibbonAppButton;
            string appText = a.AppButtonImage == null ? "Menu" : null;
            int x = Item(g, a, new Rectangle(2, 2, W(g, appText, a.AppButtonImage, false), 24), appText, a.AppButtonImage, false).Right + 2;
            foreach (var q in QATButtons.OfType<KryptonRibbonQATButton>())
            {
                q.Host = this;
                if (q.Visible) x = Item(g, q, new Rectangle(x, 2, W(g, q.Text, q.Image, false), 24), q.Text, q.Image, false).Right + 2;
            }
            x += 10;
            var sel = SelectedTab;
            foreach (var t in RibbonTabs)
            {
                t.Host = this;
                if (t.Visible) x = Item(g, t, new Rectangle(x, 4, W(g, t.Text, null, false), 24), t.Text, null, t == sel).Right;
            }
            int r = Width - 2;
            foreach (var s in ButtonSpecs)
            {
                s.Host = this;
                if (!s.Visible) continue;
                int w = W(g, s.Caption, s.Image, false);
                r -= w + 2;
                Item(g, s, new Rectangle(r, 2, w, 24), s.Caption, s.Image, false);
            }
            if (sel == null) return;
            x = 6;
            foreach (var grp in sel.Groups)
            {
                grp.Host = this;
                if (!grp.Visible) continue;
                int x0 = x;
                foreach (var c in grp.Items)
                {
                    c.Host = this;
                    if (c is KryptonRibbonGroupSeparator) { g.DrawLine(SystemPens.ControlDark, x + 2, 34, x + 2, 96); x += 6; }
                    // Every button of a triple is laid out here as a large button in one row,
                    // whereas Krypton shows a triple's items large side by side or stacked in one
                    // column, as space allows.
                    if (c is KryptonRibbonGroupTriple tr)
                        foreach (var i in tr.Items)
                        {
                            i.Host = this;
                            if (!(i is KryptonRibbonGroupButton b) || !b.Visible) continue;
                            string text = (b.TextLine1 + "\n" + b.TextLine2).Trim();
                            var img = b.ImageLarge ?? b.ImageSmall;
                            x = Item(g, b, new Rectangle(x, 32, W(g, text, img, true), 66), text, img, false).Right + 2;
                        }
                }
                string caption = (grp.TextLine1 + " " + grp.TextLine2).Trim();
                x = Math.Max(x, x0 + W(g, caption, null, false));
                var box = Rectangle.FromLTRB(x0 - 3, 30, x + 1, Height - 2);
                g.DrawRectangle(SystemPens.ControlDarkDark, box);
                TextRenderer.DrawText(g, caption, Font, Rectangle.FromLTRB(box.X, box.Bottom - 17, box.Right, box.Bottom), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                x += 8;
            }
        }

        protected override void Hit(object o)
        {
            if (o is KryptonRibbonTab t) SelectedTab = t;
            else if (o == RibbonAppButton) ShowAppMenu();
            else base.Hit(o);
        }

        // The app button's menu: its menu items, then its button specs.
        void ShowAppMenu()
        {
            menu?.Dispose();
            menu = new ContextMenuStrip();
            KryptonContextMenuItem.Fill(menu.Items, RibbonAppButton.AppButtonMenuItems);
            if (RibbonAppButton.AppButtonSpecs.Count > 0) menu.Items.Add(new ToolStripSeparator());
            foreach (var s in RibbonAppButton.AppButtonSpecs)
                if (s.Visible) menu.Items.Add(s.Caption, s.Image, (x, e) => s.PerformClick());
            // A plain WinForms ContextMenuStrip stands in here for the app menu window that
            // Krypton draws itself.
            menu.Show(this, 2, 26);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
