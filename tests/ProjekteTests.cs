/*
 * Drives the editor's project workflow end to end through MainForm's own buttons and handlers.
 * Each test builds a fresh form over known layout files, then works the modal dialogs it expects.
 * For every dialog it registers a handler with Editor.Bei, or an answer with Editor.Antworte,
 * before the click that opens it. It then checks three things: the in-memory m_Appointments list,
 * the projektDoc XML, and the .projekt files written under the projects folder. All helpers share
 * the startup folder and the one settings object, so Neu resets the settings before each test and
 * tests that change them restore them in finally.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ValbeRa;
using Xunit;

// Projects, calendar events, settings and exit, driven through MainForm's own handlers.
public class ProjekteTests
{
    /// <summary>
    /// Root for the layouts, projects and device folders and for prop.xml, exactly as the editor
    /// reads and writes them.
    /// </summary>
    static string Start => Application.StartupPath;
    /// <summary>
    /// The settings class is looked up by name in the editor's assembly, and Default is static,
    /// hence GetValue(null); the same object serves every test.
    /// </summary>
    static ApplicationSettingsBase Einst => (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("ValbeRa.Properties.Settings").GetProperty("Default").GetValue(null);

    // Layouts A, B (also in folder Sub) and group G; a fresh editor with default settings.
    static MainForm Neu()
    {
        Editor.Leere();
        // Resetting before the form is built means calendar hours, days shown and serial options
        // start at their defaults, so one test's settings cannot leak into the next.
        Einst.Reset();
        // A minimal 800 by 600 layout holding one Form control; the same text is written for A, B
        // and Sub\C.
        string lot = "<Controls><MaxX value=\"800\" /><MaxY value=\"600\" /><Control type=\"Form\" BackColor=\"255;0;0;0\" /></Controls>";
        Directory.CreateDirectory(Path.Combine(Start, "layouts", "Sub"));
        // C lies in the Sub folder, so it only shows up in the list after layoutFolder is set to
        // Sub and the list is reloaded.
        foreach (string n in new[] { "A.lot", "B.lot", Path.Combine("Sub", "C.lot") }) File.WriteAllText(Path.Combine(Start, "layouts", n), lot);
        // G is a group whose single entry refers to layout A.
        File.WriteAllText(Path.Combine(Start, "layouts", "G.grp"), "<Group><Control Layout=\"A\" /></Group>");
        return Editor.Starte();
    }

    static void Waehle(MainForm f, string name)
    {
        // Every item is visited, so the matching one becomes selected and all others are
        // deselected; a name that matches nothing, such as "", leaves the list with no selection.
        foreach (ListViewItem i in Editor.Feld<ListView>(f, "listViewLayouts").Items) i.Selected = i.Text == name;
        // Lets the selection-change handlers run before the next click reads the selection.
        Application.DoEvents();
    }

    static T F<T>(object o, string n) => Editor.Feld<T>(o, n);


    // Opens NewEvent by knopf, sets daily (or once) at h:m, clicks OK.
    static void Termin(MainForm f, string knopf, bool taeglich, int h, int m, Action<NewEvent> mehr = null)
    {
        // The handler is registered first because the button opens NewEvent modally; radioButton1
        // means daily and radioButton2 once, numericUpDown1 holds the hour and numericUpDown2 the
        // minute.
        Editor.Bei<NewEvent>(d =>
        {
            F<RadioButton>(d, taeglich ? "radioButton1" : "radioButton2").Checked = true;
            F<NumericUpDown>(d, "numericUpDown1").Value = h;
            F<NumericUpDown>(d, "numericUpDown2").Value = m;
            // Callers get a hook after the time is set and before kryptonButton3 confirms, used to
            // change the layout or to register a handler for a further dialog.
            mehr?.Invoke(d);
            Editor.Klick(d, "kryptonButton3");
        });
        Editor.Klick(f, knopf);
    }

    static void SpeichereAls(MainForm f, string knopf, string name)
    {
        // The save command opens saveFixDialog, so the name and the OK click are queued before the
        // button is pressed.
        Editor.Bei<saveFixDialog>(d => { F<Control>(d, "txtName").Text = name; Editor.Klick(d, "btnOK"); });
        Editor.Klick(f, knopf);
    }

    static XmlDocument Datei(string name)
    {
        var doc = new XmlDocument();
        // A project named X lives in projects\X.projekt below the startup folder.
        doc.Load(Path.Combine(Start, "projects", name + ".projekt"));
        return doc;
    }

    /// <summary>
    /// Each appointment becomes "H:mm title"; Distinct folds the repeats of one event and the
    /// string sort puts "10:00" before "8:00", which is why expected arrays list ten o'clock first.
    /// </summary>
    static string[] Termine(MainForm f) =>
        F<System.Collections.Generic.List<Calendar.Appointment>>(f, "m_Appointments").Select(a => a.StartDate.ToString("H:mm") + " " + a.Title).Distinct().OrderBy(s => s).ToArray();

    [Fact]
    public void ProjectWithDailyOnceAndGroupEventsIsSavedAndReopened()
    {
        MainForm f = Neu();
        // Starts an empty project before any events are added.
        Editor.Klick(f, "kryptonRibbonGroupButtonProjectNew");
        Waehle(f, "A");
        // A daily 8:00 event for A, entered from the layout list's context menu.
        Termin(f, "tsmLayoutInsert", true, 8, 0);
        Waehle(f, "G");
        // A once-only 9:30 event for the group, entered through the ribbon button.
        Termin(f, "kryptonRibbonGroupButtonInsertLayout", false, 9, 30);
        // Pointing layoutFolder at Sub and reloading lists C, and its event title then carries the
        // folder, "Sub\C.lot".
        Editor.Setze(f, "layoutFolder", "Sub");
        Editor.Rufe(f, "LadeLayoutListe");
        Waehle(f, "C");
        Termin(f, "newEventToolStripMenuItem", true, 10, 0);
        string[] alle = { "10:00 Sub\\C.lot", "8:00 A.lot", "9:30 G.grp" };
        Assert.Equal(alle, Termine(f));
        // Fifteen appointment entries stand behind only three distinct time and title pairs, so
        // events are expanded into several calendar entries that Termine folds together.
        Assert.Equal(15, F<System.Collections.Generic.List<Calendar.Appointment>>(f, "m_Appointments").Count);
        SpeichereAls(f, "kryptonRibbonGroupButtonSave", "Woche");
        Editor.Klick(f, "kryptonRibbonGroupButtonExit");
        // Exit disposes the form after the project was saved.
        Assert.True(f.IsDisposed);
        XmlElement root = Datei("Woche").DocumentElement;
        // The root keeps the calendar's default range, begin 6:00 and end 22:00.
        Assert.Equal(new[] { "6:00", "22:00" }, new[] { root.GetAttribute("begin"), root.GetAttribute("end") });
        // Event nodes keep insertion order: A daily, G once, C daily.
        Assert.Equal(new[] { "daily", "once", "daily" }, root.SelectNodes("Event/@art").Cast<XmlNode>().Select(a => a.Value));
        // The once event stores today's date as yyyy-M-d, so a date such as the fifth of March is
        // written without leading zeros.
        Assert.Equal(DateTime.Today.ToString("yyyy-M-d"), root.SelectSingleNode("Event[@art='once']/@day").Value);
        f = Editor.Starte();
        try
        {
            // A freshly started form shows no appointments until a project is loaded.
            Assert.Empty(Termine(f));
            F<ListView>(f, "listViewProject").Items.Cast<ListViewItem>().Single(i => i.Text == "Woche").Selected = true;
            // Opening the project goes through the list's double-click handler, which must rebuild
            // the same three events.
            Rufe(f, "listViewProject_DoubleClick");
            Assert.Equal(alle, Termine(f));
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void ExitAsksAboutUnsavedChangesCancelStaysYesSaves()
    {
        MainForm f = MitZweiTerminen();
        try
        {
            // Cancel on the unsaved-changes question must leave the form open.
            Editor.Antworte(DialogResult.Cancel);
            Editor.Klick(f, "QATExitButton");
            Assert.True(f.Visible);
            // Yes makes exit save first; the project has no name yet, so the save dialog asks for
            // one, and the form is disposed after saving.
            Editor.Antworte(DialogResult.Yes);
            SpeichereAls(f, "buttonSpecAppExit", "Ende");
            Assert.True(f.IsDisposed);
            Assert.Equal(2, Datei("Ende").DocumentElement.SelectNodes("Event").Count);
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void StartPlayerSavesFirstThenRunsTheSavedProject()
    {
        MainForm f = MitZweiTerminen();
        try
        {
            string datei = null;
            // Yes answers the prompt that appears before the player starts; the save dialog then
            // names the project Lauf.
            Editor.Antworte(DialogResult.Yes);
            // The player window is closed at once; only the project path it received is kept.
            Editor.Bei<startPlayer>(p => { datei = F<string>(p, "startPathName"); p.Close(); });
            SpeichereAls(f, "kryptonRibbonGroupButtonStartPlayer", "Lauf");
            Assert.Equal(Path.Combine(Start, "projects", "Lauf.projekt"), datei);
            // Saving on the way to the player clears the change flag.
            Assert.False(F<bool>(f, "isChangedStatus"));
        }
        finally { f.Dispose(); }
    }

    /// <summary>
    /// Calls a handler by name with the form as sender and empty event args, as a real event would.
    /// </summary>
    static void Rufe(MainForm f, string handler) => Editor.Rufe(f, handler, f, EventArgs.Empty);

    // Selects the appointment starting at h:m on today's column as a mouse click does.
    static void Markiere(MainForm f, string titel)
    {
        var dv = F<Calendar.DayView>(f, "dayView1");
        Calendar.Appointment a = F<System.Collections.Generic.List<Calendar.Appointment>>(f, "m_Appointments").First(x => x.Title == titel && x.StartDate.Date == DateTime.Today);
        // A fixed half-hour height of 18 pixels gives the day view a predictable grid; DoEvents
        // lets it lay out again before hit testing.
        dv.HalfHourHeight = 18;
        Application.DoEvents();
        // Scans the view on a 20 by 3 pixel grid until GetAppointmentAt returns the wanted
        // appointment.
        for (int y = 21; y < dv.Height; y += 3)
            for (int x = 55; x < dv.Width; x += 20)
                if (dv.GetAppointmentAt(x, y) == a)
                {
                    var e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                    // OnMouseDown is protected, so it is invoked by reflection so that the view
                    // selects the appointment as a real click would.
                    typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dv, new object[] { e });
                    return;
                }
        // Reached only when no point on the grid hits the appointment.
        throw new Exception("not shown: " + titel);
    }

    static MainForm MitZweiTerminen()
    {
        // Leaves an unsaved project with A daily at 8:00 and B once at 9:00, both added through
        // the ribbon's New Event button.
        MainForm f = Neu();
        Waehle(f, "A");
        Termin(f, "kryptonRibbonGroupButtonNewEvent", true, 8, 0);
        Waehle(f, "B");
        Termin(f, "kryptonRibbonGroupButtonNewEvent", false, 9, 0);
        return f;
    }

    [Fact]
    public void EditedEventReplacesItsNodeWithNewTimeAndLayout()
    {
        MainForm f = MitZweiTerminen();
        try
        {
            Markiere(f, "A.lot");
            // The edit dialog changes the selected A event to daily 10:15 and switches its layout
            // to B through comboBox1's text.
            Termin(f, "kryptonRibbonGroupButtonEditEvent", true, 10, 15, d => F<ComboBox>(d, "comboBox1").Text = "B");
            // The old 8:00 A entry is gone, so the edit replaced the event instead of adding one.
            Assert.Equal(new[] { "10:15 B.lot", "9:00 B.lot" }, Termine(f));
            Assert.True(F<bool>(f, "isChangedStatus"));
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void DeletedEventLeavesTheProject()
    {
        MainForm f = MitZweiTerminen();
        try
        {
            Markiere(f, "B.lot");
            Editor.Klick(f, "kryptonRibbonGroupButtonDeleteEvent");
            Assert.Equal(new[] { "8:00 A.lot" }, Termine(f));
            // The event is also removed from projektDoc, not only from the calendar.
            Assert.Single(F<XmlDocument>(f, "projektDoc").DocumentElement.SelectNodes("Event"));
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void SaveAsWritesACopyUnderTheNewNameAndKeepsTheOld()
    {
        MainForm f = MitZweiTerminen();
        try
        {
            SpeichereAls(f, "kryptonRibbonGroupButtonSave", "Eins");
            // Save As writes Zwei with the same XML as Eins and switches the open project to the
            // new name, while Eins stays on disk and in the list.
            SpeichereAls(f, "kryptonRibbonGroupButtonProjectSaveAs", "Zwei");
            Assert.Equal(2, Datei("Zwei").DocumentElement.SelectNodes("Event").Count);
            Assert.Equal(Datei("Eins").OuterXml, Datei("Zwei").OuterXml);
            Assert.Equal("Zwei", F<string>(f, "projektName"));
            Assert.Equal(new[] { "Eins", "Zwei" }, F<ListView>(f, "listViewProject").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s));
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void DeletingTheOpenProjectRemovesItsFileAndStartsAnEmptyOne()
    {
        MainForm f = MitZweiTerminen();
        try
        {
            SpeichereAls(f, "kryptonRibbonGroupButtonSave", "Weg");
            // Yes confirms deleting the open project; afterwards the name is empty and the
            // calendar is cleared.
            Editor.Antworte(DialogResult.Yes);
            Editor.Klick(f, "kryptonRibbonGroupButtonProjectDelete");
            Assert.False(File.Exists(Path.Combine(Start, "projects", "Weg.projekt")));
            Assert.Empty(F<ListView>(f, "listViewProject").Items);
            Assert.Equal("", F<string>(f, "projektName"));
            Assert.Empty(Termine(f));
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void SettingsChangeCalendarEventHoursPropAndResolutionFiles()
    {
        // resolution.xml is read first so finally can write it back; prop.xml is deleted so its
        // content comes only from this test.
        string res = Path.Combine(Start, "device", "resolution.xml"), alt = File.ReadAllText(res);
        File.Delete(Path.Combine(Start, "prop.xml"));
        MainForm f = Neu();
        try
        {
            Editor.Bei<NewGlobals>(d =>
            {
                // numericUpDown1 sets the days shown to 3, numericUpDown2 and numericUpDown4 set
                // working hours 8 to 18, as the day view check below expects.
                F<NumericUpDown>(d, "numericUpDown1").Value = 3;
                F<NumericUpDown>(d, "numericUpDown2").Value = 8;
                F<NumericUpDown>(d, "numericUpDown4").Value = 18;
                F<ComboBox>(d, "cmbBaudSelect").SelectedItem = "9600";
                // A box left without a value (e.g. a stored value not in its list) keeps what is stored.
                F<ComboBox>(d, "cmbDataSelect").SelectedIndex = -1;
                // The resolutions dialog opens from btnResAdd on kryptonPage4, so that page is
                // selected and laid out before the click.
                Editor.Bei<resolutions>(r =>
                {
                    F<Control>(r, "txtDescr").Text = "Stele";
                    F<NumericUpDown>(r, "numWidth").Value = 1080;
                    F<NumericUpDown>(r, "numHeight").Value = 1920;
                    Editor.Klick(r, "btnOK");
                });
                var nav = F<ComponentFactory.Krypton.Navigator.KryptonNavigator>(d, "kryptonNavigator1");
                nav.SelectedIndex = nav.Pages.IndexOf(F<ComponentFactory.Krypton.Navigator.KryptonPage>(d, "kryptonPage4"));
                Application.DoEvents();
                Editor.Klick(d, "btnResAdd");
                // kryptonButton1 confirms the settings dialog, which then writes resolution.xml
                // and prop.xml.
                Editor.Klick(d, "kryptonButton1");
            });
            Editor.Klick(f, "kryptonRibbonGroupButtonProporties");
            var dv = F<Calendar.DayView>(f, "dayView1");
            Assert.Equal(new[] { 3, 8, 18 }, new[] { dv.DaysToShow, dv.WorkingHourStart, dv.WorkingHourEnd });
            Assert.Contains("descr=\"Stele\" MaxX=\"1080\" MaxY=\"1920\"", File.ReadAllText(res));
            // DataBits is still 8 although its box was left empty, so the stored value was kept.
            Assert.Contains("BaudRate=\"9600\" DataBits=\"8\"", File.ReadAllText(Path.Combine(Start, "prop.xml")));
            decimal[] stunden = null;
            Editor.Bei<NewEvent>(d =>
            {
                var h = F<NumericUpDown>(d, "numericUpDown1");
                stunden = new[] { h.Minimum, h.Maximum };
                d.Close();
            });
            Editor.Klick(f, "kryptonRibbonGroupButtonNewEvent");
            // NewEvent limits its hour box to the working hours just set, 8 to 18.
            Assert.Equal(new decimal[] { 8, 18 }, stunden);
        }
        finally
        {
            f.Dispose();
            // Restores the device file and the settings so later tests see the originals.
            File.WriteAllText(res, alt);
            Einst.Reset();
        }
    }

    [Fact]
    public void NewEventWithoutFolderNamesLayoutsRelativeToTheLayoutsFolder()
    {
        // Called only for its side effects: layout files on disk and settings reset.
        Neu().Dispose();
        var doc = new XmlDocument();
        doc.LoadXml("<Projekt begin=\"6:00\" end=\"22:00\" />");
        // With Rootfolder set to the layouts folder itself, the chosen layout B is named relative
        // to it, without a folder prefix.
        using (var d = new NewEvent { XmlDoc = doc, Rootfolder = Path.Combine(Start, "layouts"), Oart = ObjectArt.Layout, SelectedLayout = "B" })
        {
            Editor.Bei<NewEvent>(x => Editor.Klick(x, "kryptonButton3"));
            Assert.Equal(DialogResult.OK, d.ShowDialog());
        }
        Assert.Equal("B.lot", doc.DocumentElement.SelectSingleNode("Event/@name").Value);
    }

    [Fact]
    public void EmptyAndClashingEventsAreRefusedByNewEvent()
    {
        MainForm f = MitZweiTerminen();
        try
        {
            // A one-slot array receives the text of the next message box.
            string[] text = new string[1];
            Editor.Antworte(DialogResult.OK, text);
            // A daily 8:00 event clashes with A's, so OK is refused with a message; a second
            // NewEvent handler that clicks kryptonButton4 is registered inside the first.
            Termin(f, "kryptonRibbonGroupButtonNewEvent", true, 8, 0, d => Editor.Bei<NewEvent>(x => Editor.Klick(x, "kryptonButton4")));
            Assert.Contains("Several events", text[0]);
            File.Delete(Path.Combine(Start, "layouts", "A.lot"));
            File.Delete(Path.Combine(Start, "layouts", "B.lot"));
            // With both layout files gone and no list selection, the dialog has no layout to
            // offer.
            Waehle(f, "");
            Editor.Antworte(DialogResult.OK, text);
            Termin(f, "kryptonRibbonGroupButtonNewEvent", true, 12, 0, d => Editor.Bei<NewEvent>(x => Editor.Klick(x, "kryptonButton4")));
            Assert.Contains("No Layout", text[0]);
            // Neither refused attempt added a node to projektDoc.
            Assert.Equal(2, F<XmlDocument>(f, "projektDoc").DocumentElement.SelectNodes("Event").Count);
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void NewProjectAsksFirstAndNoDiscardsTheUnsavedEvents()
    {
        MainForm f = MitZweiTerminen();
        try
        {
            SpeichereAls(f, "kryptonRibbonGroupButtonSave", "Alt");
            Markiere(f, "B.lot");
            Editor.Klick(f, "kryptonRibbonGroupButtonDeleteEvent");
            // No on the unsaved-changes question discards the deletion, so the saved file still
            // holds both events.
            Editor.Antworte(DialogResult.No);
            Editor.Klick(f, "kryptonContextMenuNewProject");
            Assert.Equal("", F<string>(f, "projektName"));
            Assert.Empty(Termine(f));
            Assert.Equal(2, Datei("Alt").DocumentElement.SelectNodes("Event").Count);
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void PaneButtonCollapsesTheLayoutsToTheirHeaderAndRestoresTheSize()
    {
        MainForm f = Neu();
        try
        {
            var teiler = F<SplitContainer>(f, "kryptonSplitContainer2");
            var gruppe = F<ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup>(f, "kHeaderGroupLayout");
            int vorher = teiler.SplitterDistance;
            Editor.Klick(f, "buttonSpecHeaderGroup1");
            // Collapsed, the splitter leaves exactly the header, the group's height minus its
            // panel's height.
            Assert.Equal(gruppe.Height - gruppe.Panel.Height, teiler.SplitterDistance);
            Editor.Klick(f, "buttonSpecHeaderGroup1");
            // A second click restores the distance measured before.
            Assert.Equal(vorher, teiler.SplitterDistance);
        }
        finally { f.Dispose(); }
    }
}

// The auto-save of open slide archives (AutoSaveLogic).
public class AutoSaveTests
{
    [Fact]
    public void SavesAfterItsTimeAndOnlyWhenTheOpenDocumentDiffers()
    {
        var einst = (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("ValbeRa.Properties.Settings").GetProperty("Default").GetValue(null);
        // Builds a slide folder with head.xml and one picture, zipped into show.lsf; an auto-save
        // would appear next to it as show.asave.
        string dir = Ui.TempDir(), ordner = Path.Combine(dir, "slides"), lsf = Path.Combine(dir, "show.lsf"), asave = Path.Combine(dir, "show.asave");
        Directory.CreateDirectory(ordner);
        File.WriteAllText(Path.Combine(ordner, "head.xml"), "<head />");
        Ui.Png(ordner, "a.png", System.Drawing.Color.Red);
        System.IO.Compression.ZipFile.CreateFromDirectory(ordner, lsf);
        // The static SlideFolder is saved so finally can restore it.
        string slides = AutoSaveLogic.SlideFolder;
        AutoSaveLogic.SlideFolder = ordner;
        // Auto-save is enabled with a 10 minute interval.
        einst["bAutoSaveTime"] = true;
        einst["fAutoSaveTime"] = 10;
        MainForm.HeadFullFileName = lsf;
        try
        {
            // The last save is put 11 minutes back, beyond the 10 minute interval, so SetTime
            // reports the time as over.
            MainForm.lastASave = DateTime.Now.AddMinutes(-11);
            AutoSaveLogic.SetTime();
            Assert.True(AutoSaveLogic.Times_Over);
            AutoSaveLogic.DecompressFile(lsf, out CSlideHead[] kopf, out CSlide offen, out var bilder);
            // The slides just unpacked from the archive match the archive, so no .asave file is
            // written.
            AutoSaveLogic.DoAutoSave(new System.Collections.Generic.List<CSlide> { offen });
            Assert.False(File.Exists(asave));
            // After the pass SetTime no longer reports the time as over, even though nothing was
            // written.
            AutoSaveLogic.SetTime();
            Assert.False(AutoSaveLogic.Times_Over);
            // A changed picture is a change of the document.
            offen.haImg["a.png"] = new System.Drawing.Bitmap(8, 8);
            // With the picture replaced, the same call now writes the .asave file.
            AutoSaveLogic.DoAutoSave(new System.Collections.Generic.List<CSlide> { offen });
            Assert.True(File.Exists(asave));
        }
        finally
        {
            // Restores every static and setting the test changed and removes its temporary folder.
            AutoSaveLogic.SlideFolder = slides;
            MainForm.HeadFullFileName = null;
            MainForm.asaveData.Clear();
            einst.Reload();
            Directory.Delete(dir, true);
        }
    }
}
