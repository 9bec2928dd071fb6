/*
 * Appends one line with the time and the exception's full text, including its stack trace, to a
 * log file for the day; CreateDirectory does nothing when the folder already exists.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ValbeRa
{
    /// <summary>
    /// Appends errors to stat\errors\yyyy-MM-dd_exceptions.log in the program folder.
    /// </summary>
    public static class ExceptionLogging
    {
        public static void SendErrorToText(Exception ex)
        {
            string folder = Path.Combine(Application.StartupPath, "stat", "errors");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyy-MM-dd") + "_exceptions.log"), DateTime.Now.ToString("HH:mm:ss ") + ex + Environment.NewLine);
        }
    }
}
