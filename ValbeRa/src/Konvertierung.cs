/*
 * Converts font and color settings between stored text and invariant-culture strings or Font and
 * Color objects. Text containing ';' is treated as the de-DE form: fonts are parsed with that
 * culture and written back invariantly, while for colors each ';' is simply replaced by ','. Empty
 * text falls back to Arial 32pt or white (255, 255, 255), and any other text passes through
 * unchanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel.Design;
using System.Web.Services.Protocols;
using System.Globalization;

namespace ValbeRa
{
   class Konvertierung
    {
        public static string FontStringInInvariantString(string attribut)
        {
            //convert string in font
            string retstr = "Arial, 32pt";

            // The de-DE list separator is ';', so such text is parsed with that culture and
            // re-emitted invariantly. Any parse failure is swallowed and leaves the Arial default.
            if (attribut.IndexOf(';') > -1)
            {
                try
                {
                    System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("de-DE");
                    FontConverter conv = new FontConverter();
                    Font myFont = conv.ConvertFromString(null, ci, attribut) as Font;
                    retstr = conv.ConvertToInvariantString(myFont);
                    // The temporary Font is disposed because only its string form is kept.
                    myFont.Dispose();
                }
                catch { }
            }
            else
            {
                if (attribut != "")
                    retstr = attribut;
            }
            // Applied to every result, including passthrough text, so any ';' that is left becomes
            // ','.
            retstr = retstr.Replace(';', ',');
            return retstr;
        }
        public static string ColorStringInInvariantString(string attribut)
        {
            string retstr = "255, 255, 255";

            if (attribut.IndexOf(';') > -1)
            {
                try
                {
                    retstr = attribut.Replace(';', ',');
                }
                catch { }
            }
            else
            {
                if (attribut != "")
                    retstr = attribut;
            }
            return retstr;
        }
        public static string ColorInInvariant(Color color)
        {
            string retstr = "255, 255, 255";

            ColorConverter conv = new ColorConverter();
            retstr = conv.ConvertToInvariantString(color);

            return retstr;
        }

        public static string FontInInvariant(Font font)
        {
            string retstr = "Arial, 32pt";

            TypeConverter convert = TypeDescriptor.GetConverter(typeof(Font));
            retstr = convert.ConvertToInvariantString(font);
            return retstr;
        }
        /// <summary>
        /// Uses the same ';' handling as FontStringInInvariantString, but on a parse failure it
        /// falls back to the input with ';' swapped for ','. It then builds the Font from that
        /// invariant string outside any try, so unparsable text throws to the caller.
        /// </summary>
        public static Font InvariantStringInFont(string attribut)
        {
            //convert string in font
            Font retfont;
            string retstr = "Arial, 32pt";
            if (attribut.IndexOf(';') > -1)
            {
                try
                {
                    System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("de-DE");
                    FontConverter conv = new FontConverter();
                    Font myFont = conv.ConvertFromString(null, ci, attribut) as Font;
                    retstr = conv.ConvertToInvariantString(myFont);
                    myFont.Dispose();
                }
                catch
                {
                    retstr = attribut.Replace(';', ',');
                }
            }
            else
            {
                if (attribut != "")
                    retstr = attribut;
            }

            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Font));
            retfont = (Font)converter.ConvertFromInvariantString(retstr);

            return retfont;
        }
        /// <summary>
        /// Example: "0; 128; 255" becomes "0, 128, 255" and converts to that RGB color, and empty
        /// text yields white.
        /// </summary>
        public static Color InvariantStringInColor(string attribut)
        {
            Color retcolor;
            string retstr = "255, 255, 255";

            if (attribut.IndexOf(';') > -1)
            {
                try
                {
                    retstr = attribut.Replace(';', ',');
                }
                catch { }
            }
            else
            {
                if (attribut != "")
                    retstr = attribut;
            }

            ColorConverter converter = new ColorConverter();
            retcolor = (Color)converter.ConvertFromInvariantString(retstr);

            return retcolor;
        }
    }
}
