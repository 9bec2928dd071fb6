/*
 * Drives the object dialog Objekte through its pages, its buttons and Mono's file, font, colour
 * and folder dialogs, then checks the XML Control node it appends to an in-memory layout. Oeffne
 * shows the dialog modally with an action that Editor.Bei runs on it. An exception from that
 * action is captured and rethrown only after ShowDialog returns, so a failed assertion fails the
 * test instead of leaving a dialog open. Platziere adds one object, reopens it in edit mode and
 * requires the identical node back, so every page must load and write all its values. Spieler then
 * feeds a copy of the node through the player's own attribute parser, checking that what the
 * dialog writes is what playback reads. Each dialog helper must be called before the button that
 * opens its dialog is clicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ValbeRa;
using Xunit;

// The object dialog as DesignMaker opens it (new area, Edit), worked through its own controls and Mono's dialogs.
public class ObjekteTests
{
    /// <summary>
    /// Default placement of every new object; Spieler compares control bounds against it, so
    /// objects placed without their own rectangle must come out with exactly these bounds.
    /// </summary>
    static readonly Rectangle R = new Rectangle(10, 20, 300, 200);
    /// <summary>
    /// With the default empty name the result is the pool folder itself, which the tests use to
    /// build expected Poolfolder values and full paths.
    /// </summary>
    static string Pool(string name = "") => Path.Combine(Application.StartupPath, "pool", name);
    /// <summary>
    /// Collects every descendant control depth-first, parent before its children, so nested
    /// buttons, lists and combos inside Mono's dialogs can be found by type.
    /// </summary>
    static Control[] Alle(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Alle(k))).ToArray();
    /// <summary>
    /// Clicks the first button anywhere in the form whose text matches exactly; First throws
    /// InvalidOperationException when none matches.
    /// </summary>
    static void Knopf(Form f, string text) => Alle(f).OfType<Button>().First(b => b.Text == text).PerformClick();
    /// <summary>
    /// Reads a designer field of the dialog by name through Editor.Feld, so the tests reach
    /// controls the dialog keeps private.
    /// </summary>
    static T F<T>(Objekte o, string feld) => Editor.Feld<T>(o, feld);
    /// <summary>
    /// Setting Value runs the control's change handling as a user edit would; a value outside
    /// Minimum..Maximum throws ArgumentOutOfRangeException.
    /// </summary>
    static void Zahl(Objekte o, string feld, int wert) => F<NumericUpDown>(o, feld).Value = wert;
    static void Text(Objekte o, string feld, string wert) => F<Control>(o, feld).Text = wert;
    /// <summary>
    /// Joins the named attributes with '|' in the order given, and a missing attribute adds an
    /// empty string, so A(t, "Art", "Code") gives "t|506000:8468:769:16" and one assertion covers
    /// several attributes.
    /// </summary>
    static string A(XmlElement n, params string[] namen) => string.Join("|", namen.Select(n.GetAttribute));
    /// <summary>
    /// The dialog appends each new object as the root's last child, so this is the node just
    /// written.
    /// </summary>
    static XmlElement Letzter(XmlDocument doc) => (XmlElement)doc.DocumentElement.LastChild;

    static XmlDocument Layout()
    {
        // Editor.Leere runs first so each test starts from the same state; the document then has
        // three children, MaxX, MaxY and Form, which tests that expect nothing written check for.
        Editor.Leere();
        var doc = new XmlDocument();
        doc.LoadXml("<Controls><MaxX value=\"800\" /><MaxY value=\"600\" /><Control type=\"Form\" BackColor=\"255;0;0;0\" /></Controls>");
        return doc;
    }

    // new Objekte {...}.ShowDialog() as DesignMaker does; bedienen works the open dialog.
    static DialogResult Oeffne(XmlDocument doc, bool edit, Action<Objekte> bedienen, Rectangle? r = null)
    {
        // Holds an exception thrown by bedienen; it is rethrown only after ShowDialog has returned
        // and the dialog is disposed.
        Exception fehler = null;
        Editor.Bei<Objekte>(o =>
        {
            try { bedienen(o); } catch (Exception e) { fehler = e; }
            // If the action left no result, the dialog is closed so ShowDialog returns Cancel
            // instead of waiting; a clicked OK or Cancel has already set the result.
            if (o.DialogResult == DialogResult.None) o.Close();
        });
        DialogResult res;
        // An 800x600 screen, the placement rectangle, the start-up path as root and the layout
        // document that OK writes into; edit opens the dialog as for an existing object rather
        // than a new one.
        using (var o = new Objekte { Screensize = new Point(800, 600), Rect = r ?? R, Rootfolder = Application.StartupPath, IsLayoutEdit = edit, XmlDoc = doc })
            res = o.ShowDialog();
        // ExceptionDispatchInfo keeps the original stack trace of an assertion that failed inside
        // the dialog.
        if (fehler != null) ExceptionDispatchInfo.Capture(fehler).Throw();
        return res;
    }

    // Clicks the page's tab inside the navigator's strip, scrolling the strip with its > button while the tab is not shown.
    static void Seite(Objekte o, string seite)
    {
        var nav = F<KryptonNavigator>(o, "kryptonNavigator1");
        var page = F<KryptonPage>(o, seite);
        // At most 12 rounds; each click either selects the page or scrolls the strip one step, and
        // the Assert.Same after the loop fails if the page was never reached.
        for (int i = 0; i < 12 && nav.SelectedPage != page; i++)
        {
            // Repainting first makes the hot list describe the strip as it is currently scrolled.
            nav.Refresh();
            // hot is DrawnControl's private list of clickable rectangles, each paired with what it
            // targets: a page, or the value 1 for the scroll button.
            var hot = (List<KeyValuePair<Rectangle, object>>)typeof(DrawnControl).GetField("hot", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(nav);
            // The page's own tab wins when it is listed because its entries come first in the
            // concatenation; otherwise the first scroll-button entry is clicked.
            Rectangle r = hot.Where(h => h.Value == page).Concat(hot.Where(h => Equals(h.Value, 1))).First().Key;
            // The rectangle must lie within the navigator's width, i.e. be visible, before it is
            // clicked.
            Assert.InRange(r.Right, 0, nav.Width);
            // Clicks 5 pixels inside the rectangle's top-left corner through the protected
            // OnMouseClick.
            Editor.Rufe(nav, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, r.X + 5, r.Y + 5, 0));
        }
        Assert.Same(page, nav.SelectedPage);
    }

    // Places a new object on page seite, then opens it with Edit and confirms: the page must show every value again.
    static XmlElement Platziere(string seite, Action<Objekte> fuellen, XmlDocument doc = null, Rectangle? r = null)
    {
        doc = doc ?? Layout();
        // The page is chosen before filling, so OK writes an object of that page's type.
        Assert.Equal(DialogResult.OK, Oeffne(doc, false, o => { Seite(o, seite); fuellen(o); Editor.Klick(o, "btnOK"); }, r));
        string xml = Letzter(doc).OuterXml;
        // The written node and the child count are kept to compare after the edit pass.
        int anzahl = doc.DocumentElement.ChildNodes.Count;
        Assert.Equal(DialogResult.OK, Oeffne(doc, true, o =>
        {
            // Edit mode must reopen on the page of the object's type.
            Assert.Equal(seite, F<KryptonNavigator>(o, "kryptonNavigator1").SelectedPage.Name);
            Editor.Klick(o, "btnOK");
        }, r));
        // OK in edit mode replaces the node instead of adding one: the same count and identical
        // XML show every value was loaded into the controls and written back unchanged.
        Assert.Equal(anzahl, doc.DocumentElement.ChildNodes.Count);
        Assert.Equal(xml, Letzter(doc).OuterXml);
        return Letzter(doc);
    }

    // The player's own attribute code puts the node onto a control of its type (start actions left out).
    static void Spieler<T>(XmlElement n, Action<T> pruefen) where T : Control
    {
        // The clone is changed so the node in the layout stays as the dialog wrote it.
        var k = (XmlElement)n.Clone();
        k.RemoveAttribute("LoadFileName");
        k.RemoveAttribute("StarteCom");
        // The type attribute holds an assembly-qualified name for Type.GetType; the control is
        // built by its parameterless constructor and disposed after pruefen.
        using (var c = (T)Activator.CreateInstance(Type.GetType(k.GetAttribute("type"))))
        {
            // A throwaway player's private EinzelneAttributeAusparsen applies the attributes to
            // the control, with T passed as the control's type.
            using (var p = new player()) Editor.Rufe(p, "EinzelneAttributeAusparsen", k, typeof(T), c);
            pruefen(c);
        }
    }

    // Mono's open-file dialog: the file name typed in, then Open.
    static void Datei(string pfad)
    {
        // The handler is registered before the dialog opens and matches it by its caption.
        Editor.Bei(f => f.Text == "Open", f =>
        {
            // The exact-type test skips derived combo boxes, and the editable DropDown style
            // selects the file-name box rather than a drop-down list.
            Alle(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = pfad;
            Knopf(f, "Open");
        });
    }

    // Mono's font dialog: font and size picked from its lists, the third colour (Green) from its combo.
    static void Schrift(string name, int groesse)
    {
        Editor.Bei(f => f.Text == "Font", f =>
        {
            // The list boxes come in tree order; the code uses index 2 as the family list and
            // index 0 as the size list.
            ListBox[] l = Alle(f).OfType<ListBox>().ToArray();
            l[2].SelectedItem = name;
            // The size list holds text items, so the number is converted to find its item.
            l[0].SelectedItem = groesse.ToString();
            // The picked colour becomes the object's ForeColor, which the tests check as Green.
            Alle(f).OfType<ComboBox>().First(c => c.GetType().Name == "ColorComboBox").SelectedIndex = 2;
            Knopf(f, "OK");
        });
    }

    // Mono's colour dialog: a base colour clicked, then OK.
    static void Farbe(Color farbe)
    {
        Editor.Bei(f => f.Text == "Color", f =>
        {
            // The swatch is found by ARGB value because Color equality also compares names;
            // OnClick is called directly as the swatch's own click.
            Editor.Rufe(Alle(f).First(c => c.GetType().Name == "SmallColorControl" && Editor.Feld<Color>(c, "internalcolor").ToArgb() == farbe.ToArgb()), "OnClick", EventArgs.Empty);
            Knopf(f, "OK");
        });
    }

    static void Schieber(Objekte o, string feld, int wert)
    {
        // Setting Value does not raise Scroll, which fires only on user input, so OnScroll is
        // invoked next to run the dialog's handler.
        F<TrackBar>(o, feld).Value = wert;
        Editor.Rufe(F<TrackBar>(o, feld), "OnScroll", EventArgs.Empty);
    }

    [Fact]
    public void WebPlaylistOfPoolFilesAndUrlsWithTimes()
    {
        // The URL row is selected before the time is set, so numWebLoop changes only that entry
        // while the pool file keeps 60.
        XmlElement n = Platziere("kryptonPageWeb", o =>
        {
            File.WriteAllText(Pool("info.pdf"), "%PDF");
            Datei(Pool("info.pdf"));
            Editor.Klick(o, "btnWebFlashNew");
            Editor.Klick(o, "btnWebNew");
            ListViewItem url = F<ListView>(o, "listViewWeb").Items[1];
            url.Text = "http://127.0.0.1/news.html";
            url.Selected = true;
            Zahl(o, "numWebLoop", 30);
        });
        // Pool paths are stored with the |StartupPath| placeholder, each entry carries +seconds,
        // and entries are joined by ';'.
        Assert.Equal("|StartupPath|\\info.pdf+60;http://127.0.0.1/news.html+30", n.GetAttribute("Filename"));
        // The player replaces the placeholder with the pool folder; R + string concatenates
        // Rectangle.ToString, so bounds, list and LoopTime are checked in one comparison.
        Spieler<MultiBrowser.MultiBrowser>(n, c => Assert.Equal(R + Path.Combine(Pool(), "info.pdf") + "+60;http://127.0.0.1/news.html+30 30", c.Bounds + c.Filename + " " + c.LoopTime));
    }

    [Fact]
    public void ScrolltextRssInGraphicModeWithFontAndColours()
    {
        XmlElement n = Platziere("kryptonPageScrolltext", o =>
        {
            Text(o, "textBoxScrollText", "http://127.0.0.1/feed.rss");
            F<RadioButton>(o, "rbScrolltext").Checked = true;
            F<CheckBox>(o, "ckbRSS").Checked = true;
            Zahl(o, "numRSSRefresh", 15);
            Zahl(o, "numLongDelay", 3000);
            // The font handler is registered first, then btnTickerFont opens the dialog it
            // answers.
            Schrift("DejaVu Serif", 20);
            Editor.Klick(o, "btnTickerFont");
            Schieber(o, "trackBarTickerTrans", 128);
            Farbe(Color.Blue);
            Editor.Klick(o, "btnTickerBackColor");
        });
        // The trackbar's 128 becomes the alpha of Blue, so BackColor is written
        // alpha;red;green;blue as 128;0;0;255, and rbScrolltext gives Typewriter false with
        // GraphicsText true.
        Assert.Equal("128;0;0;255|false|true|true|15|3000", A(n, "BackColor", "Typewriter", "GraphicsText", "RssActivate", "RssRefresh", "LongDelay"));
        Spieler<TextAnimator.TextAnimation>(n, c =>
        {
            Assert.Equal("http://127.0.0.1/feed.rss DejaVu Serif 20", c.Filename + " " + c.Font.Name + " " + c.Font.Size);
            Assert.Equal(Color.Green.ToArgb(), c.ForeColor.ToArgb());
            Assert.True(c.RssActivate && c.GraphicsText && !c.Typewriter);
        });
    }

    [Fact]
    public void ScrolltextTickerAndTypewriterModes()
    {
        var doc = Layout();
        // Both objects go into one document; rbTicker is checked for the first, while the second
        // keeps the radio buttons as the dialog opens them.
        XmlElement ticker = Platziere("kryptonPageScrolltext", o => { Text(o, "textBoxScrollText", "Hallo"); F<RadioButton>(o, "rbTicker").Checked = true; }, doc);
        XmlElement schreib = Platziere("kryptonPageScrolltext", o => Text(o, "textBoxScrollText", "Hallo"), doc, new Rectangle(0, 300, 400, 100));
        Assert.Equal("false|false", A(ticker, "Typewriter", "GraphicsText"));
        // Leaving the mode untouched gives Typewriter true, so the dialog's starting mode is the
        // typewriter one.
        Assert.Equal("true|false", A(schreib, "Typewriter", "GraphicsText"));
    }

    [Fact]
    public void RtfTextListWithBackColourAndTimes()
    {
        // The second file is selected before the time is set, so only b.rtf gets 20 and a.rtf
        // keeps 60.
        XmlElement n = Platziere("kryptonPageStatic", o =>
        {
            foreach (string d in new[] { "a.rtf", "b.rtf" })
            {
                File.WriteAllText(Pool(d), @"{\rtf1 " + d + "}");
                Datei(Pool(d));
                Editor.Klick(o, "btnStaticAdd");
            }
            F<ListView>(o, "listViewStaticText").Items[1].Selected = true;
            Zahl(o, "numStaticLoop", 20);
            Farbe(Color.Navy);
            Editor.Klick(o, "btnStaticColor");
            Zahl(o, "numStaticTransparenz", 200);
        });
        Assert.Equal("|StartupPath|\\a.rtf+60;|StartupPath|\\b.rtf+20", n.GetAttribute("Filename"));
        Spieler<RTFBlock.RTFBlock>(n, c =>
        {
            // Alpha 200 from numStaticTransparenz combined with Navy's 0,0,128.
            Assert.Equal(Color.FromArgb(200, 0, 0, 128), c.BackColor);
            Assert.Equal(Path.Combine(Pool(), "a.rtf") + "+60;" + Path.Combine(Pool(), "b.rtf") + "+20", c.Filename);
        });
    }

    [Fact]
    public void SerialPortSequences()
    {
        XmlElement n = Platziere("kryptonPageSerial", o =>
        {
            Text(o, "txbSerialStart", "0xBB,0xF1");
            Text(o, "txbSerialEnd", "0xBB,0xF0");
            Zahl(o, "numHexVerzoegerung", 250);
        });
        // The serial page writes StarteCom as true; Spieler removes it, so the start action does
        // not run on the test control.
        Assert.Equal("true", n.GetAttribute("StarteCom"));
        Spieler<Serial.Serial>(n, c => Assert.Equal("0xBB,0xF1|0xBB,0xF0|250", c.Signal1 + "|" + c.Signal2 + "|" + c.Delayed));
    }

    [Fact]
    public void DateTimeTextWithCultureFormatsAlignmentFontAndColour()
    {
        XmlElement n = Platziere("kryptonPageDateTime", o =>
        {
            // btnDate and btnTime insert &[Date] and &[Time], with the typed separator between
            // them.
            Editor.Klick(o, "btnDate");
            F<TextBox>(o, "textBoxDateTime").AppendText(" / ");
            Editor.Klick(o, "btnTime");
            F<ComboBox>(o, "cboCulture").SelectedItem = "de-DE";
            // Index 1 of the date and time lists stands, per the assertion below, for dddd, d.
            // MMMM yyyy and HH:mm:ss.
            F<ComboBox>(o, "cboDateformat").SelectedIndex = 1;
            F<ComboBox>(o, "cboTimeformat").SelectedIndex = 1;
            Editor.Klick(o, "dateTimeRight");
            Schrift("DejaVu Sans Mono", 14);
            Editor.Klick(o, "btnDateTimeFont");
            Farbe(Color.Lime);
            Editor.Klick(o, "btnDateTimeBackcolor");
            // The preview label already renders the date in the chosen culture and format before
            // OK is clicked.
            Assert.StartsWith(DateTime.Now.ToString("dddd, d. MMMM yyyy", new System.Globalization.CultureInfo("de-DE")) + " / ", F<Label>(o, "lblDateTime").Text);
        });
        // Lime is written 255;0;255;0: no transparency is set on this page, so alpha stays 255.
        Assert.Equal("&[Date] / &[Time]|de-DE|dddd, d. MMMM yyyy|HH:mm:ss|Right|255;0;255;0", A(n, "Filename", "Culture", "Dateformat", "Timeformat", "Align", "BackColor"));
        Spieler<TextDateTime.TextDateTime>(n, c =>
        {
            Assert.Equal("de-DE|HH:mm:ss|Right|DejaVu Sans Mono|14", c.Culture + "|" + c.Timeformat + "|" + c.Align + "|" + c.Font.Name + "|" + c.Font.Size);
            // Green comes from the font dialog's colour combo, not from the background.
            Assert.Equal(Color.Green.ToArgb(), c.ForeColor.ToArgb());
        });
    }

    [Fact]
    public void DvbSatelliteTerrestrialAndVideoInputCodes()
    {
        var doc = Layout();
        XmlElement s = Platziere("kryptonPageDVB", o =>
        {
            // The satellite code written below places three fixed values from the dialog ahead of
            // the entered frequency, polarisation, symbol rate, onid, tsid and sid, joined by ':'.
            Zahl(o, "txtFrequenz", 11953000);
            Text(o, "cbPolarisation", "LinearH");
            Zahl(o, "txtSymbolrate", 27500);
            Zahl(o, "txtOnid", 1);
            Zahl(o, "txtTsid", 1101);
            Zahl(o, "txtSid", 28006);
        }, doc);
        XmlElement t = Platziere("kryptonPageDVB", o =>
        {
            F<RadioButton>(o, "rdbDvbt").Checked = true;
            // Choosing rdbDvbt disables polarisation and symbol rate, and the code then holds only
            // frequency, onid, tsid and sid.
            Assert.False(F<Control>(o, "cbPolarisation").Enabled || F<Control>(o, "txtSymbolrate").Enabled);
            Zahl(o, "txtFrequenz", 506000);
            Zahl(o, "txtOnid", 8468);
            Zahl(o, "txtTsid", 769);
            Zahl(o, "txtSid", 16);
        }, doc, new Rectangle(0, 300, 400, 200));
        // Video input takes no fields; the player reads Art i with Code VideoIn.
        XmlElement i = Platziere("kryptonPageDVB", o => F<RadioButton>(o, "rdbVideoIn").Checked = true, doc, new Rectangle(400, 300, 400, 200));
        Assert.Equal("s|9750000:10600000:11700000:11953000:LinearH:27500:1:1101:28006", A(s, "Art", "Code"));
        Assert.Equal("t|506000:8468:769:16", A(t, "Art", "Code"));
        Spieler<TV.TV>(i, c => Assert.Equal("i VideoIn", c.Art + " " + c.Code));
    }

    [Fact]
    public void DynamicTextWithVariableFontColoursAndAlignment()
    {
        XmlElement n = Platziere("kryptonPageDynamic", o =>
        {
            Text(o, "textBoxVariable", "preis1");
            Text(o, "textBoxDynamic", "3,50 EUR");
            Schrift("DejaVu Serif", 24);
            Editor.Klick(o, "btnDynamicFont");
            Schieber(o, "trackBarDynamicText", 100);
            Farbe(Color.Red);
            Editor.Klick(o, "btnDynamicBackColor");
            Editor.Klick(o, "dynamicMiddle");
        });
        // The trackbar's 100 becomes the alpha of Red, giving 100;255;0;0.
        Assert.Equal("preis1|3,50 EUR|100;255;0;0|Middle", A(n, "Variablename", "Filename", "BackColor", "Align"));
        // The player turns the pool placeholder back into the pool path.
        Spieler<DynText.DynText>(n, c => Assert.Equal(Pool() + " DejaVu Serif 24 Middle", c.Poolfolder + " " + c.Font.Name + " " + c.Font.Size + " " + c.Align));
    }

    [Fact]
    public void FullscreenTakesTheWholeScreen()
    {
        var doc = Layout();
        Assert.Equal(DialogResult.OK, Oeffne(doc, false, o =>
        {
            Seite(o, "kryptonPageSerial");
            // btnFullScreen replaces R with the whole 800x600 Screensize given by Oeffne.
            Editor.Klick(o, "btnFullScreen");
            Editor.Klick(o, "btnOK");
        }));
        Assert.Equal("0|0|800|600", A(Letzter(doc), "Left", "Top", "Width", "Height"));
    }

    [Fact]
    public void FileFromOutsideThePoolIsCopiedInWithProgress()
    {
        var doc = Layout();
        // The file lies outside the pool, so choosing it makes the dialog copy it into the pool.
        string avi = Path.Combine(Ui.TempDir(), "film.avi");
        using (var w = new BinaryWriter(File.Create(avi)))
        {
            // A header followed by 300000 padding bytes; the copy must match the source byte for
            // byte.
            w.Write(Encoding.ASCII.GetBytes("RIFF\0\0\x1\0AVI LIST\x44\0\0\0hdrlavih\x38\0\0\0"));
            w.Write(40000);
            w.Write(new byte[12]);
            w.Write(250);
            w.Write(new byte[300000]);
        }
        Assert.Equal(DialogResult.OK, Oeffne(doc, false, o =>
        {
            Datei(avi);
            Editor.Klick(o, "btnWebFlashNew");
            // btnOK stays disabled while the copy runs, so the test waits for it before reading
            // the status.
            Assert.True(Ui.Warte(() => F<Control>(o, "btnOK").Enabled));
            Assert.Equal("100% Transfer to Pool", F<ToolStripStatusLabel>(o, "toolStripStatusLabel1").Text);
            Editor.Klick(o, "btnOK");
        }));
        Assert.Equal(File.ReadAllBytes(avi), File.ReadAllBytes(Pool("film.avi")));
        // This entry gets the time 10, unlike the 60 that a pool file receives in the web test.
        Assert.Equal("|StartupPath|\\film.avi+10", Letzter(doc).GetAttribute("Filename"));
    }

    [Fact]
    public void FailedCopyIntoThePoolIsReported()
    {
        var doc = Layout();
        string avi = Path.Combine(Ui.TempDir(), "film.avi");
        File.WriteAllText(avi, "RIFF");
        // A folder of that name in the pool makes the copy fail.
        Directory.CreateDirectory(Pool("film.avi"));
        // Meldungen collects message boxes shown while it lives; a non-empty Texte shows the
        // failure was reported.
        using (var meldungen = new Editor.Meldungen())
        {
            Oeffne(doc, false, o =>
            {
                Datei(avi);
                Editor.Klick(o, "btnWebFlashNew");
                Assert.True(Ui.Warte(() => F<Control>(o, "btnOK").Enabled));
                Assert.True(Ui.Warte(() => meldungen.Texte.Count > 0));
                // The file that is not in the pool is taken out of the list, so OK writes no entry for it.
                Assert.Empty(F<ListView>(o, "listViewWeb").Items);
                Editor.Klick(o, "btnOK");
            });
        }
        // No attribute anywhere in the layout names the file.
        Assert.DoesNotContain("film.avi", doc.OuterXml);
    }

    [Fact]
    public void CopyFolderIntoThePoolShowsCopiedItemsAndErrors()
    {
        var doc = Layout();
        string quelle = Path.Combine(Ui.TempDir(), "clips");
        Directory.CreateDirectory(Path.Combine(quelle, "sub"));
        File.WriteAllText(Path.Combine(quelle, "a.txt"), "a");
        File.WriteAllText(Path.Combine(quelle, "sub", "b.txt"), "b");
        // The pool already holds clips, with clips/sub as a plain file, so copying the sub folder
        // and b.txt fails while a.txt succeeds.
        Directory.CreateDirectory(Pool("clips"));
        File.WriteAllText(Pool("clips/sub"), "");
        Assert.Equal(DialogResult.Cancel, Oeffne(doc, false, o =>
        {
            Seite(o, "kryptonPageCopyFolder");
            // The preset path stands for the folder the user reached in the tree before OK.
            F<FolderBrowserDialog>(o, "folderBrowserDialog1").SelectedPath = quelle;   // where the user went in the tree
            Editor.Bei(f => f.Text == "Browse For Folder", f => Knopf(f, "OK"));
            Editor.Klick(o, "btnSourceFolder");
            Assert.Equal(quelle, F<Control>(o, "lblSourceFolder").Text);
            Editor.Klick(o, "btnCopyFolder");
            // btnSourceFolder is enabled again once the copy finishes.
            Assert.True(Ui.Warte(() => F<Control>(o, "btnSourceFolder").Enabled));
            Assert.Equal("[file]: " + Pool("clips/a.txt"), F<ListBox>(o, "lbDestination").Items.Cast<string>().Single());
            string[] fehler = F<ListBox>(o, "lbErrors").Items.Cast<string>().ToArray();
            // Two errors are listed, the second naming the source file b.txt.
            Assert.Equal(2, fehler.Length);
            Assert.Contains("Source: " + Path.Combine(quelle, "sub", "b.txt"), fehler[1]);
            var balken = F<ToolStripProgressBar>(o, "toolStripProgressBar");
            // The bar counts files: 1 of 2 copied.
            Assert.Equal("1/2", balken.Value + "/" + balken.Maximum);
            // OK with nothing to place leaves the result unset, so Cancel closes the dialog and
            // the layout keeps its three nodes.
            Editor.Klick(o, "btnOK");
            Editor.Klick(o, "btnCancel");
        }));
        Assert.Equal("a", File.ReadAllText(Pool("clips/a.txt")));
        Assert.Equal(3, doc.DocumentElement.ChildNodes.Count);
    }

    [Fact]
    public void CancelAndOkOnAnEmptyListLeaveTheLayoutAlone()
    {
        var doc = Layout();
        Assert.Equal(DialogResult.Cancel, Oeffne(doc, false, o =>
        {
            Editor.Klick(o, "btnOK");
            // OK with nothing entered keeps the dialog open with no result.
            Assert.Equal(DialogResult.None, o.DialogResult);
            Seite(o, "kryptonPageSerial");
            Text(o, "txbSerialStart", "0x01");
            // Cancel discards the serial input typed after that.
            Editor.Klick(o, "btnCancel");
        }));
        Assert.Equal(3, doc.DocumentElement.ChildNodes.Count);
    }

    [Fact]
    public void VariableNameIsLettersAndDigitsBeginningWithALetter()
    {
        var doc = Layout();
        Assert.Equal(DialogResult.OK, Oeffne(doc, false, o =>
        {
            Seite(o, "kryptonPageDynamic");
            Text(o, "textBoxDynamic", "x");
            // The one-element array receives the message box text once it is answered with OK.
            var text = new string[1];
            Text(o, "textBoxVariable", "1preis");
            Editor.Antworte(DialogResult.OK, text);
            // A name starting with a digit is refused with a message, and nothing is written.
            Editor.Klick(o, "btnOK");
            Assert.True(Ui.Warte(() => text[0] != null));
            Assert.Contains("must begin with a letter", text[0]);
            Assert.Equal(3, doc.DocumentElement.ChildNodes.Count);
            Text(o, "textBoxVariable", "Preis1");
            Editor.Klick(o, "btnOK");
        }));
        Assert.Equal("Preis1", Letzter(doc).GetAttribute("Variablename"));
    }

    [Fact]
    public void EachEntryKeepsItsOwnTime()
    {
        var doc = Layout();
        // b.rtf has no time of its own and shows the LoopTime 40; a+b.rtf keeps its +5, so only
        // the last + in an entry separates the time.
        doc.DocumentElement.InnerXml += "<Control type=\"RTFBlock.RTFBlock, RTFBlock\" Left=\"10\" Top=\"20\" Width=\"300\" Height=\"200\" Filename=\"|StartupPath|\\a+b.rtf+5;|StartupPath|\\b.rtf\" BackColor=\"255;255;255;255\" LoopTime=\"40\" LoadFileName=\"true\" />";
        Assert.Equal(DialogResult.OK, Oeffne(doc, true, o =>
        {
            ListView l = F<ListView>(o, "listViewStaticText");
            var zeit = F<NumericUpDown>(o, "numStaticLoop");
            l.Items[0].Selected = true;
            Assert.Equal("a+b.rtf", l.Items[0].Text);
            Assert.Equal(5, zeit.Value);
            l.Items[1].Selected = true;
            Assert.Equal(40, zeit.Value);
            zeit.Value = 25;
            // Changing the time edits only the selected entry's second column, leaving a+b.rtf at
            // 5.
            Assert.Equal("5 25", l.Items[0].SubItems[1].Text + " " + l.Items[1].SubItems[1].Text);
            Editor.Klick(o, "btnOK");
        }));
        // Each entry is written with its own time, and the pool placeholder is restored.
        Assert.Equal("|StartupPath|\\a+b.rtf+5;|StartupPath|\\b.rtf+25", Letzter(doc).GetAttribute("Filename"));
    }

    [Fact]
    public void OnlyTheButtonOfTheCurrentAlignmentIsOff()
    {
        Oeffne(Layout(), false, o =>
        {
            Seite(o, "kryptonPageDateTime");
            // Lists the disabled alignment buttons; the disabled one marks the current alignment,
            // starting with Left.
            Func<string> aus = () => string.Join(" ", new[] { "dateTimeLeft", "dateTimeMiddle", "dateTimeRight" }.Where(b => !F<Control>(o, b).Enabled));
            Assert.Equal("dateTimeLeft", aus());
            Editor.Klick(o, "dateTimeMiddle");
            Assert.Equal("dateTimeMiddle", aus());
            // Middle maps to MiddleCenter on the preview label.
            Assert.Equal(ContentAlignment.MiddleCenter, F<Label>(o, "lblDateTime").TextAlign);
            Editor.Klick(o, "dateTimeLeft");
            Assert.Equal("dateTimeLeft", aus());
        });
    }
}
