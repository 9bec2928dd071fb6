/*
 * Static auto-save state shared by every MainForm instance: a list of entries, a head path and a
 * timestamp.
 */
using System;
using System.Collections.Generic;

namespace ValbeRa
{
    public partial class MainForm
    {
        public static List<ASaveStructData> asaveData = new List<ASaveStructData>();
        public static string HeadFullFileName;
        public static DateTime lastASave;
    }
}
