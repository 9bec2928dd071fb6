using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValbeRa;
using Xunit;

// Drives the editor as a user does: its own handlers, controls and dialogs.
static class Editor
{
    const BindingFlags Alle = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    // Starts the editor's main window the way Program.Main does.
    public static MainForm Starte()
    {
        var f = new MainForm();
        f.Show();
        Ui.Warte(() => f.Visible);
        return f;
    }

    public static T Feld<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, Alle).GetValue(o);
    }

    public static void Setze(object o, string name, object wert)
    {
        o.GetType().GetField(name, Alle).SetValue(o, wert);
    }

    // Calls a method of o, e.g. a handler: Rufe(f, "kryptonRibbonGroupButtonSave_Click", null, EventArgs.Empty).
    public static object Rufe(object o, string methode, params object[] args)
    {
        return o.GetType().GetMethod(methode, Alle).Invoke(o, args);
    }

    // Clicks a button, ribbon entry or menu item held in field feld of o.
    public static void Klick(object o, string feld)
    {
        object c = Feld<object>(o, feld);
        c.GetType().GetMethod("PerformClick").Invoke(c, null);
        Application.DoEvents();
    }

    // Runs bedienen once on the next open form that passt accepts (a modal dialog or a message box), when it is the
    // newest visible form (no dialog of its own is open over it).
    public static void Bei(Func<Form, bool> passt, Action<Form> bedienen)
    {
        var t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
            if (f == null || !passt(f)) return;
            t.Stop();
            t.Dispose();
            bedienen(f);
        };
        t.Start();
    }

    public static void Bei<T>(Action<T> bedienen) where T : Form
    {
        Bei(f => f is T, f => bedienen((T)f));
    }

    // Answers the next message box with r; its text goes to text[0] when given.
    public static void Antworte(DialogResult r, string[] text = null)
    {
        Bei(f => f.GetType().Name == "MessageBoxForm", f =>
        {
            if (text != null) text[0] = Feld<string>(f, "msgbox_text");
            f.DialogResult = r;
        });
    }

    // Answers every message box with OK until disposed and keeps their texts.
    public sealed class Meldungen : IDisposable
    {
        public readonly System.Collections.Generic.List<string> Texte = new System.Collections.Generic.List<string>();
        readonly Timer t = new Timer { Interval = 50 };

        public Meldungen()
        {
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None).ToList())
                {
                    Texte.Add(Feld<string>(f, "msgbox_text"));
                    f.DialogResult = DialogResult.OK;
                }
            };
            t.Start();
        }

        public void Dispose() { t.Dispose(); }
    }

    // Runs the start's licence check as Program.Main does, answering its messages and key dialog with OK.
    public static void Pruefe()
    {
        bool fertig = false;
        Action weiter = null;
        weiter = () => Bei(f => fertig || f.GetType().Name == "MessageBoxForm" || f is FrmKeyInput, f =>
        {
            if (fertig) return;
            f.DialogResult = DialogResult.OK;
            weiter();
        });
        weiter();
        try
        {
            typeof(MainForm).Assembly.GetType("ValbeRa.Program").GetMethod("PruefeLizenz", Alle).Invoke(null, null);
        }
        finally
        {
            fertig = true;
        }
    }

    // Empties the run-time folders beside the program.
    public static void Leere()
    {
        foreach (string ordner in new[] { "layouts", "projects", "pool" })
        {
            string pfad = Path.Combine(Application.StartupPath, ordner);
            if (Directory.Exists(pfad)) Directory.Delete(pfad, true);
            Directory.CreateDirectory(pfad);
        }
    }
}

public class MainFormTests
{
    [Fact]
    public void EditorStartsWithItsPanesListsAndCalendar()
    {
        Editor.Leere();
        File.WriteAllText(Path.Combine(Application.StartupPath, "projects", "Shop.projekt"), "<Projekt begin=\"6:00\" end=\"22:00\" />");
        Directory.CreateDirectory(Path.Combine(Application.StartupPath, "layouts", "Filiale"));
        File.WriteAllText(Path.Combine(Application.StartupPath, "layouts", "Start.lot"), "<Controls><MaxX value=\"800\" /><MaxY value=\"600\" /><Control type=\"Form\" BackColor=\"255;0;0;0\" /></Controls>");
        MainForm f = Editor.Starte();
        try
        {
            Assert.Equal("Shop", Editor.Feld<ListView>(f, "listViewProject").Items[0].Text);
            ListView layouts = Editor.Feld<ListView>(f, "listViewLayouts");
            Assert.Equal(new[] { "Filiale", "Start" }, layouts.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { 0, 1 }, layouts.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
            layouts.Items[1].Selected = true;
            Application.DoEvents();
            Assert.Equal("Start", Editor.Feld<LayoutVorschau.LayoutView>(f, "layoutView").Layoutfile);
            var vorschau = Editor.Feld<LayoutVorschau.LayoutView>(f, "layoutView");
            Assert.Equal(800, vorschau.Horizontal);
            Assert.InRange(vorschau.Width, 800 / vorschau.Faktor - 1, 800 / vorschau.Faktor);
            Assert.Equal("Home", Editor.Feld<ComponentFactory.Krypton.Ribbon.KryptonRibbonTab>(f, "kryptonRibbonTab1").Text);
            Assert.True(Editor.Feld<Control>(f, "dayView1").Width > 100);
        }
        finally
        {
            f.Dispose();
        }
    }

    [Fact]
    public void StartPrueftDieLizenzUndLaeuftAlsDemo()
    {
        MainForm.ProgrammArt = null;
        try
        {
            Editor.Pruefe();
            Assert.Equal("Demo", MainForm.ProgrammArt);
        }
        finally
        {
            MainForm.ProgrammArt = null;
        }
    }
}
