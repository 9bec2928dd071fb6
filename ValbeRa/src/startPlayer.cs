/*
 * Runs a daily playback schedule. A borderless black form reads an XML schedule and, between the
 * day's begin and end times, opens a player form for each event when its start time comes. A
 * six-second timer watches the global times: at begin it picks today's event list, enables the
 * event timer and broadcasts monitor-on; at end it stops that timer, closes the open event form
 * and broadcasts monitor-off. The three-second event timer opens the event whose start minute has
 * arrived, or first catches up to the latest event already started, always closing the previous
 * form named in the shared oldEventName. A slower timer reloads the schedule, and actions and
 * errors are appended to monthly XML logs under stat.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;

namespace ValbeRa
{
    /// <summary>
    /// Also registered as an application-wide message filter, so Escape is seen before any form,
    /// including an open player form, handles it.
    /// </summary>
    public class startPlayer : System.Windows.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// Used only to broadcast monitor power commands; the return value is ignored.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = true)]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
        #region monitor off
        /// <summary>
        /// Broadcasting WM_SYSCOMMAND with SC_MONITORPOWER to every top-level window switches the
        /// display; the lParam values below select on, off or standby.
        /// </summary>
        IntPtr HWND_BROADCAST = new IntPtr(0xffff);
        const int SC_MONITORPOWER = 0xf170;
        const uint WM_SYSCOMMAND = 0x112;
        const int MONITOR_ON = -1;
        const int MONITOR_OFF = 2;
        const int MONITOR_STANBY = 1;
        #endregion
        #region filter
        /// <summary>
        /// Text of the event form opened last; the empty string means none is open, and both the
        /// Escape filter and SchliesseFenster find the form to close by this title.
        /// </summary>
        String oldEventName = "";
        /// <summary>
        /// Acts only on an Escape key-down: it closes the current event form the same way
        /// SchliesseFenster does, then closes this scheduler form, and returns false so the key is
        /// still dispatched normally.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
           if (m.Msg != 0x0100) return false;       // WM_KEYDOWN
           if (m.WParam.ToInt32() != (int)Keys.Escape)
           return false;
           if (oldEventName != "")
            {
                Form closeForm = null;
                // If several open forms share the title, the last one in OpenForms is the one
                // closed.
                foreach (Form frm in System.Windows.Forms.Application.OpenForms)
                {
                    if (frm.Text == oldEventName)
                    { closeForm = frm; }
                }
                if (closeForm != null)
                {
                    closeForm.Close();
                    closeForm.Dispose();
                    LogFiles("Close " + oldEventName);
                }
            }
            Close();
            return false;
        }
        #endregion
        /// <summary>
        /// Set once an event form has been opened in the current working period; while false,
        /// timer1_Tick may catch up to an event that already started, and timer2 resets it at the
        /// end time.
        /// </summary>
        bool isStartForm;
        String XmlDateiPath = "";
        player frmPlayer;
        /// <summary>
        /// begin and end are time-of-day strings from the root element; callers prepend today's
        /// short date and parse the result.
        /// </summary>
        String startZeit;
        String endZeit;
        /// <summary>
        /// True between the day's begin and end; timer1_Tick opens nothing while it is false.
        /// </summary>
        bool isWork;
        String rootfolder = "";
        /// <summary>
        /// Last schedule that loaded without error; a failed reload leaves it unchanged.
        /// </summary>
        XmlDocument doc;
        /// <summary>
        /// Event nodes chosen for today by OnceList or DailyList and walked by timer1_Tick.
        /// </summary>
        XmlNodeList list;
        string startPathName;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;

        public startPlayer(String xmlPath,String rootfolder)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The filter stays registered for the application's message loop, so Escape works
            // whichever form has focus.
            System.Windows.Forms.Application.AddMessageFilter(this);
            // The log writers open files with FileMode.Append, which creates files but not
            // folders, so stat and its two subfolders must exist before the first LogFiles call
            // just below.
            if (!Directory.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, "stat")))
            {
                Directory.CreateDirectory(Path.Combine(System.Windows.Forms.Application.StartupPath, "stat"));
            }
            if (!Directory.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, "stat\\errors")))
            {
                Directory.CreateDirectory(Path.Combine(System.Windows.Forms.Application.StartupPath, "stat\\errors"));
            }
            if (!Directory.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, "stat\\logs")))
            {
                Directory.CreateDirectory(Path.Combine(System.Windows.Forms.Application.StartupPath, "stat\\logs"));
            }
            startPathName = xmlPath;
            this.rootfolder = rootfolder;
            isWork = false;            
            LogFiles("Start Player");
            // Order matters: LadeGlobaleZeiten reads doc, which only LadeXML sets.
            LadeXML();
            LadeGlobaleZeiten();
		}

        /// <summary>
        /// Separate from startPathName, which is the path LadeXML actually reads.
        /// </summary>
        public string XMLDateiPath
        {
            get { return XmlDateiPath; }
            set { XmlDateiPath = value; }
        }

        private void LadeXML()
        {
            XmlDocument neu = new XmlDocument();
            // With no resolver, any external DTD or entity the schedule names is not fetched.
            neu.XmlResolver = null;
            try
            {
                // If loading fails, only the error is logged and the schedule loaded before stays
                // in use. At the start there is none, and LadeGlobaleZeiten then throws.
                neu.Load(startPathName);   
                doc = neu;
                // Only a successful load writes a playlist log entry; failures go to the error log
                // instead.
                PlayFiles("Load playlist");
            }
            catch(Exception ex)
            {
                ErrorFiles(ex.Message);
            }
        }
        private void LadeGlobaleZeiten()
        {
            // Throws if no schedule is loaded or the root lacks begin or end; in timer3_Tick that
            // exception is not caught.
            XmlNode rootNode = doc.DocumentElement;
            startZeit = rootNode.Attributes["begin"].Value;
            endZeit = rootNode.Attributes["end"].Value;
        }

        /// <summary>
        /// Checks one-off events for today first, then weekly, then daily; the first check with
        /// matches wins, and each check overwrites list, so with no match list holds the empty
        /// daily result and an error entry is logged.
        /// </summary>
        private void LadeTageliste()
        {
            if (OnceList())
            {
                timer1.Enabled = true;
            }
            else if (WeeklyList())
            {
                timer1.Enabled = true;
            }
            else if (DailyList())
            {
                timer1.Enabled = true;
            }
            else
            {
                ErrorFiles("Keine Liste für diesen Tag");
            }
        }
        private bool OnceList()
        {
            DateTime date = DateTime.Now;
            XmlNode rootNode = doc.DocumentElement;
            // The day attribute must match year, month and day without zero padding, so month 3
            // and day 5 must be written as 3 and 5, not 03 and 05.
            list = rootNode.SelectNodes("child::Event[@art='once' and @day='" + date.Year.ToString() + "-" + date.Month.ToString()+ "-" + date.Day.ToString() + "']");
            if(list.Count > 0)
            {
                return true;
            }
            return false;
        }
        private bool WeeklyList()
        {
            return false;
        }
        private bool DailyList()
        {
            DateTime date = DateTime.Now;
            XmlNode rootNode = doc.DocumentElement;
            String dayString = "";
            // Maps today's weekday to the two-letter attribute name the schedule uses to mark the
            // days a daily event runs.
            if(date.DayOfWeek == DayOfWeek.Monday)
            {
                dayString = "mo";
            }
            else if(date.DayOfWeek == DayOfWeek.Tuesday)
            {
                dayString = "di";
            }
            else if(date.DayOfWeek == DayOfWeek.Wednesday)
            {
                dayString = "mi";
            }
            else if(date.DayOfWeek == DayOfWeek.Thursday)
            {
                dayString = "do";
            }
            else if(date.DayOfWeek == DayOfWeek.Friday)
            {
                dayString = "fr";
            }
            else if(date.DayOfWeek == DayOfWeek.Saturday)
            {
                dayString = "sa";
            }
            else if(date.DayOfWeek == DayOfWeek.Sunday)
            {
                dayString = "so";
            }
            // Selects daily events whose attribute for today is exactly the string true.
            list = rootNode.SelectNodes("child::Event[@" + dayString + "='true' and @art='daily']");
            if (list.Count > 0)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Every three seconds: an event whose start minute has arrived replaces the current form;
        /// otherwise, if nothing was opened yet this period, the event with the latest start not
        /// after now is opened.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            DateTime datetime = DateTime.Now;
            System.Collections.ArrayList startTimes = new System.Collections.ArrayList();
            try
            {
                foreach (XmlNode item in list)
                {
                    // A time-only string parses to today's date with that time, and the sorted
                    // list drives the catch-up search below; one unparsable start aborts the whole
                    // tick through the catch block.
                    startTimes.Add(DateTime.Parse(item.Attributes["start"].Value));
                }
                startTimes.Sort();
                foreach (XmlNode item in list)
                {
                    // Today's short date plus the start time is parsed back under the same
                    // culture, so the round trip stays consistent.
                    if (ZeitErreicht(DateTime.Parse(datetime.ToString("d") + " " + item.Attributes["start"].Value))
                        && isWork)
                    {
                       
                        if (!IstFormOffen(item.Attributes["name"].Value))
                        {
                            frmPlayer = new player();
                            frmPlayer.Text = item.Attributes["name"].Value;
                            // The previous form must be closed before oldEventName is overwritten,
                            // or it could no longer be found by title.
                            SchliesseFenster();
                            oldEventName = item.Attributes["name"].Value;
                            isStartForm = true;
                            frmPlayer.Show();
                            frmPlayer.BringToFront();
                            LogFiles("Open " + oldEventName);
                        }
                    }
                    else if (!isStartForm && isWork)
                    {
                        // Counts start times not after now and ends at the index of the latest
                        // one; with starts 08:00, 10:00 and 12:00 at 11:00 the count stops at 1,
                        // so the 10:00 event opens; before 08:00 it stays -1 and nothing opens.
                        int arrayPlace = -1;
                        DateTime now = DateTime.Now;
                        #region search for now
                        foreach (DateTime startTime in startTimes)
                        {
                            if (startTime > now)
                            {
                                break;
                            }
                            arrayPlace++;
                        }
                        #endregion
                        #region open form
                        if (arrayPlace > -1)
                        {
                            foreach (XmlNode datItem in list)
                            {
                                // Finds the event whose start equals the chosen time; the first
                                // one not already open is shown, and isStartForm then stops
                                // further catch-up.
                                if ((DateTime)(startTimes[arrayPlace]) 
                                    == DateTime.Parse(datItem.Attributes["start"].Value) &&
                                    !IstFormOffen(datItem.Attributes["name"].Value))
                                {
                                    frmPlayer = new player();
                                    frmPlayer.Text = datItem.Attributes["name"].Value;
                                    SchliesseFenster();
                                    oldEventName = datItem.Attributes["name"].Value;
                                    isStartForm = true;
                                    frmPlayer.Show();
                                    frmPlayer.BringToFront();
                                    LogFiles("Open " + oldEventName);
                                    break;
                                }
                            }
                        }
                        #endregion 
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are logged per tick, so a bad entry is retried and logged again on every
                // tick.
                ErrorFiles(ex.Message);
            }
        }
        /// <summary>
        /// close
        /// </summary>
        private void SchliesseFenster()
        {
            //close berfore (oldEventName)
            if (oldEventName != "")
            {
                Form closeForm = null;
                foreach (Form frm in System.Windows.Forms.Application.OpenForms)
                {
                    if (frm.Text == oldEventName)
                    { closeForm = frm; }
                }
                if (closeForm != null)
                {
                    closeForm.Close();
                    closeForm.Dispose();
                    LogFiles("Close " + oldEventName);
                }
            }
        }
 
        /// <summary>
        /// True from the given time through one minute after it, both ends inclusive; at
        /// three-second ticks an event matches about twenty times, and IstFormOffen keeps it from
        /// reopening.
        /// </summary>
        private bool ZeitErreicht(DateTime dateTime)
        {
            return (DateTime.Now >= dateTime) &&
                (DateTime.Now <= dateTime.AddMinutes(1));
        }
        /// <summary>
        /// Matches forms by their title text only.
        /// </summary>
        private bool IstFormOffen(String FormName)
        {
            foreach (Form frm in System.Windows.Forms.Application.OpenForms)
            {
                if (frm.Text == FormName)
                {
                    return true;
                }
            }
            return false;
        }
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            DateTime datetime = DateTime.Now;
            if (!isWork)
            {
                // While idle the begin time is tested, so starting the program between begin and
                // end still starts work at once.
                if (GlobalZeitErreicht(DateTime.Parse(datetime.ToString("d")
                                    + " " + startZeit)))
                {
                    // The day list is chosen before isWork is set; timer1 then ticks with isWork
                    // already true.
                    LadeTageliste();
                    isWork = true;
                    SendMessage(HWND_BROADCAST, WM_SYSCOMMAND, SC_MONITORPOWER, MONITOR_ON);
                    LogFiles("Monitor on");
                }
            }
            else
            {
                if (GlobalZeitErreicht(DateTime.Parse(datetime.ToString("d")
                    + " " + endZeit)))
                {
                    // Resetting isStartForm lets the next working period catch up again, and the
                    // form is closed before oldEventName is cleared so it can still be found.
                    timer1.Enabled = false;
                    isStartForm = false;
                    isWork = false;
                    SchliesseFenster();
                    oldEventName = "";
                    SendMessage(HWND_BROADCAST, WM_SYSCOMMAND, SC_MONITORPOWER, MONITOR_OFF);
                    LogFiles("Monitor off");
                }
            }
        }
        /// <summary>
        /// a start or end time of the day is reached
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        private bool GlobalZeitErreicht(DateTime dateTime)
        {
            // While idle it returns true for any moment from begin up to end, provided begin
            // precedes end; with 08:00 and 18:00, noon gives true and 19:00 gives false, and a
            // begin after end never starts work.
            DateTime datetime = DateTime.Now;
            if (!isWork)
            {
               return (dateTime < DateTime.Parse(datetime.ToString("d")
                    + " " + endZeit)
                    && DateTime.Parse(datetime.ToString("d")
                    + " " + endZeit) > datetime && 
                    datetime >= dateTime);
            }
            // While working only the one-minute window after the end time counts, which the
            // six-second timer2 hits about ten times.
            return (DateTime.Now >= dateTime) &&
                (DateTime.Now <= dateTime.AddMinutes(1));
        }
        private void timer3_Tick(object sender, System.EventArgs e)
        {
            // Every 500 seconds the schedule, global times and today's list are refreshed, so
            // edits and a change of day are picked up; timer1 is enabled even when idle but acts
            // only while isWork is true.
            LadeXML();
            LadeGlobaleZeiten();
            LadeTageliste();
        }
        /// <summary>
        /// Diese Methode schreibt die vom Programm erzeugten Aktionen in die Datei
        /// stat\logs\Monat-Jahr_glob_log.xml, die über stat\log_glob_Monat-Jahr.xml eingebunden wird.
        /// </summary>
        /// <param name="infos">Text des Eintrags</param>
        private void LogFiles(String infos)
        {
            DateTime date = DateTime.Now;            
            String rootPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "stat");
            String relPath = Path.Combine("stat", "logs");
            relPath = Path.Combine(System.Windows.Forms.Application.StartupPath, relPath);
            
            // An index file per month is created once; it holds no entries itself but pulls in the
            // fragment file through an external entity.
            rootPath = Path.Combine(rootPath, "log_glob_" + date.ToString("MM-yyyy") + ".xml");
            
            relPath = Path.Combine(relPath, date.ToString("MM-yyyy") + "_glob_log.xml");
            

            if (!File.Exists(rootPath))
            {
                XmlTextWriter writer = null;
                writer = new XmlTextWriter(rootPath, null);
                // Schreiben der XML-Deklaration
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                // The entity path is relative to the index file in stat, pointing at the same
                // month's fragment in stat\logs.
                writer.WriteDocType("Logs", null, null, "<!ELEMENT Logs (Log)*>\n<!ELEMENT Log (#PCDATA) >\n<!ENTITY LogList SYSTEM \"logs/" + date.ToString("MM-yyyy") + "_glob_log.xml\">\n<!ATTLIST Log\n Date CDATA #IMPLIED\nTime CDATA #IMPLIED\nEvent CDATA #IMPLIED >");
                writer.WriteStartElement("Logs");
                writer.WriteEntityRef("LogList");
                writer.WriteEndElement();
                writer.Flush();
                writer.Close();
            }
            // Each call appends one Log element to the fragment, which has no root element of its
            // own and is read as whole XML only through the index file.
            FileStream fs = new FileStream(relPath,FileMode.Append);
            XmlTextWriter relWriter = new XmlTextWriter(fs, null);
            relWriter.Formatting = Formatting.Indented;
            relWriter.WriteStartElement("Log");
            // Date and time use the current culture's short date and long time formats.
            relWriter.WriteAttributeString("Date", date.ToString("d"));
            relWriter.WriteAttributeString("Time", date.ToString("T"));
            relWriter.WriteAttributeString("Event", infos);
            relWriter.WriteEndElement();
            relWriter.Close();
        }
        /// <summary>
        /// Diese Methode schreibt die Aktionen der Playliste in die Datei
        /// stat\logs\Monat-Jahr_playliste_log.xml, die über stat\log_playliste_Monat-Jahr.xml eingebunden wird.
        /// </summary>
        /// <param name="infos">Text des Eintrags</param>
        private void PlayFiles(String infos)
        {
            // Same two-file scheme as LogFiles, for playlist loads: a monthly index in stat and an
            // appended fragment in stat\logs.
            DateTime date = DateTime.Now;
            String rootPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "stat");
            String relPath = Path.Combine("stat", "logs");
            relPath = Path.Combine(System.Windows.Forms.Application.StartupPath, relPath);
            rootPath = Path.Combine(rootPath, "log_playliste_" + date.ToString("MM-yyyy") + ".xml");
            relPath = Path.Combine(relPath, date.ToString("MM-yyyy") + "_playliste_log.xml");

            if (!File.Exists(rootPath))
            {
                XmlTextWriter writer = null;
                writer = new XmlTextWriter(rootPath, null);
                // Schreiben der XML-Deklaration
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteDocType("Logs", null, null, "<!ELEMENT Logs (Log)*>\n<!ELEMENT Log (#PCDATA) >\n<!ENTITY LogList SYSTEM \"logs/" + date.ToString("MM-yyyy") + "_playliste_log.xml\">\n<!ATTLIST Log\n Date CDATA #IMPLIED\nTime CDATA #IMPLIED\nEvent CDATA #IMPLIED >");
                writer.WriteStartElement("Logs");
                writer.WriteEntityRef("LogList");
                writer.WriteEndElement();
                writer.Flush();
                writer.Close();
            }
            FileStream fs = new FileStream(relPath, FileMode.Append);
            XmlTextWriter relWriter = new XmlTextWriter(fs, null);
            relWriter.Formatting = Formatting.Indented;
            relWriter.WriteStartElement("Log");
            relWriter.WriteAttributeString("Date", date.ToString("d"));
            relWriter.WriteAttributeString("Time", date.ToString("T"));
            relWriter.WriteAttributeString("Event", infos);
            relWriter.WriteEndElement();
            relWriter.Close();
        }
        /// <summary>
        /// dient der Aufzeichnung von Fehlern
        /// </summary>
        /// <param name="infos"></param>
        private void ErrorFiles(String infos)
        {
            // Same two-file scheme as LogFiles, with Error elements and the fragment kept in
            // stat\errors.
            DateTime date = DateTime.Now;
            String rootPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "stat");
            String relPath = Path.Combine("stat", "errors");
            relPath = Path.Combine(System.Windows.Forms.Application.StartupPath, relPath);
            rootPath = Path.Combine(rootPath, "errors_glob_" + date.ToString("MM-yyyy") + ".xml");
            relPath = Path.Combine(relPath, date.ToString("MM-yyyy") + "_glob_errors.xml");

            if (!File.Exists(rootPath))
            {
                XmlTextWriter writer = null;
                writer = new XmlTextWriter(rootPath, null);
                // Schreiben der XML-Deklaration
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteDocType("Errors", null, null, "<!ELEMENT Errors (Error)*>\n<!ELEMENT Error (#PCDATA) >\n<!ENTITY ErrorList SYSTEM \"errors/" + date.ToString("MM-yyyy") + "_glob_errors.xml\">\n<!ATTLIST Error\n Date CDATA #IMPLIED\nTime CDATA #IMPLIED\nEvent CDATA #IMPLIED >");
                writer.WriteStartElement("Errors");
                writer.WriteEntityRef("ErrorList");
                writer.WriteEndElement();
                writer.Flush();
                writer.Close();
            }
            FileStream fs = new FileStream(relPath, FileMode.Append);
            XmlTextWriter relWriter = new XmlTextWriter(fs, null);
            relWriter.Formatting = Formatting.Indented;
            relWriter.WriteStartElement("Error");
            relWriter.WriteAttributeString("Date", date.ToString("d"));
            relWriter.WriteAttributeString("Time", date.ToString("T"));
            relWriter.WriteAttributeString("Event", infos);
            relWriter.WriteEndElement();
            relWriter.Close();
        }
        private void startPlayer_Load(object sender, System.EventArgs e)
        {
            // Without location.xml the form is maximized; with it, the first Location element
            // supplies position and size.
            if (File.Exists(Path.Combine(Application.StartupPath, "location.xml")))
            {
                int posX = 0;
                int posY = 0;
                int width = 0;
                int height = 0;
                XmlDocument loadLocation = new XmlDocument();
                loadLocation.XmlResolver = null;
                try
                {
                    loadLocation.Load(Path.Combine(Application.StartupPath, "location.xml"));
                    XmlNode rootnode = loadLocation.DocumentElement;
                    XmlNode selectNode = rootnode.SelectSingleNode("//Location");
                    posX = int.Parse(selectNode.Attributes["posX"].Value);
                    posY = int.Parse(selectNode.Attributes["posY"].Value);
                    width = int.Parse(selectNode.Attributes["width"].Value);
                    height = int.Parse(selectNode.Attributes["height"].Value);
                    // A width or height of zero means the file asks for the maximized full-screen
                    // layout instead of fixed bounds.
                    if (height == 0 || width == 0)
                    {
                        WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        Location = new System.Drawing.Point(posX, posY);
                        Size = new System.Drawing.Size(width, height);
                    }
                }
                catch (Exception ex)
                {
                    // A missing node, attribute or non-integer value falls back to maximized and
                    // shows the error text.
                    this.WindowState = FormWindowState.Maximized;
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                WindowState = FormWindowState.Maximized;
            }
        }
        /// <summary>
        /// dient der aufzeichnung der Loggingaktvitäten.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // The entry is written after the base class disposes, because LogFiles needs only the
            // startup path and file access, not the form.
            LogFiles("Close Player");
           
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 6000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 500000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // startPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "startPlayer";
            this.Text = "startPlayer";
            this.Load += new System.EventHandler(this.startPlayer_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
