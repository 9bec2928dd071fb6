/*
 * Black-box tests for TalraVia.exe, run under mono over TCP. Starte copies the program into a temp
 * folder, writes a prop.xml naming the pool folder and a free loopback port, and launches it.
 * Sende then delivers one message per connection, and Variablen reads the pool's dynamic.var back
 * as "name=text" pairs. The tests expect each message to be split at its first space into a
 * variable name and its text, with later values replacing earlier ones. Dispose kills the process
 * and removes the temp folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

// Runs the real TalraVia.exe from a temp copy with its own prop.xml.
public class TalraViaTests : IDisposable
{
    readonly string dir = Ui.TempDir();
    string pool;
    int port;
    Process proc;

    void Starte(bool mitPool)
    {
        string app = Path.Combine(dir, "app");
        pool = Path.Combine(dir, "pool");
        Directory.CreateDirectory(app);
        if (mitPool) Directory.CreateDirectory(pool);
        // Copies the executable along with any files starting with "System." from the test's own
        // startup folder.
        foreach (string f in Directory.GetFiles(Application.StartupPath, "*.*").Where(f => Path.GetFileName(f).StartsWith("TalraVia.exe") || Path.GetFileName(f).StartsWith("System.")))
            File.Copy(f, Path.Combine(app, Path.GetFileName(f)));
        // Binding to port 0 lets the OS pick a free port, which is read back and then released so
        // TalraVia can bind it.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        new XElement("prop", new XElement("Pool", new XAttribute("Folder", pool)), new XElement("TcpServer", new XAttribute("TcpPort", port))).Save(Path.Combine(app, "prop.xml"));
        proc = Process.Start(new ProcessStartInfo("mono", "TalraVia.exe") { WorkingDirectory = app, UseShellExecute = false });
    }

    TcpClient Verbinde(int ms)
    {
        var sw = Stopwatch.StartNew();
        while (true)
        {
            var c = new TcpClient();
            try { c.Connect(IPAddress.Loopback, port); return c; }
            catch (SocketException) { c.Close(); if (sw.ElapsedMilliseconds > ms) return null; Thread.Sleep(200); }
        }
    }

    // Sends one message and waits until TalraVia has handled it and closed the connection.
    void Sende(string msg)
    {
        using (var c = Verbinde(30000))
        {
            Assert.NotNull(c);
            var s = c.GetStream();
            s.ReadTimeout = 10000;
            byte[] b = Encoding.UTF8.GetBytes(msg);
            s.Write(b, 0, b.Length);
            // Closing the send side marks the end of the message; a Read returning 0 then shows
            // the server closed its end, and ReadTimeout turns a hang into an exception.
            c.Client.Shutdown(SocketShutdown.Send);
            Assert.Equal(0, s.Read(new byte[16], 0, 16));
        }
    }

    string[] Variablen()
    {
        // A missing text attribute yields "name=", because a null string concatenates as empty.
        return XDocument.Load(Path.Combine(pool, "dynamic.var")).Root.Elements("variable").Select(v => (string)v.Attribute("name") + "=" + (string)v.Attribute("text")).ToArray();
    }

    [Fact]
    public void EmpfangeneWerteLandenInDynamicVar()
    {
        Starte(true);
        Sende("Temp 21 C");
        Assert.Equal(new[] { "Temp=21 C" }, Variablen());
        Sende("Temp 22 C");
        Sende("Feuchte 40 %");
        Assert.Equal(new[] { "Temp=22 C", "Feuchte=40 %" }, Variablen());
    }

    [Fact]
    public void NachrichtOhneLeerzeichenGibtLeereVariable()
    {
        Starte(true);
        Sende("Alarm");
        Assert.Equal(new[] { "Alarm=" }, Variablen());
    }

    [Fact]
    public void KaputteVariablendateiHaeltDenServerNichtAuf()
    {
        Starte(true);
        File.WriteAllText(Path.Combine(pool, "dynamic.var"), "<variables><variable name=");
        Sende("Temp 21 C");
        // The valid file already holds Temp without text, so the assertion expects that entry to
        // be updated rather than duplicated.
        File.WriteAllText(Path.Combine(pool, "dynamic.var"), "<variables><variable name=\"Temp\" /></variables>");
        Sende("Temp 22 C");
        Assert.Equal(new[] { "Temp=22 C" }, Variablen());
    }

    [Fact]
    public void OhnePoolordnerLauschtEsNicht()
    {
        Starte(false);
        Thread.Sleep(5000);
        Assert.False(proc.HasExited);
        Assert.Null(Verbinde(0));
    }

    public void Dispose()
    {
        // Kill throws InvalidOperationException if the process has already exited, and that
        // exception is ignored so cleanup continues.
        try { proc.Kill(); proc.WaitForExit(5000); } catch (InvalidOperationException) { }
        Directory.Delete(dir, true);
    }
}
