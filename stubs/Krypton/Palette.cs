// Stands in for the Krypton Toolkit UI library: palettes, manager and style values. Plain: they keep what is set and paint nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteBackStyle { ControlForm, PanelAlternate, PanelClient }
    public enum PaletteImageStyle { Stretch }
    public enum PaletteMode { Office2007Silver, Office2007Black }
    public enum PaletteModeManager { Custom }
    public enum LabelStyle { NormalPanel, BoldControl, ItalicControl }
    public enum HeaderStyle { DockActive, DockInactive }

    public class PaletteLayoutEventArgs : EventArgs { }

    // One class for every palette/state object: its leaves are values, its branches are created when first asked for.
    public class PaletteState
    {
        readonly Dictionary<string, PaletteState> sub = new Dictionary<string, PaletteState>();
        PaletteState S([CallerMemberName] string n = null) => sub.TryGetValue(n, out var s) ? s : sub[n] = new PaletteState();
        public Color BackColor1 { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
        public Color BackColor5 { get; set; }
        public Color TextColor { get; set; }
        public Color Color1 { get; set; }
        public Image Image { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
        public PaletteBackStyle BackStyle { get; set; }
        public Color DisabledDark { get; set; }
        public Color DisabledLight { get; set; }
        public Color GroupDialogDark { get; set; }
        public Color GroupDialogLight { get; set; }
        public Color GroupSeparatorDark { get; set; }
        public Color GroupSeparatorLight { get; set; }
        public Color MinimizeBarDarkColor { get; set; }
        public Color MinimizeBarLightColor { get; set; }
        public Color QATButtonDarkColor { get; set; }
        public Color QATButtonLightColor { get; set; }
        public Color TabSeparatorColor { get; set; }
        public Color TabSeparatorContextColor { get; set; }
        public PaletteState StateActive => S(); public PaletteState StateInactive => S(); public PaletteState StateCommon => S();
        public PaletteState StateNormal => S(); public PaletteState StateDisabled => S(); public PaletteState StatePressed => S();
        public PaletteState StateTracking => S(); public PaletteState StateCheckedNormal => S(); public PaletteState StateCheckedTracking => S();
        public PaletteState StateContextNormal => S(); public PaletteState StateContextTracking => S();
        public PaletteState StateContextCheckedNormal => S(); public PaletteState StateContextCheckedTracking => S();
        public PaletteState OverrideFocus => S(); public PaletteState RibbonTab => S(); public PaletteState TabDraw => S();
        public PaletteState RibbonAppButton => S(); public PaletteState RibbonAppMenuDocs => S(); public PaletteState RibbonAppMenuDocsEntry => S();
        public PaletteState RibbonAppMenuDocsTitle => S(); public PaletteState RibbonAppMenuInner => S(); public PaletteState RibbonAppMenuOuter => S();
        public PaletteState RibbonGalleryBack => S(); public PaletteState RibbonGalleryBorder => S(); public PaletteState RibbonGeneral => S();
        public PaletteState RibbonGroupArea => S(); public PaletteState RibbonGroupButtonText => S(); public PaletteState RibbonGroupCheckBoxText => S();
        public PaletteState RibbonGroupCollapsedBack => S(); public PaletteState RibbonGroupCollapsedBorder => S(); public PaletteState RibbonGroupCollapsedFrameBack => S();
        public PaletteState RibbonGroupCollapsedFrameBorder => S(); public PaletteState RibbonGroupCollapsedText => S(); public PaletteState RibbonGroupLabelText => S();
        public PaletteState RibbonGroupNormalBorder => S(); public PaletteState RibbonGroupNormalTitle => S(); public PaletteState RibbonGroupRadioButtonText => S();
        public PaletteState RibbonQATFullbar => S(); public PaletteState RibbonQATMinibar => S(); public PaletteState RibbonQATMinibarActive => S();
        public PaletteState RibbonQATMinibarInactive => S(); public PaletteState RibbonQATOverflow => S();
        public PaletteState GridCommon => S(); public PaletteState GridCustom1 => S(); public PaletteState GridList => S(); public PaletteState GridSheet => S();
        public PaletteState HeaderForm => S(); public PaletteState Back => S(); public PaletteState PanelCommon => S();
        public PaletteState LabelCustom1 => S(); public PaletteState LabelNormalControl => S(); public PaletteState LabelNormalPanel => S();
        public PaletteState LongText => S(); public PaletteState ShortText => S();
    }

    public class KryptonPalette : Component
    {
        public KryptonPalette(IContainer container) { container.Add(this); }
        /// <summary>
        /// This event is never raised in this stub. The library's KryptonPalette raises
        /// PalettePaint when a change to its values needs a repaint.
        /// </summary>
        public event EventHandler<PaletteLayoutEventArgs> PalettePaint;
        public PaletteMode BasePaletteMode { get; set; }
        public PaletteState Ribbon { get; } = new PaletteState();
        public PaletteState GridStyles { get; } = new PaletteState();
        public PaletteState HeaderStyles { get; } = new PaletteState();
        public PaletteState LabelStyles { get; } = new PaletteState();
        public PaletteState PanelStyles { get; } = new PaletteState();
    }

    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container) { container.Add(this); }
        /// <summary>
        /// GlobalPalette and GlobalPaletteMode are only stored in this stub. In the library, the
        /// manager applies its global palette to every Krypton control that uses the global
        /// palette.
        /// </summary>
        public KryptonPalette GlobalPalette { get; set; }
        public PaletteModeManager GlobalPaletteMode { get; set; }
    }
}
