/*
 * A Label that shows a template string with date and time placeholders filled from the current
 * clock, refreshed by a 500 ms designer timer. Setting Align turns off AutoSize, applies the
 * alignment, renders once and enables the timer, and each tick then renders again. Culture, format
 * and template values are read at every render, so changes show on the next tick, but the timer
 * only starts once Align has been set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TextDateTime
{
    public partial class TextDateTime : System.Windows.Forms.Label
    {
        /// <summary>
        /// The "none" culture means the current thread culture; "D" and "T" are the standard long
        /// date and long time patterns; filename is used as the text template.
        /// </summary>
        private string align = "Left", filename = string.Empty, culture = "none", dateformat = "D", timeformat = "T";

        public string Align
        {
            get { return align; }
            set { align = value; Start(); }
        }

        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        public string Dateformat
        {
            get { return dateformat; }
            set { dateformat = value; }
        }

        public string Timeformat
        {
            get { return timeformat; }
            set { timeformat = value; }
        }

        public TextDateTime()
        {
            InitializeComponent();
        }

        private void Start()
        {
            this.AutoSize = false;
            // The comparison is case-sensitive, and any other value falls back to left alignment.
            if (align == "Right") 
                TextAlign = ContentAlignment.MiddleRight;
            else if (align == "Middle") 
                TextAlign = ContentAlignment.MiddleCenter;
            else
                TextAlign = ContentAlignment.MiddleLeft;
            Anzeigen();
            timer1.Enabled = true;
        }

        private void Anzeigen()
        {
            DateTime dt = DateTime.Now;
            string datum = string.Empty;
            // Names other than "none", empty or "InvariantCulture" go to CreateSpecificCulture,
            // which throws for an unknown culture name.
            if (culture == "none" || culture == "")
                datum = dt.ToString(dateformat);
            else if (culture == "InvariantCulture")
                datum = dt.ToString(dateformat, System.Globalization.CultureInfo.InvariantCulture);
            else
                datum = dt.ToString(dateformat, System.Globalization.CultureInfo.CreateSpecificCulture(culture));

            string uhrzeit = string.Empty;
            if (culture == "none" || culture == "")
                uhrzeit = dt.ToString(timeformat);
            else if (culture == "InvariantCulture")
                uhrzeit = dt.ToString(timeformat, System.Globalization.CultureInfo.InvariantCulture);
            else
                uhrzeit = dt.ToString(timeformat, System.Globalization.CultureInfo.CreateSpecificCulture(culture));

            string text = filename;
            // Both the plain token and its HTML-escaped "&amp;" form are replaced, so "Now:
            // &[Time]" with format "T" becomes the long time in the chosen culture.
            text = text.Replace("&[Date]", datum);
            text = text.Replace("&[Time]", uhrzeit);
            text = text.Replace("&amp;[Date]", datum);
            text = text.Replace("&amp;[Time]", uhrzeit);
            this.Text = text;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Anzeigen();
        }
    }
}
