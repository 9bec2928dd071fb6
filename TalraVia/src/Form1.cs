/*
 * Runs a TCP server that sits only in the notification area and stores name/value messages from
 * clients as XML elements in a file named dynamic.var inside a pool folder. On load, the form
 * reads the port and folder from prop.xml next to the executable, falling back to 11000 and a
 * "pool" subfolder, and starts the background worker only when that folder exists. The worker
 * accepts one connection at a time and hands it to Empfangen, which starts an asynchronous read
 * chain and blocks until readCallback sets the client state's Waiter. The static portnumber and
 * poolfolder are written on the UI thread before the worker starts, and are then read by the
 * worker and by every callback.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Xml;

namespace TalraVia {
    public partial class Form1 : Form {
        /// <summary>
        /// Stays at 11000 when prop.xml is missing or unreadable, or when it has no parsable
        /// TcpPort.
        /// </summary>
        private static int portnumber = 11000;
        /// <summary>
        /// LadePoolFolder returns StartupPath to mean "not configured", and Form1_Load tests for
        /// exactly that value.
        /// </summary>
        private static string poolfolder = Application.StartupPath;
        public Form1() {
            InitializeComponent();
        }

        /// <summary>
        /// Port and folder must be loaded before StarteServer, because the worker reads portnumber
        /// when it creates the listener, and each callback reads poolfolder.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {
            this.Text = Application.ProductName + " Version " + Application.ProductVersion;
            notifyIcon1.Icon = this.Icon;
            notifyIcon1.Text = Application.ProductName;
            this.Visible = false;

            portnumber = LadePort();
            poolfolder = LadePoolFolder();

            // A configured folder equal to the startup directory counts as no setting. With no
            // prop.xml, for example, the pool is StartupPath\pool.
            if (poolfolder == Application.StartupPath) {
                poolfolder = Path.Combine(Application.StartupPath, "pool");
            }

            // The folder is never created here. If it is missing, the worker is not started, and
            // the tray tooltip keeps the error text.
            if (Directory.Exists(poolfolder)) {
                notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                notifyIcon1.BalloonTipTitle = Application.ProductName + " V " + Application.ProductVersion;
                notifyIcon1.BalloonTipText = "Port: " + portnumber + "\nFolder: " + poolfolder;
                notifyIcon1.ShowBalloonTip(2000);

                StarteServer();
            }
            else {
                notifyIcon1.BalloonTipIcon = ToolTipIcon.Error;
                notifyIcon1.BalloonTipTitle = Application.ProductName + " V " + Application.ProductVersion + " Error";
                notifyIcon1.BalloonTipText = "The pool directory does not exist. The server can not be started.";
                notifyIcon1.ShowBalloonTip(10000);
                notifyIcon1.Text = Application.ProductName + " [10]The server can't be started.";
            }
        }

        private void exitSimpleTcpServerToolStripMenuItem_Click(object sender, EventArgs e) {
            worker.CancelAsync();
            Application.Exit();
        }

        /// <summary>
        /// Returns the TcpPort attribute of the root's TcpServer child. Any failure, such as a
        /// missing file, bad XML, a missing element or attribute, or non-numeric text, yields
        /// 11000. For example, &lt;Config&gt;&lt;TcpServer TcpPort="12000"/&gt;&lt;/Config&gt;
        /// gives 12000.
        /// </summary>
        private int LadePort() {
            XmlDocument configfile = new XmlDocument();
            configfile.XmlResolver = null;
            if (File.Exists(Path.Combine(Application.StartupPath, "prop.xml"))) {
                try {
                    configfile.Load(Path.Combine(Application.StartupPath, "prop.xml"));
                }
                catch {
                    return 11000;
                }
            }
            else {
                return 11000;
            }
            XmlNode root = configfile.DocumentElement;
            XmlNode xNode = root.SelectSingleNode("child::TcpServer");
            if (xNode != null) {
                try {
                    // A missing attribute makes .Value throw, and so does text that Int32.Parse
                    // rejects. Both fall through to the final return of 11000.
                    return Int32.Parse(xNode.Attributes["TcpPort"].Value);
                }
                catch {
                }
            }
            return 11000;
        }

        /// <summary>
        /// Uses the same lookup pattern as LadePort, for the trimmed Folder attribute of the Pool
        /// child. On every failure it returns StartupPath, which Form1_Load turns into the pool
        /// subfolder.
        /// </summary>
        private string LadePoolFolder() {
            XmlDocument configfile = new XmlDocument();
            configfile.XmlResolver = null;
            if (File.Exists(Path.Combine(Application.StartupPath, "prop.xml"))) {
                try {
                    configfile.Load(Path.Combine(Application.StartupPath, "prop.xml"));
                }
                catch {
                    return Application.StartupPath;
                }
            }
            else {
                return Application.StartupPath;
            }
            XmlNode root = configfile.DocumentElement;
            XmlNode xNode = root.SelectSingleNode("child::Pool");
            if (xNode != null) {
                try {
                    return xNode.Attributes["Folder"].Value.Trim();
                }
                catch {
                }
            }
            return Application.StartupPath;
        }

        private void StarteServer() {
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread and listens on all interfaces. Clients are served
        /// strictly one after another, because Empfangen returns only after the message has been
        /// handled.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e) {
            TcpListener serverSocket = new TcpListener(IPAddress.Any, portnumber);
            serverSocket.Start();

            while (true) {
                TcpClient clientSocket = serverSocket.AcceptTcpClient();
                // An exception from one client is swallowed so the loop goes on accepting the next
                // connection.
                try {
                    Empfangen(clientSocket);
                }
                catch (Exception) {
                }
                clientSocket.Close();
            }
        }

        /// <summary>
        /// Blocks until readCallback sets Waiter, which happens both after storing and after a read
        /// error. If the stream cannot be read, the connection is closed without storing anything.
        /// </summary>
        public static void Empfangen(TcpClient clientRequest) {
            NetworkStream networkStream = clientRequest.GetStream();
            ClientState clientstate = new ClientState(networkStream, clientRequest);
            if (networkStream.CanRead) {
                networkStream.BeginRead(clientstate.Buffer, 0, clientstate.Buffer.Length, new AsyncCallback(readCallback), clientstate);
                clientstate.Waiter.WaitOne();
            }
            networkStream.Close();
            clientRequest.Close();
        }

        /// <summary>
        /// Each call completes one read. A non-zero byte count starts the next read with this
        /// method as its callback, so the whole message is collected before parsing. A count of
        /// zero means the client has closed its sending side, and that ends the message.
        /// </summary>
        public static void readCallback(IAsyncResult ar) {
            ClientState cs = (ClientState)ar.AsyncState;
            NetworkStream networkStream = cs.NetStream;

            int n = -1;
            try {
                n = networkStream.EndRead(ar);
                // The decoder keeps a character that is split between two reads.
                char[] zeichen = new char[cs.Decoder.GetCharCount(cs.Buffer, 0, n)];
                cs.Decoder.GetChars(cs.Buffer, 0, n, zeichen, 0);
                cs.Message.Append(zeichen);

                // The zero-byte read that ends a message still passes through the decoding above,
                // but it appends nothing.
                if (n != 0) {
                    networkStream.BeginRead(cs.Buffer, 0, cs.Buffer.Length, new AsyncCallback(readCallback), cs);
                    return;
                }
            }
            catch (Exception) {
                // No file is written on a read or decode error, but Waiter must still be set, or
                // Empfangen would wait forever.
                cs.Waiter.Set();
                return;
            }

            string variablename = string.Empty;
            string variablecontent = string.Empty;

            // The message is split at its first space only. "temp 21 C" gives the name "temp" and
            // the content "21 C". With no space, the whole message becomes the name and the
            // content is empty.
            if (cs.Message.ToString().IndexOf(" ") > -1) {
                variablename = cs.Message.ToString().Substring(0, cs.Message.ToString().IndexOf(" "));
                variablecontent = cs.Message.ToString().Substring(cs.Message.ToString().IndexOf(" ") + 1);
            }
            else {
                variablename = cs.Message.ToString();
                variablecontent = string.Empty;
            }


            // Whatever goes wrong with the file, the waiting Empfangen is let go.
            try {
                // The first variable element anywhere in the document whose name matches exactly
                // (case-sensitive) gets its text replaced. Later duplicates are left unchanged.
                // With no match, a new element is appended to the root.
                if (File.Exists(Path.Combine(poolfolder, "dynamic.var"))) {
                    XmlDocument variablefile = new XmlDocument();
                    variablefile.XmlResolver = null;
                    variablefile.Load(Path.Combine(poolfolder, "dynamic.var"));
                    XmlNode root = variablefile.DocumentElement;
                    XmlNode variable = null;
                    foreach (XmlNode candidate in root.SelectNodes("//variable")) {
                        XmlAttribute nameAttribute = candidate.Attributes["name"];
                        if (nameAttribute != null && nameAttribute.Value == variablename) {
                            variable = candidate;
                            break;
                        }
                    }
                    if (variable != null) {
                        ((XmlElement)variable).SetAttribute("text", variablecontent);
                    }
                    else {
                        XmlNode xmlVariable = variablefile.CreateElement("variable");
                        XmlAttribute nameAttribute = variablefile.CreateAttribute("name");
                        nameAttribute.Value = variablename;
                        XmlAttribute textAttribute = variablefile.CreateAttribute("text");
                        textAttribute.Value = variablecontent;

                        xmlVariable.Attributes.Append(nameAttribute);
                        xmlVariable.Attributes.Append(textAttribute);
                        root.AppendChild(xmlVariable);
                    }
                    variablefile.Save(Path.Combine(poolfolder, "dynamic.var"));
                }
                else {
                    // The first write creates the file with an XML declaration and a variables
                    // root holding this one variable.
                    XmlDocument variablefile = new XmlDocument();
                    XmlNode xmlDeclaration = variablefile.CreateXmlDeclaration("1.0", "UTF-8", null);
                    variablefile.AppendChild(xmlDeclaration);

                    XmlNode xmlVariables = variablefile.CreateElement("variables");
                    variablefile.AppendChild(xmlVariables);

                    XmlNode xmlVariable = variablefile.CreateElement("variable");
                    XmlAttribute nameAttribute = variablefile.CreateAttribute("name");
                    nameAttribute.Value = variablename;
                    XmlAttribute textAttribute = variablefile.CreateAttribute("text");
                    textAttribute.Value = variablecontent;

                    xmlVariable.Attributes.Append(nameAttribute);
                    xmlVariable.Attributes.Append(textAttribute);
                    xmlVariables.AppendChild(xmlVariable);

                    variablefile.Save(Path.Combine(poolfolder, "dynamic.var"));
                }
            }
            catch (Exception) {
            }

            // Reached after success and also after any file error, since those exceptions are
            // swallowed above, so Empfangen is always released.
            cs.Waiter.Set();
        }
    }
}
