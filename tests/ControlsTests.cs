/*
 * Exercises the player's display controls on real WinForms forms. Each test builds a control,
 * shows it through Ui.Zeige, then pumps the message loop with Ui.Warte until the expected text,
 * image, pixel or child control appears. Ui.Dauer times how long a change took, so per-entry
 * seconds can be checked as lower bounds. xUnit makes a new ControlsTests for every test, so each
 * test gets its own temporary folder from Ui.TempDir, and Dispose deletes that folder with all it
 * holds. Pixel checks render the control with DrawToBitmap through Ui.Bild, then read columns with
 * Ui.Tinte or single pixels with Ui.Farbe.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

static class Ui
{
    /// <summary>
    /// A new GUID for every call keeps repeated or parallel runs from sharing a folder. The folder
    /// exists on return.
    /// </summary>
    public static string TempDir()
    {
        string d = Path.Combine(Path.GetTempPath(), "sgtest_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
    }

    // Shows the controls side by side on a form, as the player places them.
    public static Form Zeige(int w, int h, params Control[] cs)
    {
        // The client area is one slot of w by h per control. For example, three controls at w =
        // 100 give a form 300 wide, with the controls at x 0, 100 and 200.
        var f = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(w * cs.Length, h) };
        for (int i = 0; i < cs.Length; i++)
        {
            f.Controls.Add(cs[i]);
            cs[i].Bounds = new Rectangle(i * w, 0, w, h);
        }
        // DoEvents handles the messages queued by Show, such as the first paint, before the caller
        // goes on.
        f.Show();
        Application.DoEvents();
        return f;
    }

    /// <summary>
    /// Polls ok every 10 ms and pumps messages before each check, so the timers and paints of the
    /// controls under test run on this thread. It returns false once ms have passed, and ok is
    /// checked at least once. With an ok that is always false, it just pumps messages for ms
    /// milliseconds.
    /// </summary>
    public static bool Warte(Func<bool> ok, int ms = 15000)
    {
        var sw = Stopwatch.StartNew();
        do
        {
            Application.DoEvents();
            if (ok()) return true;
            Thread.Sleep(10);
        } while (sw.ElapsedMilliseconds < ms);
        return false;
    }

    // Seconds until ok() holds (fails after 15 s).
    public static double Dauer(Func<bool> ok)
    {
        // The measured time can run up to one 10 ms polling step past the real change, so callers
        // give lower bounds a little under the configured seconds, such as 0.9 for 1 s.
        var sw = Stopwatch.StartNew();
        Assert.True(Warte(ok));
        return sw.Elapsed.TotalSeconds;
    }

    public static Bitmap Bild(Control c)
    {
        // The caller must dispose the returned bitmap.
        var b = new Bitmap(c.Width, c.Height);
        c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
        return b;
    }

    // Leftmost and rightmost column holding a pixel that differs from the BackColor (-1 if none).
    public static int[] Tinte(Control c)
    {
        // The first differing pixel in a column marks that column and breaks to the next one, so l
        // is set once and r ends at the last marked column. For example, text in columns 40 to 90
        // gives [40, 90]. Colours are compared exactly as ARGB, so anti-aliased edges count too.
        int l = -1, r = -1;
        using (var b = Bild(c))
            for (int x = 0; x < b.Width; x++)
                for (int y = 0; y < b.Height; y++)
                    if (b.GetPixel(x, y).ToArgb() != c.BackColor.ToArgb()) { if (l < 0) l = x; r = x; break; }
        return new[] { l, r };
    }

    /// <summary>
    /// Writes an 8 by 8 image of a single colour, so Farbe can tell which file is showing.
    /// </summary>
    public static string Png(string dir, string name, Color farbe)
    {
        string p = Path.Combine(dir, name);
        using (var b = new Bitmap(8, 8))
        {
            using (var g = Graphics.FromImage(b)) g.Clear(farbe);
            b.Save(p, ImageFormat.Png);
        }
        return p;
    }

    /// <summary>
    /// The cast throws for an image that is not a Bitmap. Any pixel of the single-colour test
    /// images would do.
    /// </summary>
    public static Color Farbe(Image i) { return ((Bitmap)i).GetPixel(1, 1); }
}

public class ControlsTests : IDisposable
{
    /// <summary>
    /// A fresh folder for each test, because xUnit constructs this class anew for every test.
    /// </summary>
    readonly string dir = Ui.TempDir();

    public void Dispose() { Directory.Delete(dir, true); }

    void SchreibeVar(string name, string text)
    {
        // Rewrites the whole dynamic.var with a decoy variable ahead of the wanted one, so the
        // control must pick its variable by name and not take the first one. name and text go into
        // the XML unescaped, so they must hold no quotes or angle brackets.
        File.WriteAllText(Path.Combine(dir, "dynamic.var"), "<variables><variable name=\"Andere\" text=\"x\" /><variable name=\"" + name + "\" text=\"" + text + "\" /></variables>");
    }

    [Fact]
    public void DynTextZeigtVariableUndFolgtDerDatei()
    {
        SchreibeVar("Temp", "21 C");
        var d = new DynText.DynText { Poolfolder = dir, Variablename = "Temp" };
        using (Ui.Zeige(200, 40, d))
        {
            d.Align = "Middle";
            Assert.Equal("21 C", d.Text);
            SchreibeVar("Temp", "22.5 C");
            // No further call follows the second write, so DynText has to notice the file change
            // by itself.
            Assert.True(Ui.Warte(() => d.Text == "22.5 C"));
        }
    }

    [Fact]
    public void DynTextOhneDateiZeigtNichtsBisSieEntsteht()
    {
        var d = new DynText.DynText { Poolfolder = dir, Variablename = "Temp" };
        using (Ui.Zeige(200, 40, d))
        {
            d.Align = "Left";
            // A missing dynamic.var gives an empty text rather than an error, and the control
            // picks the file up once it appears.
            Assert.Equal("", d.Text);
            SchreibeVar("Temp", "21 C");
            Assert.True(Ui.Warte(() => d.Text == "21 C"));
        }
    }

    [Fact]
    public void MultiPictureZeigtBilderReihumMitIhrenSekunden()
    {
        // Entries are "path+seconds" separated by ';': here a.png shows for 1 s, then b.png for 3
        // s, then a.png again.
        var p = new MultiPicture.MultiPicture { Filename = Ui.Png(dir, "a.png", Color.Red) + "+1;" + Ui.Png(dir, "b.png", Color.Blue) + "+3", Stretch = true };
        using (Ui.Zeige(100, 100, p))
        {
            p.LoadFileName();
            Assert.Equal(Color.Red.ToArgb(), Ui.Farbe(p.Image).ToArgb());
            // The switch to blue must take at least about 1 s, and the second Dauer starts once
            // blue shows, so the switch back to red must take at least about 3 s.
            Assert.InRange(Ui.Dauer(() => Ui.Farbe(p.Image).ToArgb() == Color.Blue.ToArgb()), 0.9, 15);
            Assert.InRange(Ui.Dauer(() => Ui.Farbe(p.Image).ToArgb() == Color.Red.ToArgb()), 2.9, 15);
        }
    }

    [Fact]
    public void MultiBrowserZeigtBildUndVideoReihum()
    {
        string video = Path.Combine(dir, "clip.avi");
        // Sixteen zero bytes are enough, because the test checks only the player's URL, never
        // playback.
        File.WriteAllBytes(video, new byte[16]);
        var m = new MultiBrowser.MultiBrowser { Filename = Ui.Png(dir, "a.png", Color.Red) + "+1;" + video + "+2" };
        Func<bool> bild = () => m.Controls.OfType<PictureBox>().Any(b => b.Image != null);
        using (Ui.Zeige(100, 100, m))
        {
            m.LoadFileName(Guid.NewGuid());
            Assert.True(bild());
            // Once the picture's second is over, an AxWindowsMediaPlayer child must appear.
            Assert.InRange(Ui.Dauer(() => m.Controls.OfType<AxWMPLib.AxWindowsMediaPlayer>().Any()), 0.9, 15);
            var wmp = m.Controls.OfType<AxWMPLib.AxWindowsMediaPlayer>().Single();
            Assert.EndsWith(".avi", wmp.URL);
            // The player must get a different existing file ending in .avi, not the original path.
            Assert.True(File.Exists(wmp.URL) && wmp.URL != video);
            // After the video's 2 s the picture must show again.
            Assert.InRange(Ui.Dauer(bild), 1.9, 15);
        }
    }

    [Fact]
    public void PlusImDateinamenBleibtTeilDesNamens()
    {
        // The first entry has no seconds of its own, so LoopTime holds for it.
        string liste = Ui.Png(dir, "x+y.png", Color.Red) + ";" + Ui.Png(dir, "b.png", Color.Blue) + "+1;" + Ui.Png(dir, "c+d.png", Color.Lime) + "+1";
        var p = new MultiPicture.MultiPicture { Filename = liste, LoopTime = 1 };
        var m = new MultiBrowser.MultiBrowser { Filename = liste, LoopTime = 1 };
        // Single also checks that MultiBrowser keeps exactly one PictureBox while it switches.
        Func<Color> mfarbe = () => Ui.Farbe(m.Controls.OfType<PictureBox>().Single().Image);
        using (Ui.Zeige(100, 100, p, m))
        {
            p.LoadFileName();
            m.LoadFileName(Guid.NewGuid());
            Assert.Equal(Color.Red.ToArgb(), Ui.Farbe(p.Image).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), mfarbe().ToArgb());
            // Both conditions are checked together, so each control must reach blue, and then
            // lime, within the 15 s limit.
            Assert.True(Ui.Warte(() => Ui.Farbe(p.Image).ToArgb() == Color.Blue.ToArgb() && mfarbe().ToArgb() == Color.Blue.ToArgb()));
            Assert.True(Ui.Warte(() => Ui.Farbe(p.Image).ToArgb() == Color.Lime.ToArgb() && mfarbe().ToArgb() == Color.Lime.ToArgb()));
        }
    }

    [Fact]
    public void BilderWerdenBeimWechselFreigegebenUndNeuesLadenBeginntVorn()
    {
        string a = Ui.Png(dir, "a.png", Color.Red), b = Ui.Png(dir, "b.png", Color.Blue), c = Ui.Png(dir, "c.png", Color.Lime);
        var p = new MultiPicture.MultiPicture { Filename = a + "+1;" + b + "+1;" + c + "+1" };
        var m = new MultiBrowser.MultiBrowser { Filename = p.Filename };
        // LastOrDefault with the null check at the wait allows no PictureBox, or a second one, for
        // a moment while MultiBrowser switches.
        Func<PictureBox> mbox = () => m.Controls.OfType<PictureBox>().LastOrDefault();
        using (Ui.Zeige(100, 100, p, m))
        {
            p.LoadFileName();
            m.LoadFileName(Guid.NewGuid());
            // The first images are kept so that, after the cycle has reached lime, the test can
            // check that the controls disposed them.
            Image p0 = p.Image, m0 = mbox().Image;
            Assert.True(Ui.Warte(() => Ui.Farbe(p.Image).ToArgb() == Color.Lime.ToArgb()));
            Assert.True(Ui.Warte(() => mbox() != null && Ui.Farbe(mbox().Image).ToArgb() == Color.Lime.ToArgb()));
            // A disposed image has no size any more.
            Assert.Throws<ArgumentException>(() => p0.Width);
            Assert.Throws<ArgumentException>(() => m0.Width);
            // Reloading with a shorter list must start again at its first entry, red, not carry on
            // from the old position.
            p.Filename = a + "+1;" + b + "+1";
            p.LoadFileName();
            Assert.Equal(Color.Red.ToArgb(), Ui.Farbe(p.Image).ToArgb());
            Assert.True(Ui.Warte(() => Ui.Farbe(p.Image).ToArgb() == Color.Blue.ToArgb(), 5000));
        }
    }

    [Fact]
    public void MultiBrowserZeigtWebadressenVonDort()
    {
        // Nothing needs to answer at these addresses: the test only checks that a picture address
        // goes to a WebBrowser rather than a PictureBox, and that a video address reaches the
        // media player unchanged.
        var m = new MultiBrowser.MultiBrowser { Filename = "http://127.0.0.1:9/bild.png+1;http://127.0.0.1:9/clip.avi+1" };
        using (var meldungen = new Editor.Meldungen())
        using (Ui.Zeige(100, 100, m))
        {
            m.LoadFileName(Guid.NewGuid());
            // Loading must add no entries to meldungen.Texte.
            Assert.Empty(meldungen.Texte);
            Assert.Empty(m.Controls.OfType<PictureBox>());
            Assert.Single(m.Controls.OfType<WebBrowser>());
            Assert.True(Ui.Warte(() => m.Controls.OfType<AxWMPLib.AxWindowsMediaPlayer>().Any()));
            Assert.Equal("http://127.0.0.1:9/clip.avi", m.Controls.OfType<AxWMPLib.AxWindowsMediaPlayer>().Single().URL);
        }
    }

    [Fact]
    public void RTFBlockZeigtTexteReihumAufDurchscheinenderFarbe()
    {
        File.WriteAllText(Path.Combine(dir, "a.rtf"), @"{\rtf1\ansi Erster Text\par}");
        File.WriteAllText(Path.Combine(dir, "b+c.rtf"), @"{\rtf1\ansi Zweiter Text\par}");
        // In b+c.rtf+2 only the last +2 is seconds, for that file. a.rtf has none and uses
        // LoopTime 1, so the first text shows for about 1 s and the second for about 2 s.
        var r = new RTFBlock.RTFBlock { BackColor = Color.FromArgb(128, 255, 0, 0), Filename = Path.Combine(dir, "a.rtf") + ";" + Path.Combine(dir, "b+c.rtf+2"), LoopTime = 1 };
        var rtb = r.Controls.OfType<RichTextBox>().Single();
        using (Ui.Zeige(200, 60, r))
        {
            r.LoadFileName();
            Assert.Contains("Erster", rtb.Text);
            // The RichTextBox must end up with the opaque red: the alpha of 128 is dropped.
            Assert.Equal(Color.Red.ToArgb(), rtb.BackColor.ToArgb());
            Assert.InRange(Ui.Dauer(() => rtb.Text.Contains("Zweiter")), 0.9, 15);
            Assert.InRange(Ui.Dauer(() => rtb.Text.Contains("Erster")), 1.9, 15);
        }
    }

    [Fact]
    public void LaufTextUndTextEffekteBewegenIhrenText()
    {
        var l = new ScrollTextLib.LaufText { LoopTime = 10 };
        var t = new TextEff.TextEffekte();
        using (Ui.Zeige(200, 40, l, t))
        {
            l.ScrollText = "Hallo Welt";
            t.Filename = "Hallo Welt";
            t.LoopTime = 50;
            l.StartAnimation();
            t.LoadFileName();
            // The scroll text enters at the right edge and moves left.
            Assert.True(Ui.Warte(() => Ui.Tinte(l)[0] >= 0));
            int x = Ui.Tinte(l)[0];
            // The text must move at least 10 pixels left of where it was first seen.
            Assert.True(Ui.Warte(() => { int n = Ui.Tinte(l)[0]; return n >= 0 && n < x - 10; }));
            // The typewriter adds one character after the other: a short line grows long.
            bool kurz = false;
            // kurz remembers that a right edge under 30 was seen at some point; the wait ends only
            // when the edge later passes 50.
            Assert.True(Ui.Warte(() => { int r = Ui.Tinte(t)[1]; kurz |= r < 30; return kurz && r > 50; }));
        }
    }

    [Fact]
    public void TextAnimationLaeuftAlsTickerUndSchreibmaschine()
    {
        var ticker = new TextAnimator.TextAnimation { Filename = "Hallo Welt", Typewriter = false, LoopTime = 20 };
        var schreib = new TextAnimator.TextAnimation { Filename = "Hallo Welt", Typewriter = true, LoopTime = 50, LongDelay = 300 };
        Label lt = ticker.Controls.OfType<Label>().Single(), ls = schreib.Controls.OfType<Label>().Single();
        using (Ui.Zeige(231, 61, ticker, schreib))
        {
            ticker.LoadFileName = true;
            schreib.LoadFileName = true;
            var gesehen = new System.Collections.Generic.List<string>();
            // The typewriter must end with the full text and an underscore cursor, and every text
            // seen on the way is recorded.
            Assert.True(Ui.Warte(() => { gesehen.Add(ls.Text); return ls.Text == "Hallo Welt_"; }));
            // At least one partial prefix must have shown, so the text grew rather than appearing
            // whole.
            Assert.Contains(gesehen, s => s.Length > 1 && s.Length < 11 && "Hallo Welt".StartsWith(s.TrimEnd('_')));
            // The typewriter must then start over from the first character.
            Assert.True(Ui.Warte(() => ls.Text == "H_"));
            Assert.True(Ui.Warte(() => lt.Text.Contains("Hallo Welt")));
            string s0 = lt.Text;
            Assert.True(Ui.Warte(() => lt.Text != s0));
        }
    }

    [Fact]
    public void TextAnimationZeigtDieTitelEinesFeeds()
    {
        string feed = Path.Combine(dir, "feed.xml");
        File.WriteAllText(feed, "<rss version=\"2.0\"><channel><title>Kanal</title><item><title>Alpha</title></item><item><title>Beta</title></item></channel></rss>");
        // With RssActivate, Filename is a feed address, here a file URI. The item titles, not the
        // channel title, must appear joined by " +++ ".
        var a = new TextAnimator.TextAnimation { Filename = new Uri(feed).AbsoluteUri, RssActivate = true, RssRefresh = 30, LoopTime = 20 };
        Label l = a.Controls.OfType<Label>().Single();
        using (Ui.Zeige(231, 61, a))
        {
            a.LoadFileName = true;
            Assert.True(Ui.Warte(() => l.Text.Contains("Alpha +++ Beta")));
            // Loading must leave RssRefresh at the value that was set.
            Assert.Equal(30, a.RssRefresh);
        }
    }

    [Fact]
    public void TextAnimationTeiltZuLangeWorteUndFolgtDerGroesse()
    {
        var schreib = new TextAnimator.TextAnimation { Filename = "Hallo Welt Eins Zwei", Typewriter = true, LoopTime = 20, LongDelay = 50 };
        var ticker = new TextAnimator.TextAnimation { Filename = "Hallo", Typewriter = false, LoopTime = 20 };
        Label ls = schreib.Controls.OfType<Label>().Single(), lt = ticker.Controls.OfType<Label>().Single();
        using (var f = Ui.Zeige(100, 61, schreib, ticker))
        {
            // "Hallo" fits, but not with the cursor after it: it is split, and nothing is lost.
            schreib.Width = TextRenderer.MeasureText("Hallo", schreib.Font).Width + 1;
            schreib.LoadFileName = true;
            var gesehen = new System.Collections.Generic.HashSet<string>();
            // The texts are collected without the cursor, and the wait ends once the last word
            // "Zwei" stands alone.
            Assert.True(Ui.Warte(() => { gesehen.Add(ls.Text.TrimEnd('_')); return gesehen.Contains("Zwei"); }));
            // "Hall" is the piece that proves "Hallo" was split.
            Assert.Contains("Hall", gesehen);
            // The ticker keeps running when its control grows wider than the text it was laid out for.
            ticker.LoadFileName = true;
            // The form is widened first, so the 1500-pixel ticker lies inside it.
            f.Width = 2000;
            ticker.Width = 1500;
            string s0 = lt.Text;
            Assert.True(Ui.Warte(() => lt.Text != s0 && lt.Text.Contains("Hallo")));
        }
    }

    [Fact]
    public void TextDateTimeFuelltDatumUndZeitJeKultur()
    {
        // &[Date] and &[Time] are replaced by the current time, formatted with Dateformat and
        // Timeformat in the named culture.
        var de = new TextDateTime.TextDateTime { Filename = "Heute &[Date] um &[Time]", Culture = "de-DE", Dateformat = "D", Timeformat = "HH:mm:ss" };
        var en = new TextDateTime.TextDateTime { Filename = "&[Time] &[Date]", Culture = "en-US", Dateformat = "d", Timeformat = "T" };
        using (Ui.Zeige(300, 30, de, en))
        {
            // vor and nach bracket the update, so the text must match one of the two, whichever
            // second the control read.
            DateTime vor = DateTime.Now;
            de.Align = "Middle";
            en.Align = "Right";
            DateTime nach = DateTime.Now;
            var cde = CultureInfo.CreateSpecificCulture("de-DE");
            var cen = CultureInfo.CreateSpecificCulture("en-US");
            Func<DateTime, string> fde = z => "Heute " + z.ToString("D", cde) + " um " + z.ToString("HH:mm:ss", cde);
            Func<DateTime, string> fen = z => z.ToString("T", cen) + " " + z.ToString("d", cen);
            Assert.Contains(de.Text, new[] { fde(vor), fde(nach) });
            Assert.Contains(en.Text, new[] { fen(vor), fen(nach) });
            string s = de.Text;
            // The time shows seconds, so the text must change within 5 s.
            Assert.True(Ui.Warte(() => de.Text != s, 5000));
        }
    }

    [Fact]
    public void TextDateTimeErsetztAuchMaskierteMarken()
    {
        // The &amp; forms of the marks must be replaced too, and InvariantCulture is given by
        // name.
        var t = new TextDateTime.TextDateTime { Filename = "&amp;[Date]|&amp;[Time]", Culture = "InvariantCulture", Dateformat = "yyyy-MM-dd", Timeformat = "HH" };
        using (Ui.Zeige(300, 30, t))
        {
            DateTime vor = DateTime.Now;
            t.Align = "Left";
            DateTime nach = DateTime.Now;
            // The separator '|' sits in the expected format string, giving for example a date in
            // yyyy-MM-dd form, then '|', then the hour.
            Assert.Contains(t.Text, new[] { vor.ToString("yyyy-MM-dd|HH"), nach.ToString("yyyy-MM-dd|HH") });
        }
    }

    // Mono 6.8's SerialPort cannot open a pty on Linux 5.13 and later (TIOCMGET/TIOCMSET give ENOTTY there),
    // so the test runs again in a child mono with this shim preloaded, which lets those calls pass on a pty.
    const string PtyShim = @"#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
int ioctl(int fd, unsigned long req, ...) {
  va_list ap; va_start(ap, req); void *arg = va_arg(ap, void *); va_end(ap);
  int r = ((int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, ""ioctl""))(fd, req, arg);
  if (r == -1 && errno == ENOTTY && (req == TIOCMGET || req == TIOCMSET)) { if (req == TIOCMGET) *(int *)arg = 0; r = 0; }
  return r;
}";

    [Fact]
    public void SerialSendetSequenzenBeiStartUndEnde()
    {
        // In the child process LD_PRELOAD names the shim, so the test body runs directly;
        // otherwise this is the parent, which builds the shim and starts the child.
        if ((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyioctl"))
        {
            SerialLauf();
            return;
        }
        string c = Path.Combine(dir, "ptyioctl.c"), so = Path.Combine(dir, "libptyioctl.so");
        File.WriteAllText(c, PtyShim);
        // Builds the shim as a shared library with gcc, waiting up to 60 s.
        Process.Start(new ProcessStartInfo("gcc", "-shared -fPIC -o " + so + " " + c + " -ldl") { UseShellExecute = false }).WaitForExit(60000);
        // Runs only this test again in a child mono through xunit.console from the build folder,
        // without parallel runs.
        var psi = new ProcessStartInfo("mono", "xunit.console.exe Tests.dll -parallel none -method ControlsTests.SerialSendetSequenzenBeiStartUndEnde") { WorkingDirectory = Application.StartupPath, UseShellExecute = false, RedirectStandardOutput = true };
        psi.EnvironmentVariables["LD_PRELOAD"] = so;
        using (var p = Process.Start(psi))
        {
            // The output is read asynchronously before the wait, so a full pipe cannot stall the
            // child.
            var aus = p.StandardOutput.ReadToEndAsync();
            if (!p.WaitForExit(120000)) p.Kill();
            // Passes only when the child's summary reports one test with no errors or failures;
            // the whole output becomes the failure message.
            Assert.True(aus.Result.Contains("Total: 1, Errors: 0, Failed: 0"), aus.Result);
        }
    }

    void SerialLauf()
    {
        string a = Path.Combine(dir, "ttyA"), b = Path.Combine(dir, "ttyB");
        string prop = Path.Combine(Application.StartupPath, "prop.xml");
        // socat links two connected ptys at ttyA and ttyB. Serial writes to ttyA, and the test
        // reads at ttyB.
        var socat = Process.Start(new ProcessStartInfo("socat", "-d -d pty,raw,echo=0,link=" + a + " pty,raw,echo=0,link=" + b) { UseShellExecute = false, RedirectStandardError = true });
        try
        {
            // Waits until socat has created both links.
            Assert.True(Ui.Warte(() => File.Exists(a) && File.Exists(b)));
            // prop.xml in the startup folder carries the port settings for Serial. The finally
            // block deletes it, so later runs start without it.
            File.WriteAllText(prop, "<prop><RS232 Com=\"" + a + "\" BaudRate=\"9600\" DataBits=\"8\" Parity=\"None\" StopBits=\"One\" /></prop>");
            using (var gegen = new SerialPort(b, 9600) { ReadTimeout = 500 })
            {
                gegen.Open();
                // Signal1 and Signal2 are hex byte lists in which both ',' and ';' separate bytes:
                // "02,41;03" must arrive as 0x02, 0x41, 0x03.
                var s = new Serial.Serial { Signal1 = "02,41;03", Signal2 = "1B,40", Delayed = 10 };
                var f = Ui.Zeige(50, 50, s);
                s.StarteCom();
                Assert.Equal(new byte[] { 0x02, 0x41, 0x03 }, Lies(gegen, 3));
                // Disposing the form must make Serial send Signal2.
                f.Dispose();
                Assert.Equal(new byte[] { 0x1B, 0x40 }, Lies(gegen, 2));
            }
        }
        finally
        {
            File.Delete(prop);
            // socat is killed and waited for even when an assertion fails.
            socat.Kill();
            socat.WaitForExit(5000);
        }
    }

    /// <summary>
    /// Collects up to n bytes, trying again after each 500 ms read timeout, for about 10 s at most.
    /// When time runs out it returns fewer bytes, so Assert.Equal shows what did arrive.
    /// </summary>
    static byte[] Lies(SerialPort p, int n)
    {
        var r = new System.Collections.Generic.List<byte>();
        var sw = Stopwatch.StartNew();
        while (r.Count < n && sw.ElapsedMilliseconds < 10000)
        {
            try { r.Add((byte)p.ReadByte()); } catch (TimeoutException) { }
        }
        return r.ToArray();
    }

    [Fact]
    public void LayoutViewOhneRootpfadLiestAusDemLayoutordner()
    {
        // Without Rootpfad the layout name is looked up in the layouts folder under the startup
        // folder. The random name keeps runs apart, and finally removes the file.
        string lot = Path.Combine(Application.StartupPath, "layouts", "vorschau_" + Guid.NewGuid().ToString("N"));
        File.WriteAllText(lot + ".lot", "<Controls><MaxX value=\"1024\" /><MaxY value=\"768\" /><Control type=\"Form\" BackColor=\"Blue\" BackgroundImage=\"\" /></Controls>");
        try
        {
            // Layoutfile is given without the .lot extension.
            var lv = new LayoutVorschau.LayoutView { Layoutfile = Path.GetFileName(lot) };
            lv.LeseLayout();
            Assert.Equal(1024, lv.Horizontal);
        }
        finally
        {
            File.Delete(lot + ".lot");
        }
    }

    [Fact]
    public void VlcPlayerBautSeineOptionenAusDenGesetztenWerten()
    {
        var v = new VLCPlayer.VLCPlayer1 { Vdev = "Kamera 1", Adev = "Mikrofon", Chroma = "YUY2", Channel = "5" };
        // composite must hold one dshow option for each value set, in the order vdev, adev,
        // chroma, tuner channel.
        Assert.Equal(new[] { ":dshow-vdev=Kamera 1", ":dshow-adev=Mikrofon", ":dshow-chroma=YUY2", ":dshow-tuner-channel=5" }, Editor.Feld<string[]>(v, "composite"));
    }

    [Fact]
    public void DynTextLaesstDieDateiNachDemSchliessenLos()
    {
        SchreibeVar("Temp", "21 C");
        var d = new DynText.DynText { Poolfolder = dir, Variablename = "Temp" };
        var f = Ui.Zeige(200, 40, d);
        d.Align = "Left";
        SchreibeVar("Temp", "22 C");
        Assert.True(Ui.Warte(() => d.Text == "22 C"));
        // Once the form is disposed, a later write must not reach the control: 2 s of message
        // pumping pass, and Filename keeps 22 C.
        f.Dispose();
        SchreibeVar("Temp", "23 C");
        Ui.Warte(() => false, 2000);
        Assert.Equal("22 C", d.Filename);
    }

    [Fact]
    public void LayoutViewZeichnetDieControlsMitBeschriftung()
    {
        File.WriteAllText(Path.Combine(dir, "test.lot"), "<Controls><MaxX value=\"800\" /><MaxY value=\"600\" />"
            + "<Control type=\"Form\" BackColor=\"Blue\" BackgroundImage=\"\" />"
            + "<Control type=\"DynText.DynText, DynText\" Left=\"20\" Top=\"20\" Width=\"300\" Height=\"100\" />"
            + "<Control type=\"Fremd.Typ, Fremd\" Left=\"400\" Top=\"20\" Width=\"300\" Height=\"100\" /></Controls>");
        // Faktor 2.0 halves the layout's coordinates in the drawing.
        var lv = new LayoutVorschau.LayoutView { Rootpfad = dir, Layoutfile = "test", Faktor = 2.0 };
        using (Ui.Zeige(400, 300, lv))
        {
            lv.LeseLayout();
            Assert.Equal(800, lv.Horizontal);
            Assert.Equal(600, lv.Vertikal);
            lv.Refresh();
            Application.DoEvents();
            // The back colour comes from the layout's Form entry.
            Assert.Equal(Color.Blue.ToArgb(), lv.BackColor.ToArgb());
            using (var bmp = Ui.Bild(lv))
            {
                // Counts dark pixels inside a box, starting 3 pixels in from its left edge and at
                // row 13, over 144 columns and 44 rows. For x0 = 10 that is columns 13 to 156 and
                // rows 13 to 56.
                Func<int, int> dunkel = x0 => Enumerable.Range(x0 + 3, 144).Sum(x => Enumerable.Range(13, 44).Count(y => bmp.GetPixel(x, y).GetBrightness() < 0.4));
                Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
                // Left 20 and Top 20 become 10 and 10 at Faktor 2, so pixel 12,12 lies inside the
                // first box. Left 400 becomes 200 for the second box.
                Assert.Equal(Color.Yellow.ToArgb(), bmp.GetPixel(12, 12).ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), bmp.GetPixel(202, 12).ToArgb());
                // The box of the known DynText type must carry dark text, and the box of the
                // unknown Fremd.Typ none.
                Assert.True(dunkel(10) > 20);
                Assert.Equal(0, dunkel(200));
            }
        }
    }
}
