// Stand-in for the Calendar.DayView scheduler control library (assembly Calendar): a small working day view with
// day columns, half-hour rows, a vertical scroll bar, appointments asked for through ResolveAppointments, and
// selection of an appointment or of a half hour by mouse click.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Calendar
{
    public class Appointment
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Title { get; set; } = "";
        public Color Color { get; set; } = Color.White;
        public object Tag { get; set; }
    }

    public class ResolveAppointmentsEventArgs : EventArgs
    {
        public ResolveAppointmentsEventArgs(DateTime start, DateTime end) { StartDate = start; EndDate = end; }
        public DateTime StartDate { get; }
        public DateTime EndDate { get; }
        public List<Appointment> Appointments { get; set; } = new List<Appointment>();
    }

    public delegate void ResolveAppointmentsEventHandler(object sender, ResolveAppointmentsEventArgs args);

    // Mouse tool of the day view: a click on empty space selects the half hour under the mouse.
    public class DrawTool
    {
        public DayView DayView { get; set; }
        /// <summary>
        /// Only a click is handled, which selects one half hour. This stub has no MouseMove or
        /// MouseUp, so a drag does not stretch the selection as the library's draw tool does.
        /// </summary>
        public void MouseDown(MouseEventArgs e)
        {
            if (e.Y < DayView.HeaderHeight) return;
            DayView.SelectionStart = DayView.GetTimeAt(e.X, e.Y);
            DayView.SelectionEnd = DayView.SelectionStart.AddMinutes(30);
        }
    }

    public class DayView : Control
    {
        public enum AppHeightDrawMode { AppointmentMode }

        public const int HeaderHeight = 20, HourLabelWidth = 50;
        private readonly VScrollBar scroll = new VScrollBar { Dock = DockStyle.Right };
        private readonly List<KeyValuePair<Rectangle, Appointment>> drawn = new List<KeyValuePair<Rectangle, Appointment>>();
        private DateTime startDate, selectionStart, selectionEnd;
        private int daysToShow = 1, halfHourHeight = 18;
        private Appointment selected;

        public event ResolveAppointmentsEventHandler ResolveAppointments;
        public event EventHandler SelectionChanged;

        public DayView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            scroll.ValueChanged += (s, e) => Invalidate();
            Controls.Add(scroll);
            UpdateScroll();
            scroll.Value = Math.Min(WorkingHourStart * 2 * halfHourHeight, scroll.Maximum);
        }

        public DrawTool ActiveTool { get; set; }
        public bool AmPmDisplay { get; set; }
        public AppHeightDrawMode AppHeightMode { get; set; }
        public bool DrawAllAppBorder { get; set; }
        public bool MinHalfHourApp { get; set; }
        public int WorkingHourStart { get; set; } = 8;
        public int WorkingHourEnd { get; set; } = 18;
        public Appointment SelectedAppointment => selected;
        public DateTime StartDate { get => startDate; set { startDate = value.Date; Invalidate(); } }
        public DateTime SelectionStart { get => selectionStart; set { selectionStart = value; Invalidate(); } }
        public DateTime SelectionEnd { get => selectionEnd; set { selectionEnd = value; Invalidate(); } }
        public int DaysToShow { get => daysToShow; set { daysToShow = Math.Max(1, value); Invalidate(); } }
        public int HalfHourHeight { get => halfHourHeight; set { halfHourHeight = Math.Max(4, value); UpdateScroll(); Invalidate(); } }

        private int ColumnWidth => Math.Max(1, (Width - scroll.Width - HourLabelWidth) / daysToShow);
        private int Offset => scroll.Value;

        private void UpdateScroll()
        {
            scroll.Maximum = 48 * halfHourHeight;
            scroll.LargeChange = Math.Max(1, Height - HeaderHeight);
            scroll.SmallChange = halfHourHeight;
            scroll.Value = Math.Max(0, Math.Min(scroll.Value, scroll.Maximum - scroll.LargeChange + 1));
        }

        // The start of the half hour under (x, y), clamped to the shown days.
        public DateTime GetTimeAt(int x, int y)
        {
            int day = Math.Max(0, Math.Min(daysToShow - 1, (x - HourLabelWidth) / ColumnWidth));
            int half = Math.Max(0, Math.Min(47, (y - HeaderHeight + Offset) / halfHourHeight));
            return startDate.AddDays(day).AddMinutes(half * 30);
        }

        public Appointment GetAppointmentAt(int x, int y)
        {
            for (int i = drawn.Count - 1; i >= 0; i--)
                if (y >= HeaderHeight && drawn[i].Key.Contains(x, y)) return drawn[i].Value;
            return null;
        }

        protected override void OnResize(EventArgs e) { UpdateScroll(); base.OnResize(e); }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            scroll.Value = Math.Max(0, Math.Min(scroll.Maximum - scroll.LargeChange + 1, scroll.Value - e.Delta / 120 * 3 * halfHourHeight));
            base.OnMouseWheel(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            Appointment a = GetAppointmentAt(e.X, e.Y);
            if (a != selected) { selected = a; SelectionChanged?.Invoke(this, EventArgs.Empty); }
            if (a == null && ActiveTool != null) ActiveTool.MouseDown(e);
            Invalidate();
            base.OnMouseDown(e);
        }

        private int TimeToY(DateTime day, DateTime t) => HeaderHeight - Offset + (int)((t - day).TotalMinutes * halfHourHeight / 30);

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int cw = ColumnWidth;
            var args = new ResolveAppointmentsEventArgs(startDate, startDate.AddDays(daysToShow));
            ResolveAppointments?.Invoke(this, args);
            drawn.Clear();
            using (var work = new SolidBrush(Color.FromArgb(255, 255, 213)))
            using (var free = new SolidBrush(Color.FromArgb(230, 237, 247)))
            using (var sel = new SolidBrush(Color.FromArgb(120, 49, 106, 197)))
            using (var line = new Pen(Color.FromArgb(165, 191, 225)))
            {
                for (int d = 0; d < daysToShow; d++)
                {
                    DateTime day = startDate.AddDays(d);
                    int x = HourLabelWidth + d * cw;
                    for (int h = 0; h < 48; h++)
                    {
                        int y = HeaderHeight - Offset + h * halfHourHeight;
                        g.FillRectangle(h >= WorkingHourStart * 2 && h < WorkingHourEnd * 2 ? work : free, x, y, cw, halfHourHeight);
                        g.DrawLine(line, x, y, x + cw, y);
                    }
                    g.DrawLine(Pens.Gray, x, HeaderHeight, x, Height);
                    DateTime s = selectionStart < day ? day : selectionStart, en = selectionEnd > day.AddDays(1) ? day.AddDays(1) : selectionEnd;
                    if (s < en) g.FillRectangle(sel, x + 1, TimeToY(day, s), cw - 1, TimeToY(day, en) - TimeToY(day, s));
                    DrawAppointments(g, day, x, cw, args.Appointments);
                }
                for (int h = 0; h < 24; h++)
                {
                    int y = HeaderHeight - Offset + h * 2 * halfHourHeight;
                    string label = AmPmDisplay ? (h % 12 == 0 ? 12 : h % 12) + (h < 12 ? " am" : " pm") : h.ToString("00") + ":00";
                    g.FillRectangle(SystemBrushes.Control, 0, y, HourLabelWidth, 2 * halfHourHeight);
                    g.DrawLine(Pens.Gray, 4, y, HourLabelWidth - 4, y);
                    g.DrawString(label, Font, Brushes.Black, 4, y + 2);
                }
                for (int d = 0; d < daysToShow; d++)
                {
                    var r = new Rectangle(HourLabelWidth + d * cw, 0, cw, HeaderHeight);
                    g.FillRectangle(SystemBrushes.Control, r);
                    g.DrawRectangle(Pens.Gray, r);
                    TextRenderer.DrawText(g, startDate.AddDays(d).ToString("ddd ") + startDate.AddDays(d).ToShortDateString(), Font, r, Color.Black);
                }
                g.FillRectangle(SystemBrushes.Control, 0, 0, HourLabelWidth, HeaderHeight);
            }
        }

        // Appointments of one day; overlapping ones share the column side by side.
        private void DrawAppointments(Graphics g, DateTime day, int x, int cw, List<Appointment> all)
        {
            var apps = all.FindAll(a => a.StartDate < day.AddDays(1) && a.EndDate > day);
            apps.Sort((a, b) => a.StartDate.CompareTo(b.StartDate));
            var laneEnd = new List<DateTime>();
            var lane = new int[apps.Count];
            for (int i = 0; i < apps.Count; i++)
            {
                lane[i] = laneEnd.FindIndex(t => t <= apps[i].StartDate);
                if (lane[i] < 0) { lane[i] = laneEnd.Count; laneEnd.Add(apps[i].EndDate); } else laneEnd[lane[i]] = apps[i].EndDate;
            }
            for (int i = 0; i < apps.Count; i++)
            {
                Appointment a = apps[i];
                int w = (cw - 8) / laneEnd.Count, y1 = TimeToY(day, a.StartDate < day ? day : a.StartDate);
                int y2 = TimeToY(day, a.EndDate > day.AddDays(1) ? day.AddDays(1) : a.EndDate);
                if (MinHalfHourApp) y2 = Math.Max(y2, y1 + halfHourHeight);
                var r = new Rectangle(x + 4 + lane[i] * w, y1, Math.Max(1, w - 2), Math.Max(3, y2 - y1));
                using (var b = new SolidBrush(a.Color)) g.FillRectangle(b, r);
                if (DrawAllAppBorder || a == selected) using (var p = new Pen(Color.Black, a == selected ? 2 : 1)) g.DrawRectangle(p, r);
                g.DrawString(a.Title, Font, Brushes.Black, r);
                drawn.Add(new KeyValuePair<Rectangle, Appointment>(r, a));
            }
        }
    }
}
