/*
 * Exercises the editor's layout management end to end through the real main form, its dialogs and
 * the files on disk. The constructor writes a fixed tree of folders, layouts, a group and a
 * project, and only then starts the form, so the list reads them. Each test selects or opens list
 * entries, registers handlers for the forms or message boxes it expects, and then clicks the
 * control that opens them. It finally checks the layout files, the project text and the list
 * entries. xUnit builds a new instance per test, so every test gets fresh files and its own form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ValbeRa;
using Xunit;

// The layout jobs of the editor: folders, layouts, groups and the layout designer.
public class LayoutsTests : IDisposable
{
    /// <summary>
    /// Main form started by the constructor and disposed in Dispose after each test.
    /// </summary>
    readonly MainForm f;
    /// <summary>
    /// The form's layout list; all folder navigation and selection in the tests goes through it.
    /// </summary>
    readonly ListView liste;

    public LayoutsTests()
    {
        Editor.Leere();
        // Fixture: folder Filiale holds Front, with one text animation, and Back, with only the
        // form entry. Group Mix refers to both with loop time 5. The project has daily events for
        // Front, Mix and Start.lot. So Front is referred to twice, once by the project and once by
        // Mix. Lager stays empty.
        Directory.CreateDirectory(L("Filiale"));
        Directory.CreateDirectory(L("Lager"));
        Lot("Filiale\\Front.lot", "<Control type=\"TextAnimator.TextAnimation, TextAnimator\" Left=\"0\" Top=\"0\" Width=\"640\" Height=\"512\" Filename=\"Hallo\" Font=\"DejaVu Sans, 32pt\" ForeColor=\"Red\" BackColor=\"255;255;255;0\" LoopTime=\"100\" LongDelay=\"1000\" Typewriter=\"true\" RssActivate=\"false\" RssRefresh=\"60\" GraphicsText=\"false\" LoadFileName=\"true\" />");
        Lot("Filiale\\Back.lot", "");
        File.WriteAllText(L("Filiale\\Mix.grp"), "<Controls><Control Layout=\"Filiale\\Front\" LoopTime=\"5\" /><Control Layout=\"Filiale\\Back\" LoopTime=\"5\" /></Controls>");
        // Start.lot lies outside Filiale, so the folder-delete test can check that references to
        // other folders survive.
        File.WriteAllText(Path.Combine(Application.StartupPath, "projects", "Shop.projekt"), "<Projekt begin=\"6:00\" end=\"22:00\">" + Ev("Filiale\\Front.lot") + Ev("Filiale\\Mix.grp") + Ev("Start.lot") + "</Projekt>");
        f = Editor.Starte();
        liste = Editor.Feld<ListView>(f, "listViewLayouts");
    }

    public void Dispose() { f.Dispose(); }

    /// <summary>
    /// Every event is daily from 7:00 on all seven weekdays; only the file name differs.
    /// </summary>
    static string Ev(string name) { return "<Event art=\"daily\" name=\"" + name + "\" start=\"7:00\" mo=\"true\" di=\"true\" mi=\"true\" do=\"true\" fr=\"true\" sa=\"true\" so=\"true\" />"; }

    /// <summary>
    /// Test names use backslashes as the editor writes them into project and group text; they are
    /// turned into '/' here before joining. For example, "Filiale\\Front.lot" becomes
    /// layouts/Filiale/Front.lot under the startup path.
    /// </summary>
    static string L(string rel) { return Path.Combine(Application.StartupPath, "layouts", rel.Replace('\\', '/')); }

    static string Projekt() { return File.ReadAllText(Path.Combine(Application.StartupPath, "projects", "Shop.projekt")); }

    static void Lot(string rel, string controls)
    {
        // Every fixture layout starts with MaxX 1280, MaxY 1024 and a form entry, followed by the
        // given controls.
        File.WriteAllText(L(rel), "<Controls><MaxX value=\"1280\" /><MaxY value=\"1024\" /><Control type=\"Form\" BackColor=\"255;0;0;0\" />" + controls + "</Controls>");
    }

    void Waehle(string name)
    {
        // First throws when no entry has that text, which makes the test fail at once. DoEvents
        // lets the selection handlers run before the caller goes on.
        liste.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
        Application.DoEvents();
    }

    void Oeffne(string ordner)
    {
        Waehle(ordner);
        // The double-click handler is called directly and acts on the current selection, so the
        // item must be selected first.
        Editor.Rufe(f, "listViewLayouts_DoubleClick", liste, EventArgs.Empty);
    }

    string[] Eintraege() { return liste.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }

    static void Maus(Form dm, string was, MouseButtons b, int x, int y)
    {
        // Calls the form's protected mouse method by name with a click count of 1 and no wheel
        // delta, so the designer sees the same events as from a real mouse.
        Editor.Rufe(dm, "OnMouse" + was, new MouseEventArgs(b, 1, x, y, 0));
    }

    // Answers Objekte as a user does: a scroll text at the given place.
    static void ObjektAntwort(int links, int oben)
    {
        Editor.Bei<Objekte>(o =>
        {
            Editor.Feld<ComponentFactory.Krypton.Navigator.KryptonNavigator>(o, "kryptonNavigator1").SelectedIndex = 4;
            Editor.Feld<TextBox>(o, "textBoxScrollText").Text = "Hallo";
            // Width and height stay fixed at 320 by 192; only the position varies, so later checks
            // can find an object by its Left value.
            int[] werte = { links, oben, 320, 192 };
            string[] felder = { "numLeft", "numTop", "numWidth", "numHeight" };
            for (int i = 0; i < 4; i++) Editor.Feld<NumericUpDown>(o, felder[i]).Value = werte[i];
            Editor.Klick(o, "btnOK");
        });
    }

    static object Basisfeld(object o, Type t, string name)
    {
        // Looks the private field up on the given declaring type rather than on o's own type, so
        // fields of a base class such as FileDialog can be read.
        return t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    [Fact]
    public void NeuesLayoutMitObjektenUndHintergrundImOrdner()
    {
        // The new layout must be created inside Filiale, so that folder is opened before the
        // designer starts.
        Oeffne("Filiale");
        string bild = Ui.Png(Ui.TempDir(), "hinter.png", Color.Blue);
        Editor.Bei<DesignMaker>(dm =>
        {
            // The handlers are registered before the drag. Drawing a rectangle from 20,20 to
            // 120,80 then brings up the object dialog, the prompt and the name dialog.
            Editor.Antworte(DialogResult.OK);
            Editor.Bei<saveFixDialog>(s => { Editor.Feld<TextBox>(s, "txtName").Text = "Neu"; Editor.Klick(s, "btnOK"); });
            ObjektAntwort(32, 32);
            Maus(dm, "Down", MouseButtons.Left, 20, 20);
            Maus(dm, "Move", MouseButtons.Left, 120, 80);
            Maus(dm, "Up", MouseButtons.Left, 120, 80);
            // Polls until the file appears, so the check does not depend on exactly when the save
            // happens.
            Assert.True(Ui.Warte(() => File.Exists(L("Filiale\\Neu.lot"))));
            OpenFileDialog ofd = Editor.Feld<OpenFileDialog>(dm, "openFileBgImage");
            // The file dialog shows up as a form whose type name contains DialogForm. Its name box
            // and open button are reached through FileDialog's private fields.
            Editor.Bei(x => x.GetType().Name.Contains("DialogForm"), x =>
            {
                ((ComboBox)Basisfeld(ofd, typeof(FileDialog), "fileNameComboBox")).Text = bild;
                ((Button)Basisfeld(ofd, typeof(FileDialog), "openSaveButton")).PerformClick();
            });
            Editor.Klick(dm, "btnBackImage");
            Editor.Feld<CheckBox>(dm, "ckbViewImage").Checked = true;
            Editor.Klick(dm, "btnSave");
            Editor.Klick(dm, "btnOK");
        });
        // The ribbon button opens the designer, and the handler registered above runs inside it.
        Editor.Klick(f, "kryptonRibbonGroupButtonNewLayout");
        string lot = File.ReadAllText(L("Filiale\\Neu.lot"));
        Assert.Contains("TextAnimator.TextAnimation", lot);
        // The background is stored relative to the startup path marker, and the image itself is
        // copied into the pool folder.
        Assert.Contains("BackgroundImage=\"|StartupPath|\\hinter.png\"", lot);
        Assert.True(File.Exists(Path.Combine(Application.StartupPath, "pool", "hinter.png")));
        Waehle("Neu");
        // The preview names the layout without folder or extension.
        Assert.Equal("Neu", Editor.Feld<LayoutVorschau.LayoutView>(f, "layoutView").Layoutfile);
    }

    [Fact]
    public void OrdnerAnlegenOeffnenUndZurueck()
    {
        // The name dialog handler must be in place before the ribbon click that opens it.
        Editor.Bei<saveFixDialog>(s => { Editor.Feld<TextBox>(s, "txtName").Text = "Aktion"; Editor.Klick(s, "btnOK"); });
        Editor.Klick(f, "kryptonRibbonGroupButtonNewLayoutGroup");
        Assert.True(Directory.Exists(L("Aktion")));
        Oeffne("Aktion");
        Assert.Empty(Eintraege());
        // The header shows the path relative to the startup folder, with a backslash.
        Assert.Equal("layouts\\Aktion", Editor.Feld<ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup>(f, "kHeaderGroupLayout").ValuesSecondary.Heading);
        Editor.Klick(f, "toolStripButtonLayoutFolderUp");
        // The list order is not fixed, so the entries are sorted before comparing.
        Assert.Equal(new[] { "Aktion", "Filiale", "Lager" }, Eintraege().OrderBy(x => x));
    }

    [Fact]
    public void LayoutBearbeitenVerschiebenAendernNachUntenLoeschen()
    {
        Oeffne("Filiale");
        Waehle("Front");
        Editor.Bei<DesignMaker>(dm =>
        {
            // Right-clicks at a point, picks a menu entry and closes the menu again, so the
            // following mouse events reach the designer itself.
            Action<int, int, string> menue = (x, y, eintrag) => { Maus(dm, "Down", MouseButtons.Right, x, y); Editor.Klick(dm, eintrag); Editor.Feld<ContextMenuStrip>(dm, "contextMenuObjekte").Close(); };
            // Move mode followed by a drag from 50,50 to 60,55 shifts the existing text animation.
            menue(50, 50, "moveToolStripMenuItem");
            Maus(dm, "Down", MouseButtons.Left, 50, 50);
            Maus(dm, "Move", MouseButtons.Left, 60, 55);
            Maus(dm, "Up", MouseButtons.Left, 60, 55);
            // Editing the object at its new place opens the object dialog, which answers with Left
            // 100.
            ObjektAntwort(100, 100);
            menue(60, 55, "editToolStripMenuItem");
            // Answer for the object drawn next by the drag from 200,200 to 300,280, placed at
            // 700,600.
            ObjektAntwort(700, 600);
            Maus(dm, "Down", MouseButtons.Left, 200, 200);
            Maus(dm, "Move", MouseButtons.Left, 300, 280);
            Maus(dm, "Up", MouseButtons.Left, 300, 280);
            // Waits until exactly one object in the designer's document has Left 700.
            Assert.True(Ui.Warte(() => Editor.Feld<XmlDocument>(dm, "doc").SelectNodes("//Control[@Left='700']").Count == 1));
            // The new object is at 250,220 and is moved down. The old one is still at 60,60 and is
            // deleted. So only the new object remains.
            menue(250, 220, "downToolStripMenuItem");
            menue(60, 60, "deleteToolStripMenuItem");
            Editor.Klick(dm, "btnSave");
            Editor.Klick(dm, "btnOK");
        });
        // Double-clicking a layout rather than a folder opens the designer registered above.
        Editor.Rufe(f, "listViewLayouts_DoubleClick", liste, EventArgs.Empty);
        var doc = new XmlDocument();
        doc.Load(L("Filiale\\Front.lot"));
        Assert.Equal("700", doc.DocumentElement.FirstChild.Attributes["Left"].Value);
        // Only the form entry and the single remaining object are left.
        Assert.Equal(1, doc.SelectNodes("//Control[@type!='Form']").Count);
    }

    [Fact]
    public void UmbenennenImListenfeldFolgenProjektUndGruppe()
    {
        Oeffne("Filiale");
        Waehle("Front");
        Editor.Klick(f, "tsmLayoutRename");
        // Reads private fields of the ListView implementation to reach the in-place edit box.
        object ic = Basisfeld(liste, typeof(ListView), "item_control");
        var box = (TextBox)Basisfeld(ic, ic.GetType(), "edit_text_box");
        box.Text = "Vorne";
        int gefunden = 0;
        Editor.Bei<Abhaengigkeit>(a => { gefunden = Editor.Feld<ListView>(a, "listView1").Items.Count; Editor.Klick(a, "btnOK"); });
        // Enter through the protected OnKeyDown commits the edit. The dependency dialog then lists
        // 2 references: the project event and the Mix group.
        box.GetType().GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        Assert.Equal(2, gefunden);
        Assert.True(File.Exists(L("Filiale\\Vorne.lot")) && !File.Exists(L("Filiale\\Front.lot")));
        // The project keeps the extension in its references, while the group stores the name
        // without one.
        Assert.Contains("name=\"Filiale\\Vorne.lot\"", Projekt());
        Assert.Contains("Layout=\"Filiale\\Vorne\"", File.ReadAllText(L("Filiale\\Mix.grp")));
        Assert.Contains("Vorne", Eintraege());
    }

    [Fact]
    public void KopierenInAnderenOrdnerUndNichtUeberschreiben()
    {
        Oeffne("Filiale");
        Waehle("Back");
        // Copy remembers the selection; going up and opening Lager sets the paste target.
        Editor.Klick(f, "tsmLayoutCopy");
        Editor.Klick(f, "toolStripButtonLayoutFolderUp");
        Oeffne("Lager");
        Editor.Klick(f, "tsmLayoutEinfuegen");
        Assert.True(File.Exists(L("Lager\\Back.lot")) && File.Exists(L("Filiale\\Back.lot")));
        Assert.Equal(new[] { "Back" }, Eintraege());
        // One-element array that receives the text of the next message, as the later assertion
        // reads it.
        var text = new string[1];
        Editor.Antworte(DialogResult.OK, text);
        // A second paste into the same folder is refused with a message, and the list still holds
        // only one Back.
        Editor.Klick(f, "tsmLayoutEinfuegen");
        Assert.Contains("already exists", text[0]);
    }

    [Fact]
    public void VerschiebenInAnderenOrdnerNimmtVerweiseMit()
    {
        Oeffne("Filiale");
        Waehle("Front");
        Editor.Klick(f, "tsmLayoutMove");
        Editor.Klick(f, "toolStripButtonLayoutFolderUp");
        Oeffne("Lager");
        // A move asks about dependencies when pasting, not when cutting, so the handler is
        // registered just before the paste.
        Editor.Bei<Abhaengigkeit>(a => Editor.Klick(a, "btnOK"));
        Editor.Klick(f, "tsmLayoutEinfuegen");
        Assert.True(File.Exists(L("Lager\\Front.lot")) && !File.Exists(L("Filiale\\Front.lot")));
        Assert.Contains("name=\"Lager\\Front.lot\"", Projekt());
        Assert.Contains("Layout=\"Lager\\Front\"", File.ReadAllText(L("Filiale\\Mix.grp")));
    }

    [Fact]
    public void BenutztesLayoutLoeschenFragtUndEntferntVerweise()
    {
        Oeffne("Filiale");
        Waehle("Front");
        int gefunden = 0;
        // Deleting Front lists 2 references, from the project and from Mix. Confirming removes
        // both, and Back's entry in Mix stays.
        Editor.Bei<Abhaengigkeit>(a => { gefunden = Editor.Feld<ListView>(a, "listView1").Items.Count; Editor.Klick(a, "btnOK"); });
        Editor.Klick(f, "kryptonRibbonGroupButtonDeleteLayout");
        Assert.Equal(2, gefunden);
        Assert.False(File.Exists(L("Filiale\\Front.lot")));
        Assert.DoesNotContain("Front", Projekt());
        Assert.DoesNotContain("Front", File.ReadAllText(L("Filiale\\Mix.grp")));
        Assert.Contains("Filiale\\Back", File.ReadAllText(L("Filiale\\Mix.grp")));
    }

    [Fact]
    public void GruppeAusZweiLayoutsAnlegenUndAbspielen()
    {
        Oeffne("Filiale");
        // The group editor is found by its title, since its type is not named here.
        Editor.Bei(x => x.Text == "Group", x =>
        {
            var cl = x.Controls.OfType<CheckedListBox>().Single();
            cl.SetItemChecked(cl.Items.IndexOf("Back"), true);
            cl.SetItemChecked(cl.Items.IndexOf("Front"), true);
            // A single loop time applies to every layout in the group.
            x.Controls.OfType<NumericUpDown>().Single().Value = 3;
            Editor.Bei<SaveGroup>(s => { Editor.Feld<TextBox>(s, "txtDateiName").Text = "Paar"; Editor.Klick(s, "kryptonButton1"); });
            x.AcceptButton.PerformClick();
        });
        Editor.Klick(f, "krybtnGroupNewGroup");
        var grp = new XmlDocument();
        grp.Load(L("Filiale\\Paar.grp"));
        // Entries carry the folder and no extension, each with the shared loop time of 3.
        Assert.Equal("<Controls><Control Layout=\"Filiale\\Back\" LoopTime=\"3\" /><Control Layout=\"Filiale\\Front\" LoopTime=\"3\" /></Controls>", grp.OuterXml);
        Waehle("Paar");
        string titel = null;
        bool gezeigt = false;
        // The player is titled with the group path. It waits until a text animation appears, and
        // only Front contains one.
        Editor.Bei<player>(p => { titel = p.Text; gezeigt = Ui.Warte(() => p.Controls.OfType<TextAnimator.TextAnimation>().Any()); p.Close(); });
        Editor.Klick(f, "kryptonRibbonGroupButtonPlayLayout");
        Assert.Equal("Filiale\\Paar.grp", titel);
        Assert.True(gezeigt);
    }

    [Fact]
    public void OrdnerLoeschenEntferntVerweiseAufSeineLayouts()
    {
        // The folder is only selected, not opened. Its two referenced files, Front.lot and
        // Mix.grp, give 2 dependency entries.
        Waehle("Filiale");
        int gefunden = 0;
        Editor.Bei<Abhaengigkeit>(a => { gefunden = Editor.Feld<ListView>(a, "listView1").Items.Count; Editor.Klick(a, "btnOK"); });
        Editor.Klick(f, "kryptonRibbonGroupButtonDelLayoutGroup");
        Assert.Equal(2, gefunden);
        Assert.False(Directory.Exists(L("Filiale")));
        Assert.DoesNotContain("Filiale", Projekt());
        Assert.Contains("Start.lot", Projekt());
        Assert.Equal(new[] { "Lager" }, Eintraege());
    }

    [Fact]
    public void DesignerAufloesungFarbeAbspielenUndAbbruchSchutz()
    {
        Oeffne("Filiale");
        Waehle("Back");
        string titel = null;
        var text = new string[1];
        Editor.Bei<DesignMaker>(dm =>
        {
            // Switching the resolution makes the document differ from the file. OK then shows a
            // message about saving first, and the designer stays open.
            Editor.Feld<ComboBox>(dm, "comboBox1").SelectedIndex = 1;
            Editor.Antworte(DialogResult.OK, text);
            Editor.Klick(dm, "btnOK");
            Assert.Contains("save first", text[0]);
            Editor.Klick(dm, "btnSave");
            Editor.Bei<player>(p => { titel = p.Text; p.Close(); });
            // Playing after the save shows the saved file, titled with the platform's separator
            // rather than a backslash.
            Editor.Klick(dm, "btnPlay");
            ColorDialog cd = Editor.Feld<ColorDialog>(dm, "colorDialogBackColor");
            cd.Color = Color.Red;
            // The colour dialog is confirmed through its private OK button once its form appears.
            Editor.Bei(x => x.GetType().Name.Contains("DialogForm"), x => ((Button)Basisfeld(cd, typeof(ColorDialog), "okButton")).PerformClick());
            Editor.Klick(dm, "btnBackColor");
            Assert.Contains("Red", Editor.Feld<XmlDocument>(dm, "doc").OuterXml);
            // With Cancel as the answer to the prompt, the designer stays open. With OK, the
            // unsaved colour is dropped.
            Editor.Antworte(DialogResult.Cancel);
            Editor.Klick(dm, "btnCancel");
            Assert.True(dm.Visible);
            Editor.Antworte(DialogResult.OK);
            Editor.Klick(dm, "btnCancel");
        });
        Editor.Klick(f, "kryptonRibbonGroupButtonEditLayout");
        Assert.Equal("Filiale" + Path.DirectorySeparatorChar + "Back.lot", titel);
        string lot = File.ReadAllText(L("Filiale\\Back.lot"));
        // The saved resolution of 1920 remains, while the discarded colour does not.
        Assert.Contains("<MaxX value=\"1920\" />", lot);
        Assert.DoesNotContain("Red", lot);
    }

    [Fact]
    public void LayoutOhneNamenWirdAbgewiesen()
    {
        var text = new string[1];
        Editor.Bei<DesignMaker>(dm =>
        {
            Editor.Bei<saveFixDialog>(s =>
            {
                // Saving with an empty name shows a message and keeps the name dialog open, so it
                // is then closed with Cancel.
                Editor.Antworte(DialogResult.OK, text);
                Editor.Klick(s, "btnOK");
                Assert.True(s.Visible);
                Editor.Klick(s, "btnCancel");
            });
            Editor.Klick(dm, "btnSave");
            Editor.Antworte(DialogResult.OK);
            Editor.Klick(dm, "btnCancel");
        });
        Editor.Klick(f, "kryptonRibbonGroupButtonNewLayout");
        Assert.Contains("valid name", text[0]);
        // No file was written, so the root still shows only Filiale and Lager.
        Assert.Equal(2, Eintraege().Length);
    }

    [Fact]
    public void AbbruchInAbhaengigkeitLaesstLayoutUndVerweiseStehen()
    {
        Oeffne("Filiale");
        Waehle("Front");
        Editor.Bei<Abhaengigkeit>(a => Editor.Klick(a, "btnCancel"));
        // Cancel in the dependency dialog leaves the file and the project reference untouched.
        Editor.Klick(f, "deleteToolStripMenuItem");
        Assert.True(File.Exists(L("Filiale\\Front.lot")));
        Assert.Contains("Filiale\\Front.lot", Projekt());
    }

    [Fact]
    public void FehlerBeimNachziehenLaesstDasLayoutStehen()
    {
        Oeffne("Filiale");
        Waehle("Front");
        string[] text = new string[1];
        Editor.Bei<Abhaengigkeit>(a =>
        {
            // The project is replaced by broken XML inside the dependency handler. Updating the
            // references then fails, a message is shown, and the layout is not deleted.
            File.WriteAllText(Path.Combine(Application.StartupPath, "projects", "Shop.projekt"), "<Projekt");
            Editor.Antworte(DialogResult.OK, text);
            Editor.Klick(a, "btnOK");
        });
        Editor.Klick(f, "kryptonRibbonGroupButtonDeleteLayout");
        Assert.NotNull(text[0]);
        Assert.True(File.Exists(L("Filiale\\Front.lot")));
    }

    [Fact]
    public void DesignerMeldetFehlendesBildEinmalUndErgaenztDieAufloesung()
    {
        // The original resolution list is kept and written back in finally, so the other tests see
        // it unchanged.
        string res = Path.Combine(Application.StartupPath, "device", "resolution.xml"), alt = File.ReadAllText(res);
        // The screen's resolution is not the first in the list.
        File.WriteAllText(res, "<Resolutions><Resolution descr=\"1024 x 768\" MaxX=\"1024\" MaxY=\"768\" /><Resolution descr=\"1280 x 1024\" MaxX=\"1280\" MaxY=\"1024\" /></Resolutions>");
        // This layout has no MaxX or MaxY, and its background file does not exist.
        File.WriteAllText(L("Filiale\\Alt.lot"), "<Controls><Control type=\"Form\" BackColor=\"255;0;0;0\" BackgroundImage=\"|StartupPath|\\fehlt.png\" /></Controls>");
        XmlDocument doc = null;
        var meldungen = new Editor.Meldungen();
        try
        {
            using (var dm = new DesignMaker { Rootfolder = L("Filiale"), Filename = "Alt.lot" })
            {
                dm.LoadXMLFile();
                // Should the message come back on every repaint, a second one ends the image drawing.
                dm.Paint += (s, e) => { if (meldungen.Texte.Count > 1) Editor.Setze(dm, "backImage", ""); };
                dm.Show();
                for (int i = 0; i < 10; i++)
                {
                    dm.Refresh();
                    // The condition never holds, so each call simply pauses until the timeout,
                    // letting paints and messages happen.
                    Ui.Warte(() => false, 100);
                }
                doc = Editor.Feld<XmlDocument>(dm, "doc");
            }
        }
        finally
        {
            meldungen.Dispose();
            File.WriteAllText(res, alt);
        }
        Assert.Single(meldungen.Texte);
        // The missing size is filled in from the first list entry.
        Assert.Equal("1024|768", doc.SelectSingleNode("//MaxX/@value").Value + "|" + doc.SelectSingleNode("//MaxY/@value").Value);
    }

    [Fact]
    public void UnbenutzterOrdnerWirdOhneRueckfrageGeloescht()
    {
        Waehle("Lager");
        // No dependency handler is registered, because Lager holds nothing that is referenced.
        Editor.Klick(f, "kryptonRibbonGroupButtonDelLayoutGroup");
        Assert.False(Directory.Exists(L("Lager")));
    }

    [Fact]
    public void GruppeBearbeitenZeigtIhreLayoutsZeitUndNamen()
    {
        Oeffne("Filiale");
        Waehle("Mix");
        string[] gehakt = null;
        decimal zeit = 0;
        string name = null;
        // Editing a group opens the same editor, filled from Mix: both layouts are checked and the
        // time is 5.
        Editor.Bei(x => x.Text == "Group", x =>
        {
            gehakt = x.Controls.OfType<CheckedListBox>().Single().CheckedItems.Cast<string>().ToArray();
            zeit = x.Controls.OfType<NumericUpDown>().Single().Value;
            // The save dialog only shows the group's name and is closed without saving.
            Editor.Bei<SaveGroup>(s => { name = Editor.Feld<TextBox>(s, "txtDateiName").Text; s.Close(); });
            x.AcceptButton.PerformClick();
        });
        Editor.Rufe(f, "listViewLayouts_DoubleClick", liste, EventArgs.Empty);
        Assert.Equal(new[] { "Back", "Front" }, gehakt);
        Assert.Equal(5, zeit);
        Assert.Equal("Mix", name);
    }
}
