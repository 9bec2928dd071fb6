/*
 * Runs the player and startPlayer forms against files written under the start-up folder: layouts
 * in layouts, groups as .grp files, projects in projects, media in pool, and logs read back from
 * stat. Layout writes the editor's XML format, Objekt builds one Control node's attributes, and
 * Spiele shows a player whose Text names the file to play. Tests read a log before acting and
 * compare only what was added, so lines from earlier runs don't count. Private timers are
 * shortened through Editor.Feld so reloads and schedules happen within the waits, and forms are
 * disposed in finally so a failing test leaves nothing playing. Schedule tests build project files
 * with Projekt, Taeglich and Einmal and find played layouts by window caption with Offen.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ValbeRa;
using Timer = System.Windows.Forms.Timer;
using Xunit;

// Plays layouts, groups and projects written in the editor's format through player and startPlayer.
public class PlayerTests
{
    /// <summary>
    /// Joins the start-up path with any folders and the file name.
    /// </summary>
    static string Pfad(params string[] teile) => Path.Combine(new[] { Application.StartupPath }.Concat(teile).ToArray());

    static string Pool(string datei) => Pfad("pool", datei);

    /// <summary>
    /// A 20x20 image filled with one colour, so the tests can tell which picture is shown by a
    /// single pixel.
    /// </summary>
    static void Bild(string datei, Color farbe)
    {
        using (var b = new Bitmap(20, 20))
        {
            using (var g = Graphics.FromImage(b)) g.Clear(farbe);
            b.Save(Pool(datei));
        }
    }

    // A layout as DesignMaker writes it: MaxX, MaxY, the Form node, then one Control per object.
    static void Layout(string name, params string[] objekte)
    {
        File.WriteAllText(Pfad("layouts", name), "<?xml version=\"1.0\" encoding=\"utf-8\"?><Controls><MaxX value=\"800\" /><MaxY value=\"600\" /><Control type=\"Form\" BackColor=\"Black\" />"
            + string.Concat(objekte.Select(o => "<Control " + o + " />")) + "</Controls>");
    }

    /// <summary>
    /// Every object is 100x60 at Top 10; only Left varies, so objects can be told apart by their
    /// bounds.
    /// </summary>
    static string Objekt(string typ, int left, string rest) => "type=\"" + typ + "\" Left=\"" + left + "\" Top=\"10\" Width=\"100\" Height=\"60\" " + rest;

    /// <summary>
    /// A TV object whose Code marks which layout is on screen.
    /// </summary>
    static string Tv(string code) => Objekt("TV.TV, TV", 0, "Art=\"t\" Code=\"" + code + "\"");

    static string Log(string ordner, string endung)
    {
        // Logs whose ending starts with _player are named by day as ddMMyyyy, the others by month
        // as MM-yyyy, both in the invariant culture.
        string f = Pfad("stat", ordner, DateTime.Now.ToString(endung.StartsWith("_player") ? "ddMMyyyy" : "MM-yyyy", CultureInfo.InvariantCulture) + endung);
        // A missing log reads as empty, so Substring by an earlier length still works on a first
        // run.
        return File.Exists(f) ? File.ReadAllText(f) : "";
    }

    static player Spiele(string text)
    {
        // Text selects the file to play, and the player is returned only once it is visible.
        var p = new player { Text = text };
        p.Show();
        Assert.True(Ui.Warte(() => p.Visible));
        return p;
    }

    /// <summary>
    /// The first direct child of the given type, or null when there is none.
    /// </summary>
    static T Objekt<T>(Form f) where T : Control => f.Controls.OfType<T>().FirstOrDefault();

    [Fact]
    public void SpieltLayoutMitJederObjektartUndSchliesstMitEscape()
    {
        Editor.Leere();
        Bild("a.jpg", Color.Red);
        Bild("b.png", Color.Blue);
        File.WriteAllText(Pool("a.rtf"), @"{\rtf1\ansi Hallo {\b RTF}\par}");
        File.WriteAllText(Pool("v.avi"), "x");
        File.WriteAllText(Pool("d.pdf"), "%PDF");
        File.WriteAllText(Pool("f.html"), "<html>Flash</html>");
        // dynamic.var supplies the value of the Temp variable shown by DynText.
        File.WriteAllText(Pool("dynamic.var"), "<variables><variable name=\"Temp\" text=\"21 C\" /></variables>");
        // location.xml sets the player's window bounds, checked as 5,6,1200,300 and deleted in
        // finally.
        File.WriteAllText(Pfad("location.xml"), "<Settings><Location posX=\"5\" posY=\"6\" width=\"1200\" height=\"300\" /></Settings>");
        // One object of each type, 13 in all, 100 apart from Left 0 to 1200; MultiBrowser mixes an
        // image, a video, a local URL and a PDF.
        Layout("t.lot",
            Objekt("MultiPicture.MultiPicture, MultiPicture", 0, "Filename=\"|StartupPath|\\a.jpg+1;|StartupPath|\\b.png+1\" Stretch=\"true\" LoopTime=\"10\" LoadFileName=\"true\""),
            Objekt("DSPlayer.DSplayer, DSPlayer", 100, "Filename=\"|StartupPath|\\v.avi\" Nosound=\"true\" LoadFileName=\"true\""),
            Objekt("System.Windows.Forms.WebBrowser", 200, "Navigate=\"|StartupPath|\\f.html\" isURI=\"False\""),
            Objekt("MultiBrowser.MultiBrowser, MultiBrowser", 300, "Filename=\"|StartupPath|\\a.jpg+1;|StartupPath|\\v.avi+1;http://127.0.0.1:9/+1;|StartupPath|\\d.pdf+1\" LoopTime=\"10\" LoadFileName=\"true\""),
            Objekt("TextAnimator.TextAnimation, TextAnimator", 400, "Filename=\"Ticker\" Font=\"Arial, 12pt\" ForeColor=\"White\" BackColor=\"255;0;0;128\" LoopTime=\"20\" LongDelay=\"100\" Typewriter=\"false\" RssActivate=\"false\" RssRefresh=\"30\" GraphicsText=\"false\" LoadFileName=\"true\""),
            Objekt("RTFBlock.RTFBlock, RTFBlock", 500, "Filename=\"|StartupPath|\\a.rtf+5\" BackColor=\"200;255;255;200\" LoopTime=\"10\" LoadFileName=\"true\""),
            Objekt("Serial.Serial, Serial", 600, "Signal1=\"01,02\" Signal2=\"03\" Delayed=\"0\" StarteCom=\"true\""),
            Objekt("TextDateTime.TextDateTime, TextDateTime", 700, "Filename=\"&amp;[Time]\" Font=\"Arial, 12pt\" ForeColor=\"White\" BackColor=\"255;0;0;0\" Culture=\"de-DE\" Dateformat=\"d\" Timeformat=\"HH:mm\" Align=\"Left\""),
            Objekt("TV.TV, TV", 800, "Art=\"t\" Code=\"522000:1:2:3\""),
            Objekt("DynText.DynText, DynText", 900, "Variablename=\"Temp\" Filename=\"-\" Poolfolder=\"|StartupPath|\" Font=\"Arial, 12pt\" ForeColor=\"White\" BackColor=\"255;0;0;90\" Align=\"Left\""),
            Objekt("ScrollTextLib.LaufText, ScrollTextLib", 1000, "Filename=\"Alt\" LoadFileName=\"true\" StartAnimation=\"true\""),
            Objekt("TextEff.TextEffekte, TextEff", 1100, "Filename=\"Alt\" LoadFileName=\"true\""),
            Objekt("AxWMPLib.AxWindowsMediaPlayer, AxInterop.WMPLib", 1200, "URL=\"|StartupPath|\\v.avi\" Loop=\"true\""));
        // Error log before playing; it must be unchanged later, so no object logged an error.
        string fehler = Log("errors", "_playererror.log");
        // A control's message box (e.g. an image path that does not open) would block the player: note and close it.
        var meldungen = new Editor.Meldungen();
        player p = Spiele("t.lot");
        try
        {
            Assert.Empty(meldungen.Texte);
            Assert.Equal(new Rectangle(5, 6, 1200, 300), p.Bounds);
            Assert.Equal(FormBorderStyle.None, p.FormBorderStyle);
            Assert.Equal(13, p.Controls.Count);
            Assert.Equal(new Rectangle(800, 10, 100, 60), Objekt<TV.TV>(p).Bounds);
            Assert.Equal("522000:1:2:3", Objekt<TV.TV>(p).Code);
            var mp = Objekt<MultiPicture.MultiPicture>(p);
            Assert.Equal(Pool("a.jpg") + "+1;" + Pool("b.png") + "+1", mp.Filename);
            // Waiting for b.png's Blue shows the picture list moves on from a.jpg.
            Assert.True(Ui.Warte(() => ((Bitmap)mp.Image).GetPixel(1, 1).ToArgb() == Color.Blue.ToArgb()));
            Assert.Equal(Pool("v.avi"), Objekt<DSPlayer.DSplayer>(p).Text);
            var mb = Objekt<MultiBrowser.MultiBrowser>(p);
            var arten = new System.Collections.Generic.HashSet<string>();
            // MultiBrowser shows a different child control per kind of entry; the set gathers the
            // types seen over time until picture box, media player and browser have all appeared,
            // and is listed on failure.
            Assert.True(Ui.Warte(() => { foreach (Control c in mb.Controls) arten.Add(c.GetType().Name); return arten.IsSupersetOf(new[] { "PictureBox", "AxWindowsMediaPlayer", "WebBrowser" }); }), string.Join(",", arten));
            Assert.Contains("Hallo RTF", Objekt<RTFBlock.RTFBlock>(p).Controls[0].Text);
            Label ticker = Objekt<TextAnimator.TextAnimation>(p).Controls.OfType<Label>().Single();
            string t0 = ticker.Text;
            // The ticker's text must change, so the animation runs.
            Assert.True(Ui.Warte(() => ticker.Text != t0));
            Assert.Matches(@"^\d\d:\d\d$", Objekt<TextDateTime.TextDateTime>(p).Text);
            Assert.Equal("21 C", Objekt<DynText.DynText>(p).Text);
            Assert.True(Objekt<AxWMPLib.AxWindowsMediaPlayer>(p).settings.getMode("loop"));
            Assert.Equal(fehler, Log("errors", "_playererror.log"));
            Assert.Contains("t.lot loaded", Log("logs", "_playerlog.log"));
            // The demo window stays hidden outside demo mode.
            Assert.False(Editor.Feld<Form>(p, "frmdemofenster").Visible);
            // Escape closes the player.
            Editor.Rufe(p, "OnKeyDown", new KeyEventArgs(Keys.Escape));
            Assert.True(Ui.Warte(() => !p.Visible));
        }
        finally
        {
            meldungen.Dispose();
            p.Dispose();
            File.Delete(Pfad("location.xml"));
        }
    }

    [Fact]
    public void ObjektMitFehlerWirdGeloggtDieAnderenErscheinen()
    {
        Editor.Leere();
        Bild("bg.jpg", Color.Green);
        // Nix.Nix names no loadable type and fehlt.jpg does not exist; both must be logged while
        // TV and DSplayer still appear.
        Layout("f.lot",
            Tv("VideoIn"),
            Objekt("Nix.Nix, Nix", 100, ""),
            Objekt("MultiPicture.MultiPicture, MultiPicture", 200, "Filename=\"|StartupPath|\\fehlt.jpg\" Stretch=\"false\" LoopTime=\"10\" LoadFileName=\"true\""),
            Objekt("DSPlayer.DSplayer, DSPlayer", 300, "Filename=\"|StartupPath|\\v.avi\" LoadFileName=\"true\""));
        // Adds a stretched background image to the Form node.
        File.WriteAllText(Pfad("layouts", "f.lot"), File.ReadAllText(Pfad("layouts", "f.lot")).Replace("BackColor=\"Black\"", "BackColor=\"Black\" BackgroundImage=\"|StartupPath|\\bg.jpg\" BackgroundImageLayout=\"Stretch\""));
        string fehler = Log("errors", "_playererror.log");
        player p = Spiele("f.lot");
        try
        {
            Assert.NotNull(Objekt<TV.TV>(p));
            Assert.NotNull(Objekt<DSPlayer.DSplayer>(p));
            Assert.NotNull(p.BackgroundImage);
            // Only the lines added by this run.
            string neu = Log("errors", "_playererror.log").Substring(fehler.Length);
            Assert.Contains("Nix.Nix", neu);
            Assert.Contains("fehlt.jpg", neu);
        }
        finally
        {
            p.Dispose();
        }
    }

    [Fact]
    public void SpieltGruppeReihumMitSchwarzDazwischen()
    {
        Editor.Leere();
        Layout("a.lot", Tv("A"));
        Layout("b.lot", Tv("B"));
        // Each entry names a layout without its .lot ending and how long it is shown.
        File.WriteAllText(Pfad("layouts", "g.grp"), "<Controls><Control Layout=\"a\" LoopTime=\"1\" /><Control Layout=\"b\" LoopTime=\"1\" /></Controls>");
        var p = new player { Text = "g.grp" };
        var gesehen = new StringBuilder();
        // A '|' is recorded whenever the player turns visible while a black form is visible, i.e.
        // the change between layouts went through black.
        p.VisibleChanged += (s, e) => { if (p.Visible && Application.OpenForms.OfType<black>().Any(b => b.Visible)) gesehen.Append('|'); };
        // The player's bounds last seen in each layout, by the sequence so far.
        var grenzen = new System.Collections.Generic.Dictionary<string, Rectangle>();
        p.Show();
        try
        {
            Assert.True(Ui.Warte(() =>
            {
                string code = Objekt<TV.TV>(p) == null ? "" : Objekt<TV.TV>(p).Code;
                // Codes are appended only when they change, so gesehen reads like A|B|A|B and
                // bounds are keyed by the sequence seen so far.
                if (!gesehen.ToString().EndsWith(code)) gesehen.Append(code);
                if (p.Visible && code != "") grenzen[gesehen.ToString()] = p.Bounds;
                return gesehen.ToString().StartsWith("A|B|A|B");
            }, 8000), gesehen.ToString());
            // The player's bounds in the second and third layouts match those of the first.
            Assert.Equal(new[] { grenzen["A"], grenzen["A"] }, new[] { grenzen["A|B"], grenzen["A|B|A"] });
            // Switching replaces the controls, so only the current TV remains.
            Assert.Single(p.Controls);
            Assert.DoesNotContain(Application.OpenForms.OfType<black>(), b => b.Visible);
        }
        finally
        {
            p.Dispose();
        }
    }

    [Fact]
    public void GruppeUeberstehtFehlerhaftesNeuLadenUndFehlendeDatei()
    {
        Editor.Leere();
        foreach (string n in new[] { "a", "b", "c" })
        {
            Bild(n + ".png", Color.Red);
            Layout(n + ".lot", Tv(n.ToUpper()));
            // Each of the three layouts gets its own background image.
            File.WriteAllText(Pfad("layouts", n + ".lot"), File.ReadAllText(Pfad("layouts", n + ".lot")).Replace("BackColor=\"Black\"", "BackColor=\"Black\" BackgroundImage=\"|StartupPath|\\" + n + ".png\""));
        }
        string grp = Pfad("layouts", "g.grp");
        File.WriteAllText(grp, "<Controls><Control Layout=\"a\" LoopTime=\"1\" /><Control Layout=\"b\" LoopTime=\"1\" /><Control Layout=\"c\" LoopTime=\"1\" /></Controls>");
        string fehler = Log("errors", "_playererror.log");
        player p = Spiele("g.grp");
        Func<string> code = () => Objekt<TV.TV>(p) == null ? "" : Objekt<TV.TV>(p).Code;
        try
        {
            // Shortening timer1 makes the player notice changes to the group file sooner.
            Editor.Feld<Timer>(p, "timer1").Interval = 100;
            Image hintergrundA = p.BackgroundImage;
            Assert.True(Ui.Warte(() => code() == "C"));
            // The background of a layout shown before is let go.
            Assert.Throws<ArgumentException>(() => hintergrundA.Width);
            // A broken first entry keeps the group as it was.
            File.WriteAllText(grp, "<Controls><Control Layout=\"c\" /></Controls>");
            // The broken group is logged, and the player keeps cycling through the three layouts
            // it had.
            Assert.True(Ui.Warte(() => Log("errors", "_playererror.log") != fehler));
            Assert.True(Ui.Warte(() => code() == "B"));
            Assert.True(Ui.Warte(() => code() == "A"));
            // A missing group file is logged, and the player goes on.
            File.Delete(grp);
            string vorher = Log("errors", "_playererror.log");
            Assert.True(Ui.Warte(() => Log("errors", "_playererror.log") != vorher));
            Assert.True(Ui.Warte(() => code() == "B"));
        }
        finally
        {
            p.Dispose();
        }
    }

    [Fact]
    public void LaedtGeaendertesLayoutNeu()
    {
        Editor.Leere();
        Layout("r.lot", Tv("alt"));
        player p = Spiele("r.lot");
        try
        {
            Editor.Feld<Timer>(p, "timer1").Interval = 100;
            // Rewrites r.lot with a new code and a second object; the shortened timer1 notices the
            // change.
            Layout("r.lot", Tv("neu"), Objekt("DSPlayer.DSplayer, DSPlayer", 100, "Filename=\"x\" LoadFileName=\"true\""));
            Assert.True(Ui.Warte(() => Objekt<DSPlayer.DSplayer>(p) != null));
            // The old controls are replaced, not added to.
            Assert.Equal(2, p.Controls.Count);
            Assert.Equal("neu", Objekt<TV.TV>(p).Code);
            Assert.Contains("The layout has changed", Log("logs", "_playerlog.log"));
        }
        finally
        {
            p.Dispose();
        }
    }

    static string Projekt(string begin, string end, params string[] events)
    {
        string datei = Pfad("projects", "p.projekt");
        // Writes the project with its begin and end times and one Event per entry.
        File.WriteAllText(datei, "<Projekt begin=\"" + begin + "\" end=\"" + end + "\" ua=\"1\">" + string.Concat(events.Select(e => "<Event " + e + " />")) + "</Projekt>");
        return datei;
    }

    static string Taeglich(string start, string name, bool heute)
    {
        // DayOfWeek counts from Sunday, so this array starts with so to index today's two-letter
        // key.
        string tag = new[] { "so", "mo", "di", "mi", "do", "fr", "sa" }[(int)DateTime.Now.DayOfWeek];
        // The weekday attributes are written Monday first; with heute only today's key is true,
        // without it every day but today is true.
        return "art=\"daily\" day=\"2020-1-1\" start=\"" + start + "\" name=\"" + name + "\" " + string.Concat(new[] { "mo", "di", "mi", "do", "fr", "sa", "so" }.Select(t => t + "=\"" + (heute == (t == tag) ? "true" : "false") + "\" "));
    }

    /// <summary>
    /// The date is written as yyyy-M-d in the invariant culture, whatever the thread's culture.
    /// </summary>
    static string Einmal(DateTime tag, string start, string name) => "art=\"once\" day=\"" + tag.ToString("yyyy-M-d", CultureInfo.InvariantCulture) + "\" start=\"" + start + "\" name=\"" + name + "\"";

    /// <summary>
    /// A visible open form by caption; a played layout shows its file name there.
    /// </summary>
    static Form Offen(string text) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == text && f.Visible);

    [Fact]
    public void StartPlayerSpieltProjektNachZeitplan()
    {
        Editor.Leere();
        Layout("a.lot", Tv("A"));
        Directory.CreateDirectory(Pfad("layouts", "Filiale"));
        Layout(Path.Combine("Filiale", "b.lot"), Tv("B"));
        // After second 45 the test sleeps into the next minute, e.g. at second 50 for 11 s, so
        // jetzt stays the current minute throughout.
        if (DateTime.Now.Second > 45) Thread.Sleep((61 - DateTime.Now.Second) * 1000);
        string jetzt = DateTime.Now.ToString("H:mm");
        string vorher = Log("logs", "_glob_log.xml");
        var sp = new startPlayer(Projekt("0:00", "23:59", Taeglich("0:00", "a.lot", true)), Application.StartupPath);
        Timer neuLaden = Editor.Feld<Timer>(sp, "timer3");
        // The schedule is rewritten while timer3 rests, so it never reads a half-written file.
        Action<string, string[]> plan = (ende, events) => { neuLaden.Enabled = false; Projekt("0:00", ende, events); neuLaden.Enabled = true; };
        try
        {
            // All three timers run at 100 ms, so scheduling, switching and reloading happen within
            // the waits.
            foreach (string t in new[] { "timer1", "timer2", "timer3" }) Editor.Feld<Timer>(sp, t).Interval = 100;
            sp.Show();
            Assert.True(Ui.Warte(() => Offen("a.lot") != null));
            Assert.Equal("A", Objekt<TV.TV>(Offen("a.lot")).Code);
            // A second daily event starting now makes b.lot, from a subfolder, the one to show,
            // replacing a.lot.
            plan("23:59", new[] { Taeglich("0:00", "a.lot", true), Taeglich(jetzt, "Filiale\\b.lot", true) });
            Assert.True(Ui.Warte(() => Offen("Filiale\\b.lot") != null));
            Assert.Equal("B", Objekt<TV.TV>(Offen("Filiale\\b.lot")).Code);
            Assert.Null(Offen("a.lot"));
            // Ending the project at the current minute ends playback.
            plan(jetzt, new[] { Taeglich(jetzt, "Filiale\\b.lot", true) });
            Assert.True(Ui.Warte(() => Offen("Filiale\\b.lot") == null));
            string log = Log("logs", "_glob_log.xml").Substring(vorher.Length);
            foreach (string s in new[] { "Monitor on", "Open a.lot", "Close a.lot", "Open Filiale\\b.lot", "Close Filiale\\b.lot", "Monitor off" })
                Assert.Contains("Event=\"" + s + "\"", log);
            Assert.Contains("Load playlist", Log("logs", "_playliste_log.xml"));
            Assert.True(File.Exists(Pfad("stat", "log_glob_" + DateTime.Now.ToString("MM-yyyy", CultureInfo.InvariantCulture) + ".xml")));
        }
        finally
        {
            sp.Dispose();
        }
    }

    [Fact]
    public void StartPlayerSpieltGruppeUndSchliesstJedesSchwarz()
    {
        Editor.Leere();
        Layout("a.lot", Tv("A"));
        Layout("b.lot", Tv("B"));
        File.WriteAllText(Pfad("layouts", "g.grp"), "<Controls><Control Layout=\"a\" LoopTime=\"1\" /><Control Layout=\"b\" LoopTime=\"1\" /></Controls>");
        using (var sp = new startPlayer(Projekt("0:00", "23:59", Taeglich("0:00", "g.grp", true)), Application.StartupPath))
        {
            foreach (string t in new[] { "timer1", "timer2", "timer3" }) Editor.Feld<Timer>(sp, t).Interval = 100;
            string gesehen = "";
            // -1 stays if the handler never ran.
            int schwarz = -1;
            // The editor's Start Player shows startPlayer modally.
            Editor.Bei<startPlayer>(s =>
            {
                // Waits while the modal startPlayer runs, collecting the group window's codes as
                // in the player test but without separators.
                Ui.Warte(() =>
                {
                    Form g = Offen("g.grp");
                    string code = g == null || Objekt<TV.TV>(g) == null ? "" : Objekt<TV.TV>(g).Code;
                    if (!gesehen.EndsWith(code)) gesehen += code;
                    return gesehen.StartsWith("ABA");
                }, 8000);
                // Application.OpenForms lists open forms, so 0 means every black form shown
                // between layouts was closed, not merely hidden.
                schwarz = Application.OpenForms.OfType<black>().Count();
                s.Close();
            });
            sp.ShowDialog();
            Assert.StartsWith("ABA", gesehen);
            Assert.Equal(0, schwarz);
        }
    }

    [Fact]
    public void StartPlayerNimmtEinmaligeVorTaeglichenUndNurDieTageDesPlans()
    {
        Editor.Leere();
        CultureInfo kultur = Thread.CurrentThread.CurrentCulture;
        // Under ar-SA the project's dates and times must still be read as written.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("ar-SA");
        // heute.lot runs today, nie.lot every day but today, and morgen.lot once tomorrow, so only
        // heute.lot may be listed.
        string datei = Projekt("0:00", "23:59", Taeglich("6:00", "heute.lot", true), Taeglich("7:00", "nie.lot", false), Einmal(DateTime.Now.AddDays(1), "8:00", "morgen.lot"));
        var sp = new startPlayer(datei, Application.StartupPath);
        try
        {
            Func<string> liste = () => string.Join(",", Editor.Feld<System.Xml.XmlNodeList>(sp, "list").Cast<System.Xml.XmlNode>().Select(n => n.Attributes["name"].Value));
            // timer2_Tick is called directly, without showing the form, to fill list and set
            // isWork.
            Editor.Rufe(sp, "timer2_Tick", null, EventArgs.Empty);
            Assert.True(Editor.Feld<bool>(sp, "isWork"));
            Assert.Equal("heute.lot", liste());
            // A once event for today is preferred over the daily one, and yesterday's is ignored;
            // timer3_Tick reloads the file.
            Projekt("0:00", "23:59", Taeglich("6:00", "heute.lot", true), Einmal(DateTime.Now, "9:00", "einmal.lot"), Einmal(DateTime.Now.AddDays(-1), "8:00", "gestern.lot"));
            Editor.Rufe(sp, "timer3_Tick", null, EventArgs.Empty);
            Assert.Equal("einmal.lot", liste());
            // A schedule that cannot be read keeps the one read before.
            File.WriteAllText(datei, "<Projekt begin=");
            Editor.Rufe(sp, "timer3_Tick", null, EventArgs.Empty);
            Assert.Equal("einmal.lot", liste());
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = kultur;
            sp.Dispose();
        }
    }

    [Fact]
    public void DynTextZeigtDenWertVonTalraVia()
    {
        Editor.Leere();
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        // Port 0 makes the system assign a free port, which is released again for the server to
        // bind.
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        File.WriteAllText(Pfad("prop.xml"), "<prop><Pool Folder=\"" + Application.StartupPath + "\" /><TcpServer TcpPort=\"" + port + "\" /></prop>");
        // The server runs under mono from the start-up folder, reading prop.xml for the pool and
        // port.
        Process talra = Process.Start(new ProcessStartInfo("mono", "TalraVia.exe") { WorkingDirectory = Application.StartupPath, UseShellExecute = false });
        // A refused connection while the server starts is retried for up to 30 s; each message
        // goes over its own connection.
        Action<string> sende = msg => Assert.True(Ui.Warte(() => { try { using (var c = new TcpClient("127.0.0.1", port)) c.GetStream().Write(Encoding.UTF8.GetBytes(msg), 0, Encoding.UTF8.GetByteCount(msg)); return true; } catch (SocketException) { return false; } }, 30000));
        player p = null;
        try
        {
            sende("Temp 21 C");
            // The first value makes the server write dynamic.var into the pool.
            Assert.True(Ui.Warte(() => File.Exists(Pool("dynamic.var"))));
            Layout("d.lot", Objekt("DynText.DynText, DynText", 0, "Variablename=\"Temp\" Filename=\"-\" Poolfolder=\"|StartupPath|\" Align=\"Left\""));
            p = Spiele("d.lot");
            DynText.DynText d = Objekt<DynText.DynText>(p);
            Assert.True(Ui.Warte(() => d.Text == "21 C"));
            sende("Temp 22.5 C");
            // A new value reaches the running DynText without reloading the layout.
            Assert.True(Ui.Warte(() => d.Text == "22.5 C"), d.Text);
        }
        finally
        {
            p?.Dispose();
            talra.Kill();
            File.Delete(Pfad("prop.xml"));
        }
    }

    [Fact]
    public void DemoFensterNurImDemo()
    {
        Editor.Leere();
        // An empty layout.
        Layout("x.lot");
        Editor.Pruefe();
        var p = new player { Text = "x.lot" };
        Form demo = Editor.Feld<Form>(p, "frmdemofenster");
        Timer umschalten = Editor.Feld<Timer>(p, "timerDemoFenster");
        // A short interval makes the demo window hide and reappear within the waits.
        umschalten.Interval = 100;
        bool anfangs = false, wieder = false;
        Color farbe = Color.Empty;
        try
        {
            // The editor plays a layout modally; once shown again, the demo window stands above it.
            Editor.Bei(f => f == demo || f == p, f =>
            {
                // The switch timer must already run when the player is shown.
                anfangs = umschalten.Enabled;
                // The demo window must hide and then show again.
                wieder = Ui.Warte(() => !demo.Visible) && Ui.Warte(() => demo.Visible);
                // Stopping the timer keeps the window shown, and the wait lets it paint before the
                // screen is read.
                umschalten.Enabled = false;
                Ui.Warte(() => false, 500);
                using (var b = new Bitmap(1, 1))
                {
                    // Reads one screen pixel inside the demo window; white means it stands above
                    // the player.
                    using (var g = Graphics.FromImage(b)) g.CopyFromScreen(demo.Left + 5, demo.Top + 5, 0, 0, new Size(1, 1));
                    farbe = b.GetPixel(0, 0);
                }
                p.Close();
            });
            p.ShowDialog();
            Assert.True(anfangs);
            Assert.True(wieder);
            Assert.Equal(Color.White.ToArgb(), farbe.ToArgb());
            p.Dispose();
            // Disposing the player disposes its demo window too.
            Assert.True(demo.IsDisposed);
        }
        finally
        {
            // ProgrammArt is static, so it is set back to null for the tests that follow.
            MainForm.ProgrammArt = null;
            p.Dispose();
        }
    }
}
