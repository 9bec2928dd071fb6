// Stands in for the Krypton Toolkit UI library: its controls as plain WinForms controls that show their values.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    // Base of the non-control parts (ribbon items, button specs, header values): a change repaints the control that shows them.
    public class KryptonPart : Component
    {
        internal Control Host;
        bool visible = true;
        public object Tag { get; set; }
        public bool Visible { get => visible; set => Set(ref visible, value); }
        protected void Changed() => Host?.Invalidate();
        protected void Set<T>(ref T field, T value) { field = value; Changed(); }
    }

    public class KryptonClickPart : KryptonPart
    {
        public event EventHandler Click;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class KryptonCollection<T> : Collection<T>
    {
        readonly Action changed;
        public KryptonCollection(Action changed = null) { this.changed = changed; }
        public void AddRange(T[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); changed?.Invoke(); }
    }

    // A control that draws its items as boxes and raises the clicked one.
    public class DrawnControl : Control
    {
        readonly List<KeyValuePair<Rectangle, object>> hot = new List<KeyValuePair<Rectangle, object>>();
        public DrawnControl() { DoubleBuffered = true; ResizeRedraw = true; }
        protected override void OnPaint(PaintEventArgs e) { hot.Clear(); Draw(e.Graphics); }
        protected virtual void Draw(Graphics g) { }
        protected virtual void Hit(object o) => (o as KryptonClickPart)?.PerformClick();
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var h in hot) if (h.Key.Contains(e.Location)) { Hit(h.Value); return; }
        }
        protected int W(Graphics g, string text, Image image, bool big)
        {
            int w = TextRenderer.MeasureText(g, text ?? "", Font).Width;
            return (image == null ? w : big ? Math.Max(w, 32) : w + 20) + 10;
        }
        protected Rectangle Item(Graphics g, object o, Rectangle r, string text, Image image, bool selected)
        {
            g.FillRectangle(selected ? SystemBrushes.Window : SystemBrushes.Control, r);
            g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
            var t = r;
            if (image != null && r.Height > 40) { g.DrawImage(image, r.X + (r.Width - 32) / 2, r.Y + 3, 32, 32); t = Rectangle.FromLTRB(r.X, r.Y + 36, r.Right, r.Bottom); }
            else if (image != null) { g.DrawImage(image, r.X + 4, r.Y + (r.Height - 16) / 2, 16, 16); t = Rectangle.FromLTRB(r.X + 20, r.Y, r.Right, r.Bottom); }
            TextRenderer.DrawText(g, text, Font, t, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            if (o != null) hot.Add(new KeyValuePair<Rectangle, object>(r, o));
            return r;
        }
    }

    /// <summary>
    /// These images are stored but never drawn in this stub, whereas Krypton shows them while a
    /// checked button is normal, pressed or tracked.
    /// </summary>
    public class ImageStates
    {
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    // Values of a button or label: Text is the control's Text, the image goes to the control, ExtraText is drawn at the right.
    public class ContentValues
    {
        readonly Control c;
        string extra;
        Image image;
        Color transparent;
        internal ContentValues(Control c) { this.c = c; }
        public string Text { get => c.Text; set => c.Text = value; }
        public string ExtraText { get => extra; set { extra = value; c.Invalidate(); } }
        public Image Image { get => image; set { image = value; Show(); } }
        public Color ImageTransparentColor { get => transparent; set { transparent = value; Show(); } }
        public ImageStates ImageStates { get; } = new ImageStates();
        void Show()
        {
            var m = image;
            if (m != null && !transparent.IsEmpty) { var b = new Bitmap(m); b.MakeTransparent(transparent); m = b; }
            if (c is Label l) l.Image = m; else ((ButtonBase)c).Image = m;
        }
        internal void Paint(PaintEventArgs e)
        {
            if (!string.IsNullOrEmpty(extra)) TextRenderer.DrawText(e.Graphics, extra, c.Font, c.ClientRectangle, SystemColors.GrayText, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// A plain Form in this stub, without the palette-drawn caption bar and border of Krypton's
    /// form.
    /// </summary>
    public class KryptonForm : Form { }

    public class KryptonButton : Button
    {
        public KryptonButton() { Values = new ContentValues(this); TextImageRelation = TextImageRelation.ImageBeforeText; }
        public ContentValues Values { get; }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); Values.Paint(e); }
    }

    public class KryptonLabel : Label
    {
        /// <summary>
        /// Only BoldControl and ItalicControl change anything here, and only the font style,
        /// whereas Krypton takes a label's whole look from its palette style.
        /// </summary>
        LabelStyle style;
        public KryptonLabel() { Values = new ContentValues(this); AutoSize = true; ImageAlign = ContentAlignment.MiddleLeft; }
        public ContentValues Values { get; }
        public LabelStyle LabelStyle
        {
            get => style;
            set { style = value; Font = new Font(Font, value == LabelStyle.BoldControl ? FontStyle.Bold : value == LabelStyle.ItalicControl ? FontStyle.Italic : FontStyle.Regular); }
        }
        public override Size GetPreferredSize(Size proposedSize)
        {
            var s = base.GetPreferredSize(proposedSize);
            if (!string.IsNullOrEmpty(Values.ExtraText)) s.Width += TextRenderer.MeasureText(" " + Values.ExtraText, Font).Width;
            return s;
        }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); Values.Paint(e); }
    }

    /// <summary>
    /// A plain TextBox in this stub, whereas Krypton's text box is its own control that hosts an
    /// inner TextBox and draws a palette border around it.
    /// </summary>
    public class KryptonTextBox : TextBox { }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        /// <summary>
        /// PanelBackStyle is stored but ignored, and only StateCommon's Color1 and Image paint the
        /// background here, whereas Krypton draws the panel from the chosen style and palette.
        /// </summary>
        public PaletteBackStyle PanelBackStyle { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (!StateCommon.Color1.IsEmpty) using (var b = new SolidBrush(StateCommon.Color1)) e.Graphics.FillRectangle(b, ClientRectangle);
            if (StateCommon.Image != null) e.Graphics.DrawImage(StateCommon.Image, ClientRectangle);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    // The split container's panels are KryptonPanels filling the WinForms panels.
    public class KryptonSplitContainer : SplitContainer
    {
        public KryptonSplitContainer() { base.Panel1.Controls.Add(Panel1); base.Panel2.Controls.Add(Panel2); }
        public new KryptonPanel Panel1 { get; } = new KryptonPanel { Dock = DockStyle.Fill };
        public new KryptonPanel Panel2 { get; } = new KryptonPanel { Dock = DockStyle.Fill };
    }

    public class ButtonSpec : KryptonClickPart
    {
        string text, tip;
        Image image;
        public string Text { get => text; set => Set(ref text, value); }
        public string ToolTipTitle { get => tip; set => Set(ref tip, value); }
        public Image Image { get => image; set => Set(ref image, value); }
        public string ExtraText { get; set; }
        /// <summary>
        /// No tooltips appear in this stub, so ToolTipTitle and ToolTipImage are never shown on
        /// hover as in Krypton. ToolTipTitle only serves as the caption of a spec that has neither
        /// text nor image.
        /// </summary>
        public Image ToolTipImage { get; set; }
        public string UniqueName { get; set; }
        internal string Caption => string.IsNullOrEmpty(text) && image == null ? tip : text;
    }

    public class ButtonSpecAny : ButtonSpec { }
    public class ButtonSpecHeaderGroup : ButtonSpec { }

    public class HeaderValues : KryptonPart
    {
        string heading, description;
        Image image;
        public string Heading { get => heading; set => Set(ref heading, value); }
        public string Description { get => description; set => Set(ref description, value); }
        public Image Image { get => image; set => Set(ref image, value); }
    }

    class HeaderStrip : DrawnControl
    {
        readonly HeaderValues values;
        readonly IList<ButtonSpecHeaderGroup> specs;
        internal HeaderStrip(HeaderValues v, IList<ButtonSpecHeaderGroup> s, DockStyle d, Color back)
        {
            values = v; specs = s; v.Host = this; Dock = d; Height = 26; BackColor = back;
        }
        protected override void Draw(Graphics g)
        {
            int x = 4;
            if (values.Image != null) { g.DrawImage(values.Image, 4, 5, 16, 16); x = 24; }
            using (var bold = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(g, values.Heading, bold, new Point(x, 6), ForeColor);
                x += TextRenderer.MeasureText(g, values.Heading ?? "", bold).Width + 6;
            }
            TextRenderer.DrawText(g, values.Description, Font, new Point(x, 6), ForeColor);
            int r = Width - 2;
            foreach (var s in specs)
            {
                s.Host = this;
                if (!s.Visible) continue;
                int w = W(g, s.Caption, s.Image, false);
                r -= w + 2;
                Item(g, s, new Rectangle(r, 2, w, 22), s.Caption, s.Image, false);
            }
        }
    }

    // Header strip on top (heading, description, image, button specs), a secondary strip below, and the Panel filling the rest.
    public class KryptonHeaderGroup : Control, ISupportInitialize
    {
        readonly HeaderStrip primary, secondary;
        public KryptonHeaderGroup()
        {
            primary = new HeaderStrip(ValuesPrimary, ButtonSpecs = new KryptonCollection<ButtonSpecHeaderGroup>(() => primary.Invalidate()), DockStyle.Top, SystemColors.GradientActiveCaption);
            secondary = new HeaderStrip(ValuesSecondary, new ButtonSpecHeaderGroup[0], DockStyle.Bottom, SystemColors.ControlLight);
            Controls.AddRange(new Control[] { Panel, primary, secondary });
        }
        public KryptonPanel Panel { get; } = new KryptonPanel { Dock = DockStyle.Fill };
        public HeaderValues ValuesPrimary { get; } = new HeaderValues();
        public HeaderValues ValuesSecondary { get; } = new HeaderValues();
        public KryptonCollection<ButtonSpecHeaderGroup> ButtonSpecs { get; }
        /// <summary>
        /// Stored only: the primary strip keeps its look whatever style is set, unlike Krypton.
        /// </summary>
        public HeaderStyle HeaderStylePrimary { get; set; }
        public bool HeaderVisibleSecondary { get => secondary.Visible; set => secondary.Visible = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonContextMenuItemBase : KryptonPart { }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase { }

    // A group of items shown inline in the menu that holds it.
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonCollection<KryptonContextMenuItemBase> Items { get; } = new KryptonCollection<KryptonContextMenuItemBase>();
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public KryptonCollection<KryptonContextMenuItemBase> Items { get; } = new KryptonCollection<KryptonContextMenuItemBase>();
        public event EventHandler Click;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);

        // Fills a WinForms menu with the visible items; a click on an entry raises the item's Click.
        internal static void Fill(ToolStripItemCollection menu, IEnumerable<KryptonContextMenuItemBase> items)
        {
            foreach (var i in items)
            {
                if (!i.Visible) continue;
                if (i is KryptonContextMenuSeparator) menu.Add(new ToolStripSeparator());
                else if (i is KryptonContextMenuItems g) Fill(menu, g.Items);
                else if (i is KryptonContextMenuItem m)
                {
                    var t = new ToolStripMenuItem(m.Text, m.Image, (s, e) => m.PerformClick());
                    Fill(t.DropDownItems, m.Items);
                    menu.Add(t);
                }
            }
        }
    }
}
