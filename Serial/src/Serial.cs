/*
 * Provides a control that sends configured hex byte sequences over a serial port, one set when
 * started and another when the control is disposed. StarteCom splits Signal1 and Signal2 into
 * sequences and takes the port settings from prop.xml beside the application, or from built-in
 * defaults. It then opens the port and writes the start sequences. Dispose runs EndBefehle, which
 * reopens the port with the same stored settings, writes the end sequences and closes it. The
 * settings are kept as strings in com, baudrate, databits, parity and stopbits, and LadePort turns
 * them into SerialPort properties.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Xml;
using System.Threading;
namespace Serial
{
    public class Serial : UserControl
    {
        private string signal1 = String.Empty;
        private string signal2 = String.Empty;
        private int verzoegerung = 100;   /* Verzögerung zwischen zwei Sequenzen */
        /// <summary>
        /// delimiter separates sequences within Signal1 and Signal2, and komma separates the hex
        /// bytes inside one sequence.
        /// </summary>
        private char[] delimiter = new char[] { ';' };
        private char[] komma = new char[] { ',' };
        private string com = String.Empty;
        private string baudrate = String.Empty;
        private string databits = String.Empty;
        private string parity = String.Empty;
        private string stopbits = String.Empty;
        private string[] inputs;
        private string[] outputs;
        private System.ComponentModel.IContainer components;
        private SerialPort port;
        public string Signal1
        {
            set
            {
                this.signal1 = value;
            }

            get
            {
                return this.signal1;
            }
        }
        public string Signal2
        {
            set
            {
                this.signal2 = value;
            }

            get
            {
                return this.signal2;
            }
        }
        /// <summary>
        /// Milliseconds Thread.Sleep waits after each sequence, including the last, so N sequences
        /// block the calling thread for N times this value.
        /// </summary>
        public int Delayed
        {
            set
            {
                this.verzoegerung = value;
            }

            get
            {
                return this.verzoegerung;
            }
        }

        public Serial()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Startet die serielle Komm
        /// </summary>
        public void StarteCom()
        {
            // Must run before StartBefehle, which reads inputs without a null check; outputs is
            // filled here too, for EndBefehle later.
            SplitSequenz();
            if (File.Exists(Path.Combine(Application.StartupPath, "prop.xml")))
            {
                LadeProperties();
            }
            else
            {
                SetzeProperties();
            }
            StartBefehle();
        }

        /// <summary>
        /// Nimmt die SerialString auseinander
        /// </summary>
        private void SplitSequenz()
        {
            // Blank or whitespace-only text yields a single empty entry, which the send loops
            // treat as no sequences at all.
            if (this.signal1.Trim() != "")
            {
                this.inputs = this.signal1.Split(delimiter);
            }
            else
            {
                this.inputs = new string[] { "" };
            }

            if (this.signal2.Trim() != "")
            {
                this.outputs = this.signal2.Split(delimiter);
            }
            else
            {
                this.outputs = new string[] { "" };
            }
        }

        /// <summary>
        /// Lädt die externe prop.xml Datei
        /// </summary>
        private void LadeProperties()
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(Path.Combine(Application.StartupPath, "prop.xml"));
                XmlNode prop = doc.DocumentElement;
                // A missing RS232 element or attribute throws a NullReferenceException, caught
                // below, so any values already read are all replaced by the defaults.
                XmlNode rs232 = prop.SelectSingleNode("child::RS232");
                this.com = rs232.Attributes["Com"].Value.Trim();
                this.baudrate = rs232.Attributes["BaudRate"].Value.Trim();
                this.databits = rs232.Attributes["DataBits"].Value.Trim();
                this.parity = rs232.Attributes["Parity"].Value.Trim();
                this.stopbits = rs232.Attributes["StopBits"].Value.Trim();
            }
            catch
            {
                SetzeProperties();                
            }
        }

        /// <summary>
        /// Standardwerte
        /// </summary>
        private void SetzeProperties()
        {
            this.com = "COM1";
            this.baudrate = "57600";
            this.databits = "8";
            this.parity = "None";
            this.stopbits = "One";
        }

        /// <summary>
        /// Einstellungen an COM schicken
        /// </summary>
        private void LadePort()
        {           
            // Closed first because PortName cannot be changed while the port is open; this also
            // lets EndBefehle call LadePort again on a port StartBefehle left open.
            if(port.IsOpen)
            {
                port.Close();
            }
            if(com != "")
            {                
                port.PortName = com.Trim();
            }
            else
            {                
                port.PortName = "COM1";
            }
            try
            {
                // An empty or non-numeric string falls back to 57600, as happens when StarteCom
                // was never called and the fields are still empty.
                port.BaudRate = int.Parse(this.baudrate);
            }
            catch
            {
                port.BaudRate = 57600;
            }
            try
            {                
                port.DataBits = int.Parse(this.databits);
            }
            catch
            {                
                port.DataBits = 8;
            }
            if(this.parity != "")
            {
                if (this.parity.Trim() == "None")
                {
                    port.Parity = Parity.None;
                }
                else if (this.parity.Trim() == "Even")
                {
                    port.Parity = Parity.Even;
                }
                else if (this.parity.Trim() == "Mark")
                {
                    port.Parity = Parity.Mark;
                }
                else if (this.parity.Trim() == "Odd")
                {
                    port.Parity = Parity.Odd;
                }
                else if (this.parity.Trim() == "Space")
                {
                    port.Parity = Parity.Space;
                }
                else
                {
                    port.Parity = Parity.None;
                }
            }
            else
            {
                port.Parity = Parity.None;
            }
            // A value other than the four listed leaves the port's current StopBits unchanged.
            if(this.stopbits != "")
            {
                if (this.stopbits.Trim() == "None")
                {
                    // SerialPort rejects StopBits.None, so the port keeps one stop bit.
                    port.StopBits = StopBits.One;
                }
                else if (this.stopbits.Trim() == "One")
                {
                    port.StopBits = StopBits.One;
                }
                else if (this.stopbits.Trim() == "OnePointFive")
                {
                    port.StopBits = StopBits.OnePointFive;
                }
                else if (this.stopbits.Trim() == "Two")
                {
                    port.StopBits = StopBits.Two;
                }
            }
            else
            {
                port.StopBits = StopBits.One;
            }
            // Port öffnen
            try
            {
                // A failed open is ignored; the port stays closed, and the IsOpen checks in the
                // send loops skip every write while the delays still run.
                port.Open();
            }
            catch
            {
            }
        }

        private void StartBefehle()
        {
            LadePort();
            // Example with Signal1 "A0,01;B2" and Delayed 100: writes bytes 0xA0 0x01, waits 100
            // ms, writes 0xB2, waits 100 ms.
            if(this.inputs.Length > 0 && this.inputs[0] != "")
            {                
                for (int i = 0; i < this.inputs.Length; i++)
                {
                    string[] seq = this.inputs[i].Split(komma);
                    byte[] daten = new byte[seq.Length];
                    // Array mit Hexwerten befüllen
                    for (int k = 0; k < seq.Length; k++)
                    {
                        // Each token is parsed as hexadecimal; a token that is not valid hex
                        // throws out of this method, and no later sequences are sent.
                        daten[k] = (byte)Convert.ToInt32(seq[k], 16);
                    }
                    // Daten senden
                    if(port.IsOpen)
                    {
                        port.Write(daten, 0, daten.Length);
                    }
                    // kurz warten
                    Thread.Sleep(this.verzoegerung);
                }
            }
        }

        private void EndBefehle()
        {
            LadePort();
            // outputs is still null if StarteCom never ran; the port is opened with fallback
            // settings and closed again in that case.
            if (this.outputs != null && this.outputs.Length > 0 && this.outputs[0] != "")
            {
                for (int i = 0; i < this.outputs.Length; i++)
                {
                    string[] seq = this.outputs[i].Split(komma);
                    byte[] daten = new byte[seq.Length];
                    // Array mit Hexwerten befüllen
                    for (int k = 0; k < seq.Length; k++)
                    {
                        daten[k] = (byte)Convert.ToInt32(seq[k], 16);
                    }
                    // Daten senden
                    if (port.IsOpen)
                    {
                        port.Write(daten, 0, daten.Length);
                    }
                    // kurz warten
                    Thread.Sleep(this.verzoegerung);
                }
            }
            try
            {
                port.Close();
            }
            catch
            {                
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Runs before components.Dispose because the port belongs to that container and would
            // otherwise be disposed before the end sequences are written; it runs on every Dispose
            // call, whatever disposing is.
            this.EndBefehle();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the port inside the components container, so disposing components also disposes
        /// the port.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.port = new SerialPort(this.components);
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Name = "Serial";
            this.ResumeLayout(false);
        }
    }
}
