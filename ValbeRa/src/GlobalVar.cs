/*
 * Holds shared data types and per-instance state. These are brush settings, default marquee
 * parameters, enums numbering intro and outro effects, LSF object kinds and GUI control kinds, a
 * static end-of-file marker string, an error text and time-shift fields. Each enum has an explicit
 * int underlying type and starts at 0, so every later member takes the next integer by its
 * position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ValbeRa
{
    #region GlobalVar
    /// <summary>
    /// Groups mutable state: a sent flag starting false, a byte list created empty, a font, two
    /// start times and a background image starting null.
    /// </summary>
    public class PP
    {
        public bool bEMBlinkSent = false;
        public List<byte> Temp = new List<byte>();
        public Font fTheFont;
        /// <summary>
        /// Both start times are doubles and stay 0 until assigned.
        /// </summary>
        public double dTime_Animation_Start;
        public double dTime_Effect_Start;
        public Image backimage = null;
    }

    /// <summary>
    /// Besides the nested types, each instance holds an error text and a time shift. The shift
    /// starts at int.MaxValue with its direction flag true, and the end-of-file marker is static
    /// and shared by all instances.
    /// </summary>
    public class GlobalVar
    {
        /// <summary>
        /// Enthält die veränderteten Einstellungen
        /// </summary>
        public struct SSettings
        {
            /// <summary>
            /// Brushes are reference types, so copies of this struct share the same brush objects,
            /// and disposing one affects every copy.
            /// </summary>
            public Brush ForeBrush;
            public Brush BackBrush;

            public bool blnTransParent;

            public SSettings(Brush forebrush, Brush backbrush, bool blnTransParentBack)
            {
                this.ForeBrush = forebrush;
                this.BackBrush = backbrush;
                this.blnTransParent = blnTransParentBack;
            }
        }

        /// <summary>
        /// Laufschrift Defaultparameterdaten
        /// </summary>
        public struct SMarqueeData
        {
            /// <summary>
            /// All timing, transition and segment values are plain ints with no range checks here,
            /// and Direction is a free string.
            /// </summary>
            public int SlideStopTime;
            public int Speed;
            public string Direction;
            public int TransitionStart;
            public int TransitionEnd;
            public int SegmentStart;
            public int SegmentEnd;

            public SMarqueeData(int SlideStopTime, int Speed, string Direction, int TransitionStart, int TransitionEnd, int SegmentStart, int SegmentEnd)
            {
                this.SlideStopTime = SlideStopTime;
                this.Speed = Speed;
                this.Direction = Direction;
                this.TransitionStart = TransitionStart;
                this.TransitionEnd = TransitionEnd;
                this.SegmentStart = SegmentStart;
                this.SegmentEnd = SegmentEnd;
            }
        }
        
        /// <summary>
        /// Intro Effekt
        /// </summary>
        public enum Intro_Effect : int
        {
            /// <summary>
            /// keinEffekt is 0 and the others follow as 1, 2 and 3. Outro_Effect uses the same
            /// names and numbers, so casting a value through int keeps its meaning.
            /// </summary>
            keinEffekt = 0, KeinEffektUpDown, KeinEffektLeftRight, Laufend
        }

        /// <summary>
        ///Outro Effekt
        /// </summary>
        public enum Outro_Effect : int
        {
            keinEffekt = 0, KeinEffektUpDown, KeinEffektLeftRight, Laufend
        }

        /// <summary>
        /// Alle Objekte für LSF
        /// </summary>
        public enum ControlInLSF : int
        {
            /// <summary>
            /// Values follow position: LBOX is 0, TBOX 1 and MARQUEE 4. Inserting a member anywhere
            /// but the end renumbers every member after it.
            /// </summary>
            LBOX = 0, TBOX, DECTIME, DECDATE, MARQUEE, LBOX_SEGMENT, LTEXT, DTTIME,
            TEXTEFFEKT, DTDATE, DTDECTIME, DTDECDATE, WEBSHOT, WMC,EMPIC, PRESU,
            ANIME, LTEXT_ANIME, NTEXT_ANIME, LCTEXT, DTTIME_ANIME,
            DECTIME_ANIME, DTDATE_ANIME, DTDECTIME_ANIME, DTDECDATE_ANIME,
            SPICTURE, VPICTURE, IPICTURE, TXTSTATUS, TXTCHARGING, BATTERY, TXTTILT, TXTMEASURES, WST, PROGBAR, ICON, CKK_CHECK_PREVIEW, CKK_BUS_PREVIEW, CKK_COLORFUL_GRAPHIC_PREVIEW, ANNOUNCEMENT,ASGLOCATION, VIDEOS
        };
        /// <summary>
        /// Alle Controls der GUI
        /// </summary>
        public enum ControlInGUI : int
        {
            /// <summary>
            /// Numbering is positional as well: GBox is 0, GMarquee 4 and Rectangle 9. Reordering
            /// changes the stored integer of each later control.
            /// </summary>
            GBox = 0, GTBox, GCBox, GTArea, GMarquee, Control1, Control2, Control3, 
            Control4, Rectangle, Circle, Line, Control5, DTControl1, DTControl2, DTControl3, DateTime, 
            TimeDate, Shape, Ellipse, Arrow, Pentagon, Star, GKTBox, DTControl4, ANControl1,
            ANControl2, ANControl3, ANControl4, ANControl5, GWebShot, GWMC, GEMPic, GPreSu,
            ANControl6, ANControlMod, Punkt, GSPicture, GVPicture, GIPicture, MeasuredValue, GLocRol, GTxtStatus, GTxtCharging, GProgbar, GBattery, GTxtTilt, GHour, GSlideMeter, GIcon, GCKK, GBus, GCGP, GAnnouncement, GASG, GTime24, GASGLocation, GVideos
        };
        /// <summary>
        /// Ende der Datei
        /// </summary>
        public static string END_OF_FILE = @"FFFFFF";
        /// <summary>
        /// Fehlermeldungstring
        /// </summary>
        public string strError_Description;
        /// <summary>
        /// Über den Slider geänderte Uhrzeit ... Initialwert int max
        /// </summary>
        public int iTimeShiftChanged = int.MaxValue;

        /// <summary>
        /// Über den Slider geänderte Uhrzeit... Initialwert true
        /// </summary>
        public bool bTimeShiftUpDown = true;

        /// <summary>
        /// Each GlobalVar instance creates its own PP object when constructed.
        /// </summary>
        public PP pP = new PP();
    }
    #endregion
}
