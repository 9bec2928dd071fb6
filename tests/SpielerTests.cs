/*
 * Covers a project's external players and the three ways the editor ships a project: FTP upload,
 * web-service upload and copy to an external folder. Projekt writes a fixed project of two
 * layouts, a group and the pool pictures they name, and Oeffne loads it and selects the first
 * player. Servers run as python3 processes on a free loopback port; each test waits until that
 * port accepts connections and kills the process in finally. Results are checked by comparing
 * every source file byte for byte with its copy at the destination, and by reading message text
 * captured through Editor.Antworte.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ValbeRa;
using Xunit;

// External players of a project and the transfers of the project: FTP, web service, external folder.
public class SpielerTests
{
    /// <summary>
    /// Every file the project depends on: both pictures named by the layouts, both layouts and the
    /// group; paths use '/' and Gleich splits them on it.
    /// </summary>
    static readonly string[] Quellen = { "pool/a.jpg", "pool/b.png", "layouts/Eins.lot", "layouts/Zwei.lot", "layouts/Gruppe.grp" };

    static string Start(params string[] teile)
    {
        // Joins the given parts below the startup folder.
        return Path.Combine(new[] { Application.StartupPath }.Concat(teile).ToArray());
    }

    // projects\Shop.projekt: layout Eins, group Gruppe (layout Zwei) and the pool pictures they name.
    static void Projekt(string player)
    {
        Editor.Leere();
        // a.jpg gets 70000 bytes of varying content, so a byte comparison notices any partial or
        // shifted copy.
        File.WriteAllBytes(Start("pool", "a.jpg"), Enumerable.Range(0, 70000).Select(i => (byte)i).ToArray());
        File.WriteAllText(Start("pool", "b.png"), "png");
        // Eins names a.jpg through the |StartupPath| token, and Zwei's MultiPicture names both
        // b.png and a.jpg, so both pictures belong to the project.
        File.WriteAllText(Start("layouts", "Eins.lot"), "<Controls><Control type=\"Form\" BackColor=\"255;0;0;0\" BackgroundImage=\"|StartupPath|\\a.jpg\" /></Controls>");
        File.WriteAllText(Start("layouts", "Zwei.lot"), "<Controls><Control type=\"MultiPicture.MultiPicture, MultiPicture\" Filename=\"|StartupPath|\\b.png+10;|StartupPath|\\a.jpg+5\" /></Controls>");
        File.WriteAllText(Start("layouts", "Gruppe.grp"), "<Controls><Control Layout=\"Zwei\" LoopTime=\"10\" /></Controls>");
        // Two once-only events, the layout and the group; the player element passed in is appended
        // last, and "" gives a project with no players.
        File.WriteAllText(Start("projects", "Shop.projekt"), "<Projekt begin=\"6:00\" end=\"22:00\"><Event art=\"once\" day=\"2000-1-1\" start=\"8:00\" name=\"Eins.lot\" />" +
            "<Event art=\"once\" day=\"2000-1-1\" start=\"9:00\" name=\"Gruppe.grp\" />" + player + "</Projekt>");
    }

    static MainForm Oeffne()
    {
        MainForm f = Editor.Starte();
        Editor.Rufe(f, "LadeProjekt", "Shop");
        ListView players = Editor.Feld<ListView>(f, "listViewPlayers");
        // Selects the first player when there is one, because the transfer commands work on the
        // selected player.
        if (players.Items.Count > 0) players.Items[0].Selected = true;
        Application.DoEvents();
        return f;
    }

    static int FreierPort()
    {
        // Port 0 lets the system choose a free port; the listener is stopped at once so the server
        // can bind that port.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    // Starts a python3 server (Debian's, which has pyftpdlib) and waits until its port answers.
    static Process Server(string args, int port)
    {
        // Uses /usr/bin/python3 when present, otherwise python3 from the path; stderr is read
        // asynchronously and discarded so the child's output pipe keeps draining.
        var p = Process.Start(new ProcessStartInfo(File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3", args) { UseShellExecute = false, RedirectStandardError = true });
        p.ErrorDataReceived += (s, e) => { };
        p.BeginErrorReadLine();
        // Ready once a TCP connect to the port succeeds; on timeout the process is killed before
        // the assertion fails, so no server is left running.
        bool bereit = Ui.Warte(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
        if (!bereit) Stoppe(p);
        Assert.True(bereit);
        return p;
    }

    static void Stoppe(Process p)
    {
        p.Kill();
        p.WaitForExit();
    }

    static void Gleich(string quelle, string ziel)
    {
        Assert.Equal(File.ReadAllBytes(Start(quelle.Split('/'))), File.ReadAllBytes(ziel));
    }

    static void Spieler(string art, string name, string ip, string pw)
    {
        // Fills the player dialog and confirms it; the user name is always "u".
        Editor.Bei<NewPlayer>(d =>
        {
            Editor.Feld<ComboBox>(d, "cbArt").SelectedItem = art;
            Editor.Feld<TextBox>(d, "txtName").Text = name;
            Editor.Feld<TextBox>(d, "txtIp").Text = ip;
            Editor.Feld<TextBox>(d, "txtUser").Text = "u";
            Editor.Feld<TextBox>(d, "txtPw").Text = pw;
            Editor.Klick(d, "btnOK");
        });
    }

    [Fact]
    public void PlayersAreAddedEditedAndDeletedAndTransfersWantTheProjectSaved()
    {
        Projekt("");
        MainForm f = Oeffne();
        try
        {
            ListView players = Editor.Feld<ListView>(f, "listViewPlayers");
            Spieler("ftp", "Kasse", "127.0.0.1:2121", "p");
            // Each new player is added through the context menu after its handler is queued.
            Editor.Klick(f, "newPlayerToolStripMenuItem");
            Spieler("webservice", "Lager", "localhost", "q");
            Editor.Klick(f, "newPlayerToolStripMenuItem");
            // Cancel adds no player, so only Kasse and Lager are listed.
            Editor.Bei<NewPlayer>(d => Editor.Klick(d, "btnCancel"));
            Editor.Klick(f, "newPlayerToolStripMenuItem");
            Assert.Equal(new[] { "Kasse", "Lager" }, players.Items.Cast<ListViewItem>().Select(i => i.Text));
            players.Items[0].Selected = true;
            Spieler("ftp", "Kasse 2", "127.0.0.1:2122", "p2");
            // Editing replaces the first player's values with Kasse 2, port 2122 and password p2.
            Editor.Klick(f, "editPlayerToolStripMenuItem");
            players.Items.Cast<ListViewItem>().First(i => i.Text == "Lager").Selected = true;
            Editor.Klick(f, "deletePlayerToolStripMenuItem");
            // After the edit and the deletion of Lager, a single Player node holds the edited
            // values.
            Assert.Equal("<Player art=\"ftp\" name=\"Kasse 2\" ip=\"127.0.0.1:2122\" user=\"u\" pw=\"p2\" />",
                string.Concat(Editor.Feld<System.Xml.XmlDocument>(f, "projektDoc").DocumentElement.SelectNodes("Player").Cast<System.Xml.XmlNode>().Select(n => n.OuterXml)));
            Assert.Equal("Kasse 2", players.Items.Cast<ListViewItem>().Single().Text);
            Assert.True(Editor.Feld<bool>(f, "isChangedStatus"));
            players.Items[0].Selected = true;
            string[] text = new string[1];
            Editor.Antworte(DialogResult.OK, text);
            // The project has unsaved changes, so the transfer is refused with a message to save
            // first.
            Editor.Klick(f, "transferProjectToolStripMenuItem");
            Assert.Contains("save the project first", text[0]);
        }
        finally
        {
            f.Dispose();
        }
    }

    [Fact]
    public void FtpTransferSendsLayoutsGroupPoolPicturesAndProject()
    {
        int port = FreierPort();
        string ziel = Ui.TempDir();
        Projekt("<Player art=\"ftp\" name=\"Kasse\" ip=\"127.0.0.1:" + port + "\" user=\"u\" pw=\"p\" />");
        Process ftp = Server("-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d " + ziel + " -u u -P p", port);
        MainForm f = Oeffne();
        try
        {
            string[] text = new string[1];
            Editor.Antworte(DialogResult.OK, text);
            Editor.Klick(f, "transferProjectToolStripMenuItem");
            Assert.Contains("The transfer was completed.", text[0]);
            // The project file too must arrive at the same relative path as its source.
            foreach (string q in Quellen.Concat(new[] { "projects/Shop.projekt" })) Gleich(q, Path.Combine(ziel, q));
        }
        finally
        {
            f.Dispose();
            Stoppe(ftp);
        }
    }

    [Fact]
    public void FtpWithWrongPasswordOrStoppedServerShowsTheError()
    {
        int port = FreierPort();
        string ziel = Ui.TempDir();
        // The project's password differs from the server's p, so login fails.
        Projekt("<Player art=\"ftp\" name=\"Kasse\" ip=\"127.0.0.1:" + port + "\" user=\"u\" pw=\"falsch\" />");
        Process ftp = Server("-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d " + ziel + " -u u -P p", port);
        MainForm f = Oeffne();
        try
        {
            string[] text = new string[1];
            Editor.Antworte(DialogResult.OK, text);
            Editor.Klick(f, "transferProjectToolStripMenuItem");
            Assert.Contains("FTP transfer to Kasse failed: ", text[0]);
            // A failed login creates nothing in the target folder.
            Assert.Empty(Directory.GetFileSystemEntries(ziel));
            // With the server stopped, a second attempt fails with the same message prefix.
            Stoppe(ftp);
            text[0] = null;
            Editor.Antworte(DialogResult.OK, text);
            Editor.Klick(f, "transferProjectToolStripMenuItem");
            Assert.Contains("FTP transfer to Kasse failed: ", text[0]);
        }
        finally
        {
            f.Dispose();
            // Only kills the server when the test did not already stop it.
            if (!ftp.HasExited) Stoppe(ftp);
        }
    }

    // Runs the web service dialog the editor opens: selects the player and clicks Transfer as often as asked.
    static string[] Webdienst(MainForm f, int mal, string[] meldung = null)
    {
        string[] status = null;
        Editor.Bei<webdienst>(w =>
        {
            Editor.Feld<ListView>(w, "listViewPlayer").Items[0].Selected = true;
            Label label1 = Editor.Feld<Label>(w, "label1");
            // Clicks Transfer the requested number of times; after each click it waits until the
            // button is enabled again and stops early if it never is.
            for (int i = 0; i < mal; i++)
            {
                // The message answer is queued again before every click, since each click may show
                // its own message.
                if (meldung != null) Editor.Antworte(DialogResult.OK, meldung);
                Editor.Klick(w, "btnTransfer");
                if (!Ui.Warte(() => Editor.Feld<Control>(w, "btnTransfer").Enabled)) break;
            }
            // Returns the status lines with label1's text appended as the last entry.
            status = Editor.Feld<ListBox>(w, "lbxStatus").Items.Cast<object>().Select(o => o.ToString()).Concat(new[] { label1.Text }).ToArray();
            w.Close();
        });
        Editor.Klick(f, "webserviceTransferProjectToolStripMenuItem");
        return status;
    }

    static System.Configuration.ApplicationSettingsBase Einstellungen
    {
        get { return (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("ValbeRa.Properties.Settings").GetProperty("Default").GetValue(null); }
    }

    // Starts the stand-in web service with login u/p and points the editor's settings at it.
    static Process Webservice(int port, string ziel, string pw)
    {
        var settings = Einstellungen;
        // Points the editor at the local service URL and sets the credentials it will send.
        settings["ServiceUrl"] = "http://127.0.0.1:" + port + "/wbd.asmx";
        settings["WebUser"] = "u";
        settings["WebPassword"] = pw;
        // The script sits four folders above the startup folder; it takes host, port, target
        // folder and the login u/p it accepts, so pw decides whether the editor can log in.
        return Server(Path.GetFullPath(Start("..", "..", "..", "..", "stubs", "webservice", "wbd.py")) + " 127.0.0.1 " + port + " " + ziel + " u p", port);
    }

    [Fact]
    public void WebServiceTransferStoresTheFilesAndSkipsThemTheSecondTime()
    {
        int port = FreierPort();
        string ziel = Ui.TempDir();
        Projekt("<Player art=\"webservice\" name=\"Kasse\" ip=\"127.0.0.1\" user=\"u\" pw=\"p\" /><Player art=\"ftp\" name=\"Lager\" ip=\"127.0.0.1\" user=\"u\" pw=\"p\" />");
        Process dienst = Webservice(port, ziel, "p");
        MainForm f = Oeffne();
        try
        {
            // Two runs: the first stores the files, the second must find them already present.
            string[] status = Webdienst(f, 2);
            foreach (string q in Quellen) Gleich(q, Path.Combine(ziel, q));
            // The project is stored under the player's name, players\Kasse.projekt.
            Gleich("projects/Shop.projekt", Path.Combine(ziel, "players", "Kasse.projekt"));
            // On the second run both a pool picture and the group are reported as already
            // available instead of being sent again.
            Assert.Contains(status, s => s.StartsWith("pool\\a.jpg: File already available!"));
            Assert.Contains(status, s => s.StartsWith("layouts\\Gruppe.grp: File already available!"));
            Assert.Contains("players\\Kasse.projekt ok", status);
        }
        finally
        {
            f.Dispose();
            Stoppe(dienst);
            Einstellungen.Reload();
        }
    }

    [Fact]
    public void CancelledWebServiceTransferSendsNoFurtherFiles()
    {
        int port = FreierPort();
        string ziel = Ui.TempDir();
        Projekt("<Player art=\"webservice\" name=\"Kasse\" ip=\"127.0.0.1\" user=\"u\" pw=\"p\" />");
        Process dienst = Webservice(port, ziel, "p");
        MainForm f = Oeffne();
        try
        {
            string ende = null;
            Editor.Bei<webdienst>(w =>
            {
                Editor.Feld<ListView>(w, "listViewPlayer").Items[0].Selected = true;
                Editor.Klick(w, "btnTransfer");
                // Abort is clicked right after Transfer starts, and the test waits until the run
                // has ended.
                Editor.Klick(w, "btnAbbruch");
                Ui.Warte(() => Editor.Feld<Control>(w, "btnTransfer").Enabled);
                ende = Editor.Feld<Label>(w, "label1").Text;
                w.Close();
            });
            Editor.Klick(f, "webserviceTransferProjectToolStripMenuItem");
            Assert.Equal("The transfer was abborted.", ende);
            // At most one file may arrive before the abort takes effect.
            Assert.True(Directory.GetFiles(ziel, "*", SearchOption.AllDirectories).Length <= 1);
        }
        finally
        {
            f.Dispose();
            Stoppe(dienst);
            Einstellungen.Reload();
        }
    }

    [Fact]
    public void WebServiceWithWrongPasswordShowsNoConnection()
    {
        int port = FreierPort();
        string ziel = Ui.TempDir();
        Projekt("<Player art=\"webservice\" name=\"Kasse\" ip=\"127.0.0.1\" user=\"u\" pw=\"p\" />");
        // The editor sends falsch while the service accepts only p.
        Process dienst = Webservice(port, ziel, "falsch");
        MainForm f = Oeffne();
        try
        {
            string[] text = new string[1];
            string[] status = Webdienst(f, 1, text);
            Assert.Contains("No connection to the WebService!", text[0]);
            // The refused login leaves the target folder empty.
            Assert.Empty(Directory.GetFileSystemEntries(ziel));
            // Nothing was sent, and nothing says it was.
            Assert.Equal("", status.Last());
        }
        finally
        {
            f.Dispose();
            Stoppe(dienst);
            Einstellungen.Reload();
        }
    }

    [Fact]
    public void ExportCopiesTheProjectIntoTheChosenFolder()
    {
        string ziel = Ui.TempDir();
        Projekt("");
        MainForm f = Oeffne();
        try
        {
            Action exportiere = () =>
            {
                // The folder browser is preset, so confirming the following dialog picks the
                // temporary folder.
                Editor.Feld<FolderBrowserDialog>(f, "dlgExternalFolder").SelectedPath = ziel;
                // The confirmation dialog is matched by its type name and closed through its OK
                // button.
                Editor.Bei(d => d.GetType().Name == "DialogForm", d => d.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick());
                Editor.Bei<ExternalDirectory>(d =>
                {
                    Editor.Klick(d, "btnOK");
                    // Waits until the status label reports the copy as finished before closing the
                    // dialog.
                    Ui.Warte(() => Editor.Feld<ToolStripStatusLabel>(d, "tsLabel").Text == "Transfer Finished!");
                    d.Close();
                });
                Editor.Klick(f, "kryptonRibbonGroupButton1");
            };
            exportiere();
            foreach (string q in Quellen) Gleich(q, Path.Combine(ziel, Path.GetFileName(q)));
            // In the external folder the project is named playliste.projekt, and all other files
            // sit flat without their subfolders.
            Gleich("projects/Shop.projekt", Path.Combine(ziel, "playliste.projekt"));
            // Edited later with the same length: exported again.
            File.WriteAllText(Start("pool", "b.png"), "PNG");
            // The newer write time marks b.png as changed even though its length is unchanged.
            File.SetLastWriteTime(Start("pool", "b.png"), DateTime.Now.AddMinutes(5));
            exportiere();
            Gleich("pool/b.png", Path.Combine(ziel, "b.png"));
        }
        finally
        {
            f.Dispose();
        }
    }
}
