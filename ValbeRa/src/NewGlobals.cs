/*
 * A settings dialog that edits the app's schedule, web service, serial port, TCP server and
 * screen-resolution options. The constructor fills the serial and TCP controls from prop.xml and
 * the resolution list from its own file. The Load event then copies the application settings into
 * the schedule and web service controls. OK checks the URL and calls speichereEinstellungen, which
 * writes all stores in a fixed order and then sets DialogResult. Cancel closes the form through
 * its designer DialogResult, so edits are dropped and nothing is written. The only state shared
 * across handlers is the setzepfad flag and the reused wsv proxy.
 */
namespace ValbeRa
{
    using ComponentFactory.Krypton.Navigator;
    using ComponentFactory.Krypton.Toolkit;
    using ValbeRa.localhost;
    using ValbeRa.Properties;
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Net;
    using System.Windows.Forms;
    using System.Xml;

    public class NewGlobals : KryptonForm
    {
        /// <summary>
        /// One proxy instance serves every connection test. btnWebTest_Click overwrites its Url and
        /// Credentials each time, so no value carries over from an earlier test.
        /// </summary>
        private localhost.wbd wsv = new localhost.wbd();
        /// <summary>
        /// False in each new dialog instance. Only the pool folder button sets it, and only
        /// speichereEinstellungen reads it.
        /// </summary>
        private bool setzepfad;
        /// <summary>
        /// Points at the shared default settings object, so values assigned here are what
        /// Settings.Default returns elsewhere. Props.Save in speichereEinstellungen makes them
        /// persistent.
        /// </summary>
        private ValbeRa.Properties.Settings Props = ValbeRa.Properties.Settings.Default;
        /// <summary>
        /// Holds the tooltip created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private KryptonPanel kryptonPanel1;
        private KryptonButton kryptonButton2;
        private KryptonButton kryptonButton1;
        private KryptonNavigator kryptonNavigator1;
        private KryptonPage kryptonPage1;
        private KryptonPanel kryptonPanel2;
        private KryptonButton kryptonButtonStandardPoolFolder;
        private CheckBox checkBox7;
        private CheckBox checkBox6;
        private CheckBox checkBox5;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private NumericUpDown numericUpDown5;
        private NumericUpDown numericUpDown4;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown2;
        private NumericUpDown numericUpDown1;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel kryptonLabel4;
        private KryptonLabel kryptonLabel3;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel1;
        private KryptonPage kryptonPage2;
        private KryptonPanel kryptonPanel3;
        private CheckBox ckbService;
        private KryptonLabel kryptonLabel6;
        private TextBox txtServiceUrl;
        private ToolTip toolTip1;
        private KryptonLabel kryptonLabel8;
        private TextBox txtWebUser;
        private KryptonLabel kryptonLabel7;
        private TextBox txtWebPassword;
        private KryptonButton btnWebTest;
        private KryptonLabel lblWebTest;
        private KryptonPage kryptonPage3;
        private KryptonPanel kryptonPanel4;
        private KryptonLabel kryptonLabel9;
        private ComboBox cmbStopSelect;
        private ComboBox cmbParitySelect;
        private ComboBox cmbDataSelect;
        private ComboBox cmbBaudSelect;
        private ComboBox cmbPorts;
        private KryptonLabel kryptonLabel13;
        private KryptonLabel kryptonLabel12;
        private KryptonLabel kryptonLabel11;
        private KryptonLabel kryptonLabel10;
        private KryptonPage kryptonPage4;
        private ListView listResolution;
        private ColumnHeader cDescription;
        private ColumnHeader cWidth;
        private ColumnHeader cHeight;
        private KryptonButton btnResAdd;
        private KryptonButton btnResMinus;
        private KryptonButton btnResEdit;
        private KryptonPage kryptonPageTcpServer;
        private KryptonPanel kryptonPanel5;
        private MaskedTextBox mskTcpPort;
        private CheckBox ckbTcpServerAutostart;
        private KryptonLabel kryptonLabel18;

        /// <summary>
        /// Settings dialog. It keeps its data in three places: the application settings (schedule
        /// and web service), prop.xml next to the executable (serial port and TCP server), and
        /// device\resolution.xml (screen resolutions).
        /// </summary>
        public NewGlobals()
        {
            // Must come first: every control field is null until InitializeComponent creates it.
            this.InitializeComponent();
            // Replaces the designer placeholder text, so the label is blank until a test has run.
            this.lblWebTest.Text = "";
            // The port list has to be filled before ReadPropXML runs. FindStringExact only matches
            // items that already exist, so a saved COM port would otherwise find no match and be
            // left unselected.
            string[] portNames = SerialPort.GetPortNames();
            // Lists only ports present when the dialog opens. A device plugged in later appears
            // only after the dialog is opened again.
            foreach (string port in portNames)
            {
                this.cmbPorts.Items.Add(port);
            }
            this.ReadPropXML();
            // Resolution load errors only raise a message box, so the dialog still opens with
            // whatever rows were read.
            this.LadeResolutions();
        }
        /// <summary>
        /// Appends a new row only when the editor returns OK. Descriptions are not compared, so the
        /// same entry can be added twice and is then saved twice.
        /// </summary>
        private void btnResAdd_Click(object sender, EventArgs e)
        {
            resolutions resolutions = new resolutions();
            if (resolutions.ShowDialog() == DialogResult.OK)
            {
                // The column order is description, width, height. btnResEdit and ResolutionSave
                // read SubItems 0, 1 and 2 in that same order.
                ListViewItem item = this.listResolution.Items.Add(resolutions.Descr);
                item.SubItems.Add(resolutions.Reswidth.ToString());
                item.SubItems.Add(resolutions.Resheight.ToString());
            }
        }
        private void btnResEdit_Click(object sender, EventArgs e)
        {
            resolutions resolutions = new resolutions();
            // Needs a selected row. MultiSelect is off, so index 0 is the only selected row.
            if (this.listResolution.SelectedItems.Count > 0)
            {
                resolutions.Descr = this.listResolution.SelectedItems[0].SubItems[0].Text;
                // The width and height cells are parsed back to integers, so they must hold plain
                // numbers. Text that is not a number throws here.
                resolutions.Reswidth = int.Parse(this.listResolution.SelectedItems[0].SubItems[1].Text);
                resolutions.Resheight = int.Parse(this.listResolution.SelectedItems[0].SubItems[2].Text);
                // Cancel in the editor leaves the row exactly as it was.
                if (resolutions.ShowDialog() == DialogResult.OK)
                {
                    this.listResolution.SelectedItems[0].SubItems[0].Text = resolutions.Descr;
                    this.listResolution.SelectedItems[0].SubItems[1].Text = resolutions.Reswidth.ToString();
                    this.listResolution.SelectedItems[0].SubItems[2].Text = resolutions.Resheight.ToString();
                }
            }
        }
        /// <summary>
        /// Removes the row from the list only. resolution.xml changes only when OK saves, so Cancel
        /// keeps the removed entry on disk.
        /// </summary>
        private void btnResMinus_Click(object sender, EventArgs e)
        {
            if (this.listResolution.SelectedItems.Count > 0)
            {
                this.listResolution.Items.Remove(this.listResolution.SelectedItems[0]);
            }
        }
        /// <summary>
        /// The URL and credentials are applied to the shared proxy before each test, so the test
        /// always uses what is currently typed in. Exceptions from the call are shown in the label
        /// instead of being thrown.
        /// </summary>
        private void btnWebTest_Click(object sender, EventArgs e)
        {
            // Cleared first so the result of an earlier test is not left showing next to the new
            // values.
            this.lblWebTest.Text = "";
            // Trimmed the same way as on save, so the test uses the value that OK would store.
            this.wsv.Url = this.txtServiceUrl.Text.Trim();
            this.wsv.Credentials = new NetworkCredential(this.txtWebUser.Text.Trim(), this.txtWebPassword.Text.Trim());
            try
            {
                // The call runs on the UI thread, so the dialog does not respond until it returns
                // or throws.
                if (this.wsv.VerbindungsTest())
                {
                    this.lblWebTest.Text = "Test OK!";
                }
                else
                {
                    this.lblWebTest.Text = "Error - No Connection";
                }
            }
            catch (Exception exception)
            {
                // Faults such as a malformed URL or a failed HTTP request end up here as readable
                // text, not as an unhandled exception.
                this.lblWebTest.Text = exception.Message;
            }
        }
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            // A URL is required only when the web service is enabled. On this error the dialog
            // stays open with nothing saved.
            if (this.ckbService.Checked && (this.txtServiceUrl.Text.Trim() == ""))
            {
                // A URL made only of spaces trims to empty and also leads here.
                MessageBox.Show("The URL is missing for the web service.");
            }
            else
            {
                // The only path that writes anything. Cancel never reaches it.
                this.speichereEinstellungen();
            }
        }
        
        /// <summary>
        /// Only sets a flag here. The path is actually cleared when the dialog is saved.
        /// </summary>
        private void kryptonButtonStandardPoolFolder_Click(object sender, EventArgs e)
        {
            // There is no way to reset the flag within the same dialog; pressing the button again
            // changes nothing.
            this.setzepfad = true;
        }

        /// <summary>
        /// Fills the list from device\resolution.xml. A missing file, bad XML or a Resolution
        /// element without one of the three attributes stops the loading with a message box, and
        /// rows added before the error stay in the list.
        /// </summary>
        private void LadeResolutions()
        {
            // Cleared so that calling this again does not duplicate rows.
            this.listResolution.Items.Clear();
            XmlDocument doc = new XmlDocument();
            try
            {
                // The path is relative to the executable's folder, not to the current working
                // directory.
                doc.Load(Path.Combine(Application.StartupPath, @"device\resolution.xml"));
                XmlElement documentElement = doc.DocumentElement;
                // The // axis matches Resolution elements at any depth. ResolutionSave writes them
                // only as direct children of the root.
                XmlNodeList list = documentElement.SelectNodes("//Resolution");
                foreach (XmlNode node in list)
                {
                    // Values are copied as text without parsing. A non-numeric MaxX loads fine
                    // here but makes the int.Parse in btnResEdit throw later.
                    ListViewItem item = this.listResolution.Items.Add(node.Attributes["descr"].Value);
                    item.SubItems.Add(node.Attributes["MaxX"].Value);
                    item.SubItems.Add(node.Attributes["MaxY"].Value);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }
        

        /// <summary>
        /// Runs after the constructor, so the values from the settings are applied once the form is
        /// loaded.
        /// </summary>
        private void newGlobals_Load(object sender, EventArgs e)
        {
            this.setzeDaten();
        }

        /// <summary>
        /// Loads the serial port and TCP server options from prop.xml. If the file is missing, it
        /// first writes one with default values (COM1, 57600, 8, None, One, no autostart, port
        /// 11000).
        /// </summary>
        private void ReadPropXML()
        {
            XmlDocument document = new XmlDocument();
            // Only a missing file triggers the defaults. An existing file with missing parts is
            // read as it is.
            if (!File.Exists(Path.Combine(Application.StartupPath, "prop.xml")))
            {
                XmlNode declaration = document.CreateXmlDeclaration("1.0", "UTF-8", null);
                document.AppendChild(declaration);
                XmlNode properties = document.CreateElement("Properties");
                document.AppendChild(properties);
                // The attribute strings are later matched against combo box items. For example,
                // BaudRate "57600" is index 12 in the baud list, and "None" and "One" match the
                // parity and stop lists.
                XmlNode rs232Element = document.CreateElement("RS232");
                XmlAttribute comAttribute = document.CreateAttribute("Com");
                comAttribute.Value = "COM1";
                rs232Element.Attributes.Append(comAttribute);
                XmlAttribute baudRateAttribute = document.CreateAttribute("BaudRate");
                baudRateAttribute.Value = "57600";
                rs232Element.Attributes.Append(baudRateAttribute);
                XmlAttribute dataBitsAttribute = document.CreateAttribute("DataBits");
                dataBitsAttribute.Value = "8";
                rs232Element.Attributes.Append(dataBitsAttribute);
                XmlAttribute parityAttribute = document.CreateAttribute("Parity");
                parityAttribute.Value = "None";
                rs232Element.Attributes.Append(parityAttribute);
                XmlAttribute stopBitsAttribute = document.CreateAttribute("StopBits");
                stopBitsAttribute.Value = "One";
                rs232Element.Attributes.Append(stopBitsAttribute);
                properties.AppendChild(rs232Element);

                XmlNode tcpServerElement = document.CreateElement("TcpServer");
                XmlAttribute autoStartAttribute = document.CreateAttribute("AutoStart");
                autoStartAttribute.Value = "0";
                tcpServerElement.Attributes.Append(autoStartAttribute);
                XmlAttribute tcpPortAttribute = document.CreateAttribute("TcpPort");
                tcpPortAttribute.Value = "11000";
                tcpServerElement.Attributes.Append(tcpPortAttribute);
                properties.AppendChild(tcpServerElement);

                // This Save sits outside the try below, so an error writing the file escapes from
                // the constructor.
                document.Save(Path.Combine(Application.StartupPath, "prop.xml"));
            }
            try
            {
                // Also reloads a file that was just written, so both paths fill the controls
                // through the same code.
                document.Load(Path.Combine(Application.StartupPath, "prop.xml"));
            }
            catch (Exception exception)
            {
                // The boxes keep their defaults when the file cannot be read.
                MessageBox.Show(exception.Message);
                return;
            }
            XmlNode documentElement = document.DocumentElement;
            // An existing prop.xml must hold an RS232 child of the root with all five attributes.
            // Without one, the attribute access below throws; TcpServer, by contrast, has a
            // fallback.
            XmlNode rs232 = documentElement.SelectSingleNode("child::RS232");
            // FindStringExact returns -1 when nothing matches, and setting SelectedIndex to -1
            // clears the selection. A value that is not in a combo box's list therefore shows as
            // empty.
            int index = this.cmbPorts.FindStringExact(rs232.Attributes["Com"].Value);
            // Example: a saved "COM3" on a machine that lists only COM1 and COM2 gives -1 and an
            // empty box, and saving then writes COM1. FindStringExact ignores case, so "none"
            // still selects None.
            this.cmbPorts.SelectedIndex = index;
            index = this.cmbBaudSelect.FindStringExact(rs232.Attributes["BaudRate"].Value);
            this.cmbBaudSelect.SelectedIndex = index;
            index = this.cmbDataSelect.FindStringExact(rs232.Attributes["DataBits"].Value);
            this.cmbDataSelect.SelectedIndex = index;
            index = this.cmbParitySelect.FindStringExact(rs232.Attributes["Parity"].Value);
            this.cmbParitySelect.SelectedIndex = index;
            index = this.cmbStopSelect.FindStringExact(rs232.Attributes["StopBits"].Value);
            this.cmbStopSelect.SelectedIndex = index;

            // Read after RS232, so a file without TcpServer still fills the serial controls.
            XmlNode tcpServer = documentElement.SelectSingleNode("child::TcpServer");
            // Files written without a TcpServer element fall back to no autostart and port 11000,
            // the same defaults the new-file branch writes.
            if (tcpServer == null)
            {
                this.ckbTcpServerAutostart.Checked = false;
                this.mskTcpPort.Text = "11000";
               
            }
            else
            {
                // Only the exact string "1" means autostart. Any other value reads as off.
                if (tcpServer.Attributes["AutoStart"].Value == "1")
                {
                    this.ckbTcpServerAutostart.Checked = true;
                }
                else
                {
                    this.ckbTcpServerAutostart.Checked = false;
                }
                // Only a present but blank TcpPort falls back to 11000. A missing TcpPort
                // attribute throws on the access.
                if (tcpServer.Attributes["TcpPort"].Value.Trim() != "")
                {
                    this.mskTcpPort.Text = tcpServer.Attributes["TcpPort"].Value.Trim();
                }
                else
                {
                    this.mskTcpPort.Text = "11000";
                }
                
            }
        }

        /// <summary>
        /// Rebuilds resolution.xml from the list view as it is now. The old file is replaced as a
        /// whole, and an empty list produces a Resolutions root with no children.
        /// </summary>
        private void ResolutionSave()
        {
            XmlDocument doc = new XmlDocument();
            // The declaration and root are rebuilt on each save, so no other content of the old
            // file survives.
            XmlNode declaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(declaration);
            XmlNode root = doc.CreateElement("Resolutions");
            doc.AppendChild(declaration);
            doc.AppendChild(root);
            if (this.listResolution.Items.Count > 0)
            {
                foreach (ListViewItem item in this.listResolution.Items)
                {
                    // The attribute names descr, MaxX and MaxY must match the ones LadeResolutions
                    // reads.
                    XmlNode resolution = doc.CreateElement("Resolution");
                    XmlAttribute descrAttribute = doc.CreateAttribute("descr");
                    // Trimmed so spaces around values are not written. LadeResolutions would
                    // otherwise load them back as they are.
                    descrAttribute.Value = item.SubItems[0].Text.Trim();
                    XmlAttribute maxXAttribute = doc.CreateAttribute("MaxX");
                    maxXAttribute.Value = item.SubItems[1].Text.Trim();
                    XmlAttribute maxYAttribute = doc.CreateAttribute("MaxY");
                    maxYAttribute.Value = item.SubItems[2].Text.Trim();
                    resolution.Attributes.Append(descrAttribute);
                    resolution.Attributes.Append(maxXAttribute);
                    resolution.Attributes.Append(maxYAttribute);
                    root.AppendChild(resolution);
                }
            }
            try
            {
                // Fails if the device folder is missing. The message box reports it, and the
                // settings and prop.xml written earlier stay saved.
                doc.Save(Path.Combine(Application.StartupPath, @"device\resolution.xml"));
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void setzeDaten()
        {
            // NumericUpDown throws when Value falls outside Minimum..Maximum. The designer limits
            // are 0-7 for days, 0-23 for hours and 0-59 for minutes, so stored settings must stay
            // within those ranges.
            this.numericUpDown1.Value = this.Props.Days;
            this.numericUpDown2.Value = this.Props.StartHour;
            this.numericUpDown3.Value = this.Props.StartMinutes;
            this.numericUpDown4.Value = this.Props.EndHour;
            this.numericUpDown5.Value = this.Props.EndMinutes;
            // In the designer, checkBox1 to checkBox7 are labelled Monday to Sunday, matching the
            // Mo to Su settings in order.
            this.checkBox1.Checked = this.Props.Mo;
            this.checkBox2.Checked = this.Props.Tu;
            this.checkBox3.Checked = this.Props.We;
            this.checkBox4.Checked = this.Props.Th;
            this.checkBox5.Checked = this.Props.Fr;
            this.checkBox6.Checked = this.Props.Sa;
            this.checkBox7.Checked = this.Props.Su;
            this.ckbService.Checked = this.Props.IsWebService;
            this.txtServiceUrl.Text = this.Props.ServiceUrl;
            this.txtWebUser.Text = this.Props.WebUser;
            // The box masks the text with '*' for display only; the setting itself holds the plain
            // string.
            this.txtWebPassword.Text = this.Props.WebPassword;
        }

        /// <summary>
        /// Writes every tab's values back to storage. The application settings are saved first,
        /// then prop.xml, then resolution.xml. Setting DialogResult at the end closes the dialog,
        /// because the OK button sets none of its own.
        /// </summary>
        private void speichereEinstellungen()
        {
            // The decimal-to-int cast drops nothing, because the boxes show no decimal places and
            // stay within 0..7, 0..23 and 0..59.
            this.Props.Days = (int)this.numericUpDown1.Value;
            this.Props.StartHour = (int)this.numericUpDown2.Value;
            this.Props.StartMinutes = (int)this.numericUpDown3.Value;
            this.Props.EndHour = (int)this.numericUpDown4.Value;
            this.Props.EndMinutes = (int)this.numericUpDown5.Value;
            this.Props.Mo = this.checkBox1.Checked;
            this.Props.Tu = this.checkBox2.Checked;
            this.Props.We = this.checkBox3.Checked;
            this.Props.Th = this.checkBox4.Checked;
            this.Props.Fr = this.checkBox5.Checked;
            this.Props.Sa = this.checkBox6.Checked;
            this.Props.Su = this.checkBox7.Checked;
            // Trimmed like the test handler does, so the stored URL and credentials match a
            // successful test.
            this.Props.ServiceUrl = this.txtServiceUrl.Text.Trim();
            this.Props.IsWebService = this.ckbService.Checked;
            this.Props.WebUser = this.txtWebUser.Text.Trim();
            this.Props.WebPassword = this.txtWebPassword.Text.Trim();
            // The path is cleared only when the pool folder button was pressed during this session
            // of the dialog. Otherwise the stored path is kept.
            if (this.setzepfad)
            {
                this.Props.Pfad = "";
            }
            // Persists the application settings before any file work. A later failure with
            // prop.xml does not undo them.
            this.Props.Save();
            // The file is read again here rather than reused from ReadPropXML. Only the attributes
            // set below change, and any other content of the file is kept.
            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(Path.Combine(Application.StartupPath, "prop.xml"));
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            XmlNode documentElement = document.DocumentElement;
            XmlNode rs232 = documentElement.SelectSingleNode("child::RS232");
            // With no port selected, the saved port falls back to COM1.
            if (this.cmbPorts.SelectedIndex != -1)
            {
                // SelectedItem is one of the strings from SerialPort.GetPortNames added in the
                // constructor.
                rs232.Attributes["Com"].Value = this.cmbPorts.SelectedItem.ToString();
            }
            else
            {
                rs232.Attributes["Com"].Value = "COM1";
            }
            // What the boxes show is saved, typed text too; an empty box keeps the stored value.
            if (this.cmbBaudSelect.Text != "") rs232.Attributes["BaudRate"].Value = this.cmbBaudSelect.Text;
            if (this.cmbDataSelect.Text != "") rs232.Attributes["DataBits"].Value = this.cmbDataSelect.Text;
            if (this.cmbParitySelect.Text != "") rs232.Attributes["Parity"].Value = this.cmbParitySelect.Text;
            if (this.cmbStopSelect.Text != "") rs232.Attributes["StopBits"].Value = this.cmbStopSelect.Text;

            string value = string.Empty;
            string name = string.Empty;
            // The Run entry stores this full path to an executable in the same folder as this
            // program.
            value = Path.Combine(Application.StartupPath, "TalraVia.exe");
            // The same value name is used for both adding and removing the Run entry. Changing it
            // would leave an older entry behind that unchecking could no longer remove.
            name = "MXEU SA SimpleTcpServer V1.0";
            // Both branches below repeat the same registry logic, so a change to the Run entry has
            // to be made in both places.
            XmlNode tcpServer = documentElement.SelectSingleNode("child::TcpServer");
            if (tcpServer != null)
            {
                if(ckbTcpServerAutostart.Checked == true)                         {
                    tcpServer.Attributes["AutoStart"].Value = "1";
                    // The Run key under the current user starts the TCP server executable at that
                    // user's next logon. The checkbox tooltip says a restart is needed.
                    RegistryKey myKey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                    myKey.SetValue(name, value);
                    myKey.Close();
                } else {
                    tcpServer.Attributes["AutoStart"].Value = "0";
                    RegistryKey myKey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                    // Passing false means no exception is thrown if the value is already absent,
                    // so unchecking works even when autostart was never turned on.
                    myKey.DeleteValue(name, false); 
                    myKey.Close();
                }

                // The mask allows up to five digits. An empty field is saved as the default port
                // 11000.
                if (this.mskTcpPort.Text.Trim() != "")
                {
                    // Example: typing 8080 stores "8080"; unfilled mask positions do not add
                    // characters after Trim.
                    tcpServer.Attributes["TcpPort"].Value = this.mskTcpPort.Text.Trim();
                }
                else
                {
                    tcpServer.Attributes["TcpPort"].Value = "11000";
                }
            }
            else
            {
                // Adds the TcpServer element to files that lack it, so the next ReadPropXML finds
                // both attributes.
                XmlNode newNode = document.CreateElement("TcpServer");
                XmlAttribute autoStartAttribute = document.CreateAttribute("AutoStart");
                if (ckbTcpServerAutostart.Checked == true)
                {
                    autoStartAttribute.Value = "1";
                    RegistryKey myKey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                    myKey.SetValue(name, value);
                    myKey.Close();
                }
                else
                {
                    autoStartAttribute.Value = "0";
                    RegistryKey myKey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                    myKey.DeleteValue(name, false);
                    myKey.Close();
                }
                newNode.Attributes.Append(autoStartAttribute);
                XmlAttribute tcpPortAttribute = document.CreateAttribute("TcpPort");
                if (this.mskTcpPort.Text.Trim() != "")
                {
                    tcpPortAttribute.Value = this.mskTcpPort.Text.Trim();
                }
                else
                {
                    tcpPortAttribute.Value = "11000";
                }
                newNode.Attributes.Append(tcpPortAttribute);
                // Appended as the last child of the root, next to RS232.
                documentElement.AppendChild(newNode);
            }
            // Written after the Run entry has already been changed, so a failed write leaves the
            // registry and prop.xml out of step.
            document.Save(Path.Combine(Application.StartupPath, "prop.xml"));

            // Its errors only show a message, so DialogResult is still set and the dialog closes.
            this.ResolutionSave();
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Disposing components releases the tooltip; the base form disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. It ties OK, Test, the three resolution buttons, the
        /// pool folder button and Load to their handlers, and gives Cancel DialogResult.Cancel. It
        /// fills the baud, data bit, parity and stop bit lists and sets the numeric maxima and the
        /// five-digit port mask. Only cmbPorts is a drop-down list; the other four combo boxes
        /// accept typed text, which is why the save step reads their Text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewGlobals));
            this.kryptonPanel1 = new KryptonPanel();
            this.kryptonButton2 = new KryptonButton();
            this.kryptonButton1 = new KryptonButton();
            this.kryptonNavigator1 = new KryptonNavigator();
            this.kryptonPage1 = new KryptonPage();
            this.kryptonPanel2 = new KryptonPanel();
            this.kryptonButtonStandardPoolFolder = new KryptonButton();
            this.checkBox7 = new CheckBox();
            this.checkBox6 = new CheckBox();
            this.checkBox5 = new CheckBox();
            this.checkBox4 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox1 = new CheckBox();
            this.numericUpDown5 = new NumericUpDown();
            this.numericUpDown4 = new NumericUpDown();
            this.numericUpDown3 = new NumericUpDown();
            this.numericUpDown2 = new NumericUpDown();
            this.numericUpDown1 = new NumericUpDown();
            this.kryptonLabel5 = new KryptonLabel();
            this.kryptonLabel4 = new KryptonLabel();
            this.kryptonLabel3 = new KryptonLabel();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.kryptonPage2 = new KryptonPage();
            this.kryptonPanel3 = new KryptonPanel();
            this.lblWebTest = new KryptonLabel();
            this.btnWebTest = new KryptonButton();
            this.txtWebPassword = new TextBox();
            this.kryptonLabel8 = new KryptonLabel();
            this.txtWebUser = new TextBox();
            this.kryptonLabel7 = new KryptonLabel();
            this.kryptonLabel6 = new KryptonLabel();
            this.txtServiceUrl = new TextBox();
            this.ckbService = new CheckBox();
            this.kryptonPage3 = new KryptonPage();
            this.kryptonPanel4 = new KryptonPanel();
            this.kryptonLabel13 = new KryptonLabel();
            this.kryptonLabel12 = new KryptonLabel();
            this.kryptonLabel11 = new KryptonLabel();
            this.kryptonLabel10 = new KryptonLabel();
            this.kryptonLabel9 = new KryptonLabel();
            this.cmbStopSelect = new ComboBox();
            this.cmbParitySelect = new ComboBox();
            this.cmbDataSelect = new ComboBox();
            this.cmbBaudSelect = new ComboBox();
            this.cmbPorts = new ComboBox();
            this.kryptonPage4 = new KryptonPage();
            this.btnResMinus = new KryptonButton();
            this.btnResEdit = new KryptonButton();
            this.btnResAdd = new KryptonButton();
            this.listResolution = new ListView();
            this.cDescription = new ColumnHeader();
            this.cWidth = new ColumnHeader();
            this.cHeight = new ColumnHeader();
            this.toolTip1 = new ToolTip(this.components);
            this.kryptonPageTcpServer = new KryptonPage();
            this.kryptonPanel5 = new KryptonPanel();
            this.mskTcpPort = new MaskedTextBox();
            this.ckbTcpServerAutostart = new CheckBox();
            this.kryptonLabel18 = new KryptonLabel();
            ((ISupportInitialize)this.kryptonPanel1).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((ISupportInitialize)this.kryptonNavigator1).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((ISupportInitialize)this.kryptonPage1).BeginInit();
            this.kryptonPage1.SuspendLayout();
            ((ISupportInitialize)this.kryptonPanel2).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((ISupportInitialize)this.numericUpDown5).BeginInit();
            ((ISupportInitialize)this.numericUpDown4).BeginInit();
            ((ISupportInitialize)this.numericUpDown3).BeginInit();
            ((ISupportInitialize)this.numericUpDown2).BeginInit();
            ((ISupportInitialize)this.numericUpDown1).BeginInit();
            ((ISupportInitialize)this.kryptonPage2).BeginInit();
            this.kryptonPage2.SuspendLayout();
            ((ISupportInitialize)this.kryptonPanel3).BeginInit();
            this.kryptonPanel3.SuspendLayout();
            ((ISupportInitialize)this.kryptonPage3).BeginInit();
            this.kryptonPage3.SuspendLayout();
            ((ISupportInitialize)this.kryptonPanel4).BeginInit();
            this.kryptonPanel4.SuspendLayout();
            ((ISupportInitialize)this.kryptonPage4).BeginInit();
            this.kryptonPage4.SuspendLayout();
            ((ISupportInitialize)this.kryptonPageTcpServer).BeginInit();
            this.kryptonPageTcpServer.SuspendLayout();
            ((ISupportInitialize)this.kryptonPanel5).BeginInit();
            this.kryptonPanel5.SuspendLayout();
            base.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.kryptonButton2);
            this.kryptonPanel1.Controls.Add(this.kryptonButton1);
            this.kryptonPanel1.Dock = DockStyle.Bottom;
            this.kryptonPanel1.Location = new Point(0, 374);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new Size(224, 56);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.DialogResult = DialogResult.Cancel;
            this.kryptonButton2.Location = new Point(120, 16);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new Size(90, 25);
            this.kryptonButton2.TabIndex = 13;
            this.kryptonButton2.Text = "&Cancel";
            this.kryptonButton2.Values.ExtraText = "";
            this.kryptonButton2.Values.Image = (Image)resources.GetObject("kryptonButton2.Values.Image");
            this.kryptonButton2.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonButton2.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonButton2.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonButton2.Values.ImageTransparentColor = Color.Black;
            this.kryptonButton2.Values.Text = "&Cancel";
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new Point(14, 16);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new Size(90, 25);
            this.kryptonButton1.TabIndex = 12;
            this.kryptonButton1.Text = "&OK";
            this.kryptonButton1.Values.ExtraText = "";
            this.kryptonButton1.Values.Image = (Image)resources.GetObject("kryptonButton1.Values.Image");
            this.kryptonButton1.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonButton1.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonButton1.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonButton1.Values.ImageTransparentColor = Color.Black;
            this.kryptonButton1.Values.Text = "&OK";
            this.kryptonButton1.Click += new EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Button.CloseButton.ExtraText = "";
            this.kryptonNavigator1.Button.CloseButton.Image = null;
            this.kryptonNavigator1.Button.CloseButton.Text = "";
            this.kryptonNavigator1.Button.CloseButton.ToolTipImage = null;
            this.kryptonNavigator1.Button.CloseButton.UniqueName = "1E4DF8F4FABC453A1E4DF8F4FABC453A";
            this.kryptonNavigator1.Button.CloseButtonAction = CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            this.kryptonNavigator1.Button.ContextButton.ExtraText = "";
            this.kryptonNavigator1.Button.ContextButton.Image = null;
            this.kryptonNavigator1.Button.ContextButton.Text = "";
            this.kryptonNavigator1.Button.ContextButton.ToolTipImage = null;
            this.kryptonNavigator1.Button.ContextButton.UniqueName = "55B2BBB6757F4E9755B2BBB6757F4E97";
            this.kryptonNavigator1.Button.NextButton.ExtraText = "";
            this.kryptonNavigator1.Button.NextButton.Image = null;
            this.kryptonNavigator1.Button.NextButton.Text = "";
            this.kryptonNavigator1.Button.NextButton.ToolTipImage = null;
            this.kryptonNavigator1.Button.NextButton.UniqueName = "1578E99621FC4C171578E99621FC4C17";
            this.kryptonNavigator1.Button.PreviousButton.ExtraText = "";
            this.kryptonNavigator1.Button.PreviousButton.Image = null;
            this.kryptonNavigator1.Button.PreviousButton.Text = "";
            this.kryptonNavigator1.Button.PreviousButton.ToolTipImage = null;
            this.kryptonNavigator1.Button.PreviousButton.UniqueName = "FECB30ABCEC7436CFECB30ABCEC7436C";
            this.kryptonNavigator1.Dock = DockStyle.Fill;
            this.kryptonNavigator1.Header.HeaderValuesPrimary.Description = "";
            this.kryptonNavigator1.Header.HeaderValuesPrimary.Heading = "(Empty)";
            this.kryptonNavigator1.Header.HeaderValuesPrimary.Image = null;
            this.kryptonNavigator1.Header.HeaderValuesSecondary.Description = "";
            this.kryptonNavigator1.Header.HeaderValuesSecondary.Heading = " ";
            this.kryptonNavigator1.Header.HeaderValuesSecondary.Image = null;
            this.kryptonNavigator1.Location = new Point(0, 0);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.OverrideFocus.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonNavigator1.OverrideFocus.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonNavigator1.OverrideFocus.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonNavigator1.OverrideFocus.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonNavigator1.OverrideFocus.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonNavigator1.OverrideFocus.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonNavigator1.Pages.AddRange(new KryptonPage[] {
            this.kryptonPage1,
            this.kryptonPage2,
            this.kryptonPage3,
            this.kryptonPage4,
            this.kryptonPageTcpServer});
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new Size(224, 374);
            this.kryptonNavigator1.StateCommon.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonNavigator1.StateCommon.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonNavigator1.StateCommon.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonNavigator1.StateCommon.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonNavigator1.StateCommon.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonNavigator1.StateCommon.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonNavigator1.StateDisabled.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonNavigator1.StateDisabled.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonNavigator1.StateDisabled.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonNavigator1.StateDisabled.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonNavigator1.StateDisabled.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonNavigator1.StateDisabled.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonNavigator1.StateNormal.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonNavigator1.StateNormal.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonNavigator1.StateNormal.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonNavigator1.StateNormal.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonNavigator1.StateNormal.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonNavigator1.StateNormal.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonNavigator1.StatePressed.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonNavigator1.StatePressed.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonNavigator1.StatePressed.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonNavigator1.StatePressed.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonNavigator1.StatePressed.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonNavigator1.StatePressed.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonNavigator1.StateSelected.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonNavigator1.StateSelected.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonNavigator1.StateSelected.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonNavigator1.StateSelected.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonNavigator1.StateSelected.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonNavigator1.StateSelected.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonNavigator1.StateTracking.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonNavigator1.StateTracking.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonNavigator1.StateTracking.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonNavigator1.StateTracking.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonNavigator1.StateTracking.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonNavigator1.StateTracking.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonNavigator1.TabIndex = 1;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // kryptonPage1
            // 
            this.kryptonPage1.Controls.Add(this.kryptonPanel2);
            this.kryptonPage1.MinimumSize = new Size(50, 50);
            this.kryptonPage1.Name = "kryptonPage1";
            this.kryptonPage1.OverrideFocus.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage1.OverrideFocus.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage1.OverrideFocus.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage1.OverrideFocus.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage1.OverrideFocus.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage1.OverrideFocus.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage1.Size = new Size(222, 347);
            this.kryptonPage1.StateCommon.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage1.StateCommon.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage1.StateCommon.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage1.StateCommon.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage1.StateCommon.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage1.StateCommon.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage1.StateDisabled.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage1.StateDisabled.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage1.StateDisabled.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage1.StateDisabled.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage1.StateDisabled.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage1.StateDisabled.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage1.StateNormal.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage1.StateNormal.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage1.StateNormal.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage1.StateNormal.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage1.StateNormal.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage1.StateNormal.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage1.StatePressed.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage1.StatePressed.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage1.StatePressed.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage1.StatePressed.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage1.StatePressed.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage1.StatePressed.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage1.StateSelected.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage1.StateSelected.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage1.StateSelected.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage1.StateSelected.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage1.StateSelected.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage1.StateSelected.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage1.StateTracking.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage1.StateTracking.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage1.StateTracking.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage1.StateTracking.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage1.StateTracking.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage1.StateTracking.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage1.Text = "Global";
            this.kryptonPage1.ToolTipTitle = "Page ToolTip";
            this.kryptonPage1.UniqueName = "77759B5AFCFB442F77759B5AFCFB442F";
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.kryptonButtonStandardPoolFolder);
            this.kryptonPanel2.Controls.Add(this.checkBox7);
            this.kryptonPanel2.Controls.Add(this.checkBox6);
            this.kryptonPanel2.Controls.Add(this.checkBox5);
            this.kryptonPanel2.Controls.Add(this.checkBox4);
            this.kryptonPanel2.Controls.Add(this.checkBox3);
            this.kryptonPanel2.Controls.Add(this.checkBox2);
            this.kryptonPanel2.Controls.Add(this.checkBox1);
            this.kryptonPanel2.Controls.Add(this.numericUpDown5);
            this.kryptonPanel2.Controls.Add(this.numericUpDown4);
            this.kryptonPanel2.Controls.Add(this.numericUpDown3);
            this.kryptonPanel2.Controls.Add(this.numericUpDown2);
            this.kryptonPanel2.Controls.Add(this.numericUpDown1);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel5);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel4);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel3);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel2);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel2.Dock = DockStyle.Fill;
            this.kryptonPanel2.Location = new Point(0, 0);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.PanelBackStyle = PaletteBackStyle.PanelAlternate;
            this.kryptonPanel2.Size = new Size(222, 347);
            this.kryptonPanel2.TabIndex = 1;
            // 
            // kryptonButtonStandardPoolFolder
            // 
            this.kryptonButtonStandardPoolFolder.Location = new Point(12, 314);
            this.kryptonButtonStandardPoolFolder.Name = "kryptonButtonStandardPoolFolder";
            this.kryptonButtonStandardPoolFolder.Size = new Size(196, 25);
            this.kryptonButtonStandardPoolFolder.TabIndex = 19;
            this.kryptonButtonStandardPoolFolder.Text = "Standard Pool Folder";
            this.kryptonButtonStandardPoolFolder.Values.ExtraText = "";
            this.kryptonButtonStandardPoolFolder.Values.Image = (Image)resources.GetObject("kryptonButtonStandardPoolFolder.Values.Image");
            this.kryptonButtonStandardPoolFolder.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonButtonStandardPoolFolder.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonButtonStandardPoolFolder.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonButtonStandardPoolFolder.Values.Text = "Standard Pool Folder";
            this.kryptonButtonStandardPoolFolder.Visible = false;
            this.kryptonButtonStandardPoolFolder.Click += new EventHandler(this.kryptonButtonStandardPoolFolder_Click);
            // 
            // checkBox7
            // 
            this.checkBox7.FlatStyle = FlatStyle.Flat;
            this.checkBox7.Location = new Point(12, 280);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new Size(80, 17);
            this.checkBox7.TabIndex = 18;
            this.checkBox7.Text = "Sunday";
            this.checkBox7.UseVisualStyleBackColor = false;
            // 
            // checkBox6
            // 
            this.checkBox6.FlatStyle = FlatStyle.Flat;
            this.checkBox6.Location = new Point(12, 257);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new Size(80, 17);
            this.checkBox6.TabIndex = 17;
            this.checkBox6.Text = "Saturday";
            this.checkBox6.UseVisualStyleBackColor = false;
            // 
            // checkBox5
            // 
            this.checkBox5.FlatStyle = FlatStyle.Flat;
            this.checkBox5.Location = new Point(12, 234);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new Size(80, 17);
            this.checkBox5.TabIndex = 16;
            this.checkBox5.Text = "Friday";
            this.checkBox5.UseVisualStyleBackColor = false;
            // 
            // checkBox4
            // 
            this.checkBox4.FlatStyle = FlatStyle.Flat;
            this.checkBox4.Location = new Point(12, 211);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new Size(80, 17);
            this.checkBox4.TabIndex = 15;
            this.checkBox4.Text = "Thursday";
            this.checkBox4.UseVisualStyleBackColor = false;
            // 
            // checkBox3
            // 
            this.checkBox3.FlatStyle = FlatStyle.Flat;
            this.checkBox3.Location = new Point(12, 188);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(80, 17);
            this.checkBox3.TabIndex = 14;
            this.checkBox3.Text = "Wednesday";
            this.checkBox3.UseVisualStyleBackColor = false;
            // 
            // checkBox2
            // 
            this.checkBox2.FlatStyle = FlatStyle.Flat;
            this.checkBox2.Location = new Point(12, 165);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(80, 17);
            this.checkBox2.TabIndex = 13;
            this.checkBox2.Text = "Tuesday";
            this.checkBox2.UseVisualStyleBackColor = false;
            // 
            // checkBox1
            // 
            this.checkBox1.FlatStyle = FlatStyle.Flat;
            this.checkBox1.Location = new Point(12, 142);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(80, 17);
            this.checkBox1.TabIndex = 12;
            this.checkBox1.Text = "Monday";
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Location = new Point(156, 113);
            this.numericUpDown5.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new Size(52, 20);
            this.numericUpDown5.TabIndex = 9;
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Location = new Point(156, 90);
            this.numericUpDown4.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new Size(52, 20);
            this.numericUpDown4.TabIndex = 8;
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Location = new Point(156, 67);
            this.numericUpDown3.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new Size(52, 20);
            this.numericUpDown3.TabIndex = 7;
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new Point(156, 44);
            this.numericUpDown2.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(52, 20);
            this.numericUpDown2.TabIndex = 6;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new Point(156, 21);
            this.numericUpDown1.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(52, 20);
            this.numericUpDown1.TabIndex = 5;
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new Point(13, 113);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new Size(128, 20);
            this.kryptonLabel5.TabIndex = 4;
            this.kryptonLabel5.Text = "Working Minutes End";
            this.kryptonLabel5.Values.ExtraText = "";
            this.kryptonLabel5.Values.Image = null;
            this.kryptonLabel5.Values.Text = "Working Minutes End";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new Point(13, 90);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new Size(112, 20);
            this.kryptonLabel4.TabIndex = 3;
            this.kryptonLabel4.Text = "Working Hour End";
            this.kryptonLabel4.Values.ExtraText = "";
            this.kryptonLabel4.Values.Image = null;
            this.kryptonLabel4.Values.Text = "Working Hour End";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new Point(13, 67);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new Size(133, 20);
            this.kryptonLabel3.TabIndex = 2;
            this.kryptonLabel3.Text = "Working Minutes Start";
            this.kryptonLabel3.Values.ExtraText = "";
            this.kryptonLabel3.Values.Image = null;
            this.kryptonLabel3.Values.Text = "Working Minutes Start";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new Point(12, 44);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(117, 20);
            this.kryptonLabel2.TabIndex = 1;
            this.kryptonLabel2.Text = "Working Hour Start";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Working Hour Start";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new Point(12, 21);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(83, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Text = "Days to show";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Days to show";
            // 
            // kryptonPage2
            // 
            this.kryptonPage2.Controls.Add(this.kryptonPanel3);
            this.kryptonPage2.MinimumSize = new Size(50, 50);
            this.kryptonPage2.Name = "kryptonPage2";
            this.kryptonPage2.OverrideFocus.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage2.OverrideFocus.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage2.OverrideFocus.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage2.OverrideFocus.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage2.OverrideFocus.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage2.OverrideFocus.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage2.Size = new Size(222, 347);
            this.kryptonPage2.StateCommon.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage2.StateCommon.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage2.StateCommon.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage2.StateCommon.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage2.StateCommon.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage2.StateCommon.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage2.StateDisabled.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage2.StateDisabled.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage2.StateDisabled.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage2.StateDisabled.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage2.StateDisabled.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage2.StateDisabled.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage2.StateNormal.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage2.StateNormal.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage2.StateNormal.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage2.StateNormal.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage2.StateNormal.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage2.StateNormal.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage2.StatePressed.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage2.StatePressed.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage2.StatePressed.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage2.StatePressed.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage2.StatePressed.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage2.StatePressed.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage2.StateSelected.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage2.StateSelected.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage2.StateSelected.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage2.StateSelected.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage2.StateSelected.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage2.StateSelected.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage2.StateTracking.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage2.StateTracking.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage2.StateTracking.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage2.StateTracking.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage2.StateTracking.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage2.StateTracking.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage2.Text = "Webservice";
            this.kryptonPage2.ToolTipTitle = "Page ToolTip";
            this.kryptonPage2.UniqueName = "25BD16E332AC4CA325BD16E332AC4CA3";
            this.kryptonPage2.Visible = false;
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.Controls.Add(this.lblWebTest);
            this.kryptonPanel3.Controls.Add(this.btnWebTest);
            this.kryptonPanel3.Controls.Add(this.txtWebPassword);
            this.kryptonPanel3.Controls.Add(this.kryptonLabel8);
            this.kryptonPanel3.Controls.Add(this.txtWebUser);
            this.kryptonPanel3.Controls.Add(this.kryptonLabel7);
            this.kryptonPanel3.Controls.Add(this.kryptonLabel6);
            this.kryptonPanel3.Controls.Add(this.txtServiceUrl);
            this.kryptonPanel3.Controls.Add(this.ckbService);
            this.kryptonPanel3.Dock = DockStyle.Fill;
            this.kryptonPanel3.Location = new Point(0, 0);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.Size = new Size(222, 347);
            this.kryptonPanel3.TabIndex = 0;
            // 
            // lblWebTest
            // 
            this.lblWebTest.LabelStyle = LabelStyle.BoldControl;
            this.lblWebTest.Location = new Point(13, 265);
            this.lblWebTest.Name = "lblWebTest";
            this.lblWebTest.Size = new Size(71, 20);
            this.lblWebTest.TabIndex = 8;
            this.lblWebTest.Text = "lblWebTest";
            this.lblWebTest.Values.ExtraText = "";
            this.lblWebTest.Values.Image = null;
            this.lblWebTest.Values.Text = "lblWebTest";
            // 
            // btnWebTest
            // 
            this.btnWebTest.Location = new Point(13, 234);
            this.btnWebTest.Name = "btnWebTest";
            this.btnWebTest.Size = new Size(90, 25);
            this.btnWebTest.TabIndex = 7;
            this.btnWebTest.Text = "Test";
            this.btnWebTest.Values.ExtraText = "";
            this.btnWebTest.Values.Image = null;
            this.btnWebTest.Values.ImageStates.ImageCheckedNormal = null;
            this.btnWebTest.Values.ImageStates.ImageCheckedPressed = null;
            this.btnWebTest.Values.ImageStates.ImageCheckedTracking = null;
            this.btnWebTest.Values.Text = "Test";
            this.btnWebTest.Click += new EventHandler(this.btnWebTest_Click);
            // 
            // txtWebPassword
            // 
            this.txtWebPassword.Location = new Point(13, 191);
            this.txtWebPassword.Name = "txtWebPassword";
            this.txtWebPassword.PasswordChar = '*';
            this.txtWebPassword.Size = new Size(100, 20);
            this.txtWebPassword.TabIndex = 6;
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.LabelStyle = LabelStyle.BoldControl;
            this.kryptonLabel8.Location = new Point(11, 165);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new Size(65, 20);
            this.kryptonLabel8.TabIndex = 5;
            this.kryptonLabel8.Text = "Password:";
            this.kryptonLabel8.Values.ExtraText = "";
            this.kryptonLabel8.Values.Image = null;
            this.kryptonLabel8.Values.Text = "Password:";
            // 
            // txtWebUser
            // 
            this.txtWebUser.Location = new Point(13, 139);
            this.txtWebUser.Name = "txtWebUser";
            this.txtWebUser.Size = new Size(100, 20);
            this.txtWebUser.TabIndex = 4;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.LabelStyle = LabelStyle.BoldControl;
            this.kryptonLabel7.Location = new Point(13, 113);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new Size(38, 20);
            this.kryptonLabel7.TabIndex = 3;
            this.kryptonLabel7.Text = "User:";
            this.kryptonLabel7.Values.ExtraText = "";
            this.kryptonLabel7.Values.Image = null;
            this.kryptonLabel7.Values.Text = "User:";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.LabelStyle = LabelStyle.BoldControl;
            this.kryptonLabel6.Location = new Point(13, 62);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new Size(98, 20);
            this.kryptonLabel6.TabIndex = 2;
            this.kryptonLabel6.Text = "Server + Service";
            this.kryptonLabel6.Values.ExtraText = "";
            this.kryptonLabel6.Values.Image = null;
            this.kryptonLabel6.Values.Text = "Server + Service";
            // 
            // txtServiceUrl
            // 
            this.txtServiceUrl.Location = new Point(13, 87);
            this.txtServiceUrl.Name = "txtServiceUrl";
            this.txtServiceUrl.Size = new Size(196, 20);
            this.txtServiceUrl.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtServiceUrl, "Form: http://localhost:1316/Service1.asmx");
            // 
            // ckbService
            // 
            this.ckbService.AutoSize = true;
            this.ckbService.Location = new Point(13, 15);
            this.ckbService.Name = "ckbService";
            this.ckbService.Size = new Size(109, 17);
            this.ckbService.TabIndex = 0;
            this.ckbService.Text = "Webservice activ";
            this.ckbService.UseVisualStyleBackColor = true;
            // 
            // kryptonPage3
            // 
            this.kryptonPage3.Controls.Add(this.kryptonPanel4);
            this.kryptonPage3.MinimumSize = new Size(50, 50);
            this.kryptonPage3.Name = "kryptonPage3";
            this.kryptonPage3.OverrideFocus.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage3.OverrideFocus.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage3.OverrideFocus.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage3.OverrideFocus.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage3.OverrideFocus.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage3.OverrideFocus.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage3.Size = new Size(222, 347);
            this.kryptonPage3.StateCommon.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage3.StateCommon.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage3.StateCommon.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage3.StateCommon.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage3.StateCommon.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage3.StateCommon.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage3.StateDisabled.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage3.StateDisabled.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage3.StateDisabled.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage3.StateDisabled.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage3.StateDisabled.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage3.StateDisabled.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage3.StateNormal.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage3.StateNormal.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage3.StateNormal.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage3.StateNormal.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage3.StateNormal.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage3.StateNormal.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage3.StatePressed.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage3.StatePressed.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage3.StatePressed.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage3.StatePressed.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage3.StatePressed.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage3.StatePressed.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage3.StateSelected.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage3.StateSelected.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage3.StateSelected.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage3.StateSelected.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage3.StateSelected.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage3.StateSelected.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage3.StateTracking.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage3.StateTracking.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage3.StateTracking.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage3.StateTracking.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage3.StateTracking.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage3.StateTracking.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage3.Text = "Serial Port";
            this.kryptonPage3.ToolTipTitle = "Page ToolTip";
            this.kryptonPage3.UniqueName = "2E51D11C3FBD4A922E51D11C3FBD4A92";
            // 
            // kryptonPanel4
            // 
            this.kryptonPanel4.Controls.Add(this.kryptonLabel13);
            this.kryptonPanel4.Controls.Add(this.kryptonLabel12);
            this.kryptonPanel4.Controls.Add(this.kryptonLabel11);
            this.kryptonPanel4.Controls.Add(this.kryptonLabel10);
            this.kryptonPanel4.Controls.Add(this.kryptonLabel9);
            this.kryptonPanel4.Controls.Add(this.cmbStopSelect);
            this.kryptonPanel4.Controls.Add(this.cmbParitySelect);
            this.kryptonPanel4.Controls.Add(this.cmbDataSelect);
            this.kryptonPanel4.Controls.Add(this.cmbBaudSelect);
            this.kryptonPanel4.Controls.Add(this.cmbPorts);
            this.kryptonPanel4.Dock = DockStyle.Fill;
            this.kryptonPanel4.Location = new Point(0, 0);
            this.kryptonPanel4.Name = "kryptonPanel4";
            this.kryptonPanel4.Size = new Size(222, 347);
            this.kryptonPanel4.TabIndex = 0;
            // 
            // kryptonLabel13
            // 
            this.kryptonLabel13.Location = new Point(13, 151);
            this.kryptonLabel13.Name = "kryptonLabel13";
            this.kryptonLabel13.Size = new Size(61, 20);
            this.kryptonLabel13.TabIndex = 45;
            this.kryptonLabel13.Text = "Stop Bits:";
            this.kryptonLabel13.Values.ExtraText = "";
            this.kryptonLabel13.Values.Image = null;
            this.kryptonLabel13.Values.Text = "Stop Bits:";
            // 
            // kryptonLabel12
            // 
            this.kryptonLabel12.Location = new Point(13, 122);
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Size = new Size(44, 20);
            this.kryptonLabel12.TabIndex = 44;
            this.kryptonLabel12.Text = "Parity:";
            this.kryptonLabel12.Values.ExtraText = "";
            this.kryptonLabel12.Values.Image = null;
            this.kryptonLabel12.Values.Text = "Parity:";
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new Point(13, 93);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new Size(62, 20);
            this.kryptonLabel11.TabIndex = 43;
            this.kryptonLabel11.Text = "Data Bits:";
            this.kryptonLabel11.Values.ExtraText = "";
            this.kryptonLabel11.Values.Image = null;
            this.kryptonLabel11.Values.Text = "Data Bits:";
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new Point(13, 64);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new Size(69, 20);
            this.kryptonLabel10.TabIndex = 42;
            this.kryptonLabel10.Text = "Baud Rate:";
            this.kryptonLabel10.Values.ExtraText = "";
            this.kryptonLabel10.Values.Image = null;
            this.kryptonLabel10.Values.Text = "Baud Rate:";
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new Point(13, 37);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new Size(72, 20);
            this.kryptonLabel9.TabIndex = 41;
            this.kryptonLabel9.Text = "Port Name:";
            this.kryptonLabel9.Values.ExtraText = "";
            this.kryptonLabel9.Values.Image = null;
            this.kryptonLabel9.Values.Text = "Port Name:";
            // 
            // cmbStopSelect
            // 
            this.cmbStopSelect.FormattingEnabled = true;
            this.cmbStopSelect.Items.AddRange(new object[] {
            "None",
            "One",
            "OnePointFive",
            "Two"});
            this.cmbStopSelect.Location = new Point(83, 151);
            this.cmbStopSelect.Name = "cmbStopSelect";
            this.cmbStopSelect.Size = new Size(88, 21);
            this.cmbStopSelect.TabIndex = 40;
            // 
            // cmbParitySelect
            // 
            this.cmbParitySelect.FormattingEnabled = true;
            this.cmbParitySelect.Items.AddRange(new object[] {
            "Even",
            "Mark",
            "None",
            "Odd",
            "Space"});
            this.cmbParitySelect.Location = new Point(83, 122);
            this.cmbParitySelect.Name = "cmbParitySelect";
            this.cmbParitySelect.Size = new Size(88, 21);
            this.cmbParitySelect.TabIndex = 39;
            // 
            // cmbDataSelect
            // 
            this.cmbDataSelect.FormattingEnabled = true;
            this.cmbDataSelect.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.cmbDataSelect.Location = new Point(83, 93);
            this.cmbDataSelect.Name = "cmbDataSelect";
            this.cmbDataSelect.Size = new Size(88, 21);
            this.cmbDataSelect.TabIndex = 38;
            // 
            // cmbBaudSelect
            // 
            this.cmbBaudSelect.FormattingEnabled = true;
            this.cmbBaudSelect.Items.AddRange(new object[] {
            "110",
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "28800",
            "38400",
            "56000",
            "57600",
            "115200",
            "128000",
            "256000"});
            this.cmbBaudSelect.Location = new Point(83, 64);
            this.cmbBaudSelect.Name = "cmbBaudSelect";
            this.cmbBaudSelect.Size = new Size(88, 21);
            this.cmbBaudSelect.TabIndex = 37;
            // 
            // cmbPorts
            // 
            this.cmbPorts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPorts.FormattingEnabled = true;
            this.cmbPorts.Location = new Point(83, 35);
            this.cmbPorts.Name = "cmbPorts";
            this.cmbPorts.Size = new Size(88, 21);
            this.cmbPorts.TabIndex = 32;
            // 
            // kryptonPage4
            // 
            this.kryptonPage4.Controls.Add(this.btnResMinus);
            this.kryptonPage4.Controls.Add(this.btnResEdit);
            this.kryptonPage4.Controls.Add(this.btnResAdd);
            this.kryptonPage4.Controls.Add(this.listResolution);
            this.kryptonPage4.MinimumSize = new Size(50, 50);
            this.kryptonPage4.Name = "kryptonPage4";
            this.kryptonPage4.OverrideFocus.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage4.OverrideFocus.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage4.OverrideFocus.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage4.OverrideFocus.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage4.OverrideFocus.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage4.OverrideFocus.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage4.Size = new Size(222, 347);
            this.kryptonPage4.StateCommon.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage4.StateCommon.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage4.StateCommon.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage4.StateCommon.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage4.StateCommon.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage4.StateCommon.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage4.StateDisabled.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage4.StateDisabled.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage4.StateDisabled.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage4.StateDisabled.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage4.StateDisabled.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage4.StateDisabled.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage4.StateNormal.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage4.StateNormal.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage4.StateNormal.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage4.StateNormal.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage4.StateNormal.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage4.StateNormal.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage4.StatePressed.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage4.StatePressed.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage4.StatePressed.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage4.StatePressed.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage4.StatePressed.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage4.StatePressed.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage4.StateSelected.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage4.StateSelected.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage4.StateSelected.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage4.StateSelected.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage4.StateSelected.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage4.StateSelected.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage4.StateTracking.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPage4.StateTracking.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPage4.StateTracking.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPage4.StateTracking.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPage4.StateTracking.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPage4.StateTracking.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPage4.Text = "Resolution";
            this.kryptonPage4.ToolTipTitle = "Page ToolTip";
            this.kryptonPage4.UniqueName = "ABF7B91A51C24618ABF7B91A51C24618";
            // 
            // btnResMinus
            // 
            this.btnResMinus.Location = new Point(178, 300);
            this.btnResMinus.Name = "btnResMinus";
            this.btnResMinus.Size = new Size(31, 25);
            this.btnResMinus.TabIndex = 3;
            this.btnResMinus.Values.ExtraText = "";
            this.btnResMinus.Values.Image = (Image)resources.GetObject("btnResMinus.Values.Image");
            this.btnResMinus.Values.ImageStates.ImageCheckedNormal = null;
            this.btnResMinus.Values.ImageStates.ImageCheckedPressed = null;
            this.btnResMinus.Values.ImageStates.ImageCheckedTracking = null;
            this.btnResMinus.Values.Text = "";
            this.btnResMinus.Click += new EventHandler(this.btnResMinus_Click);
            // 
            // btnResEdit
            // 
            this.btnResEdit.Location = new Point(94, 300);
            this.btnResEdit.Name = "btnResEdit";
            this.btnResEdit.Size = new Size(31, 25);
            this.btnResEdit.TabIndex = 2;
            this.btnResEdit.Values.ExtraText = "";
            this.btnResEdit.Values.Image = (Image)resources.GetObject("btnResEdit.Values.Image");
            this.btnResEdit.Values.ImageStates.ImageCheckedNormal = null;
            this.btnResEdit.Values.ImageStates.ImageCheckedPressed = null;
            this.btnResEdit.Values.ImageStates.ImageCheckedTracking = null;
            this.btnResEdit.Values.Text = "";
            this.btnResEdit.Click += new EventHandler(this.btnResEdit_Click);
            // 
            // btnResAdd
            // 
            this.btnResAdd.Location = new Point(13, 300);
            this.btnResAdd.Name = "btnResAdd";
            this.btnResAdd.Size = new Size(31, 25);
            this.btnResAdd.TabIndex = 1;
            this.btnResAdd.Values.ExtraText = "";
            this.btnResAdd.Values.Image = (Image)resources.GetObject("btnResAdd.Values.Image");
            this.btnResAdd.Values.ImageStates.ImageCheckedNormal = null;
            this.btnResAdd.Values.ImageStates.ImageCheckedPressed = null;
            this.btnResAdd.Values.ImageStates.ImageCheckedTracking = null;
            this.btnResAdd.Values.Text = "";
            this.btnResAdd.Click += new EventHandler(this.btnResAdd_Click);
            // 
            // listResolution
            // 
            this.listResolution.Columns.AddRange(new ColumnHeader[] {
            this.cDescription,
            this.cWidth,
            this.cHeight});
            this.listResolution.FullRowSelect = true;
            this.listResolution.Location = new Point(4, 4);
            this.listResolution.MultiSelect = false;
            this.listResolution.Name = "listResolution";
            this.listResolution.Size = new Size(215, 277);
            this.listResolution.TabIndex = 0;
            this.listResolution.UseCompatibleStateImageBehavior = false;
            this.listResolution.View = View.Details;
            // 
            // cDescription
            // 
            this.cDescription.Text = "Description";
            this.cDescription.Width = 90;
            // 
            // cWidth
            // 
            this.cWidth.Text = "Width";
            this.cWidth.TextAlign = HorizontalAlignment.Right;
            // 
            // cHeight
            // 
            this.cHeight.Text = "Height";
            this.cHeight.TextAlign = HorizontalAlignment.Right;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            this.toolTip1.IsBalloon = true;
            // 
            // kryptonPageTcpServer
            // 
            this.kryptonPageTcpServer.Controls.Add(this.kryptonPanel5);
            this.kryptonPageTcpServer.MinimumSize = new Size(50, 50);
            this.kryptonPageTcpServer.Name = "kryptonPageTcpServer";
            this.kryptonPageTcpServer.OverrideFocus.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPageTcpServer.OverrideFocus.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPageTcpServer.OverrideFocus.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPageTcpServer.OverrideFocus.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPageTcpServer.OverrideFocus.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPageTcpServer.OverrideFocus.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPageTcpServer.Size = new Size(222, 347);
            this.kryptonPageTcpServer.StateCommon.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPageTcpServer.StateCommon.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPageTcpServer.StateCommon.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPageTcpServer.StateCommon.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPageTcpServer.StateCommon.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPageTcpServer.StateCommon.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPageTcpServer.StateDisabled.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPageTcpServer.StateDisabled.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPageTcpServer.StateDisabled.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPageTcpServer.StateDisabled.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPageTcpServer.StateDisabled.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPageTcpServer.StateDisabled.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPageTcpServer.StateNormal.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPageTcpServer.StateNormal.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPageTcpServer.StateNormal.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPageTcpServer.StateNormal.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPageTcpServer.StateNormal.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPageTcpServer.StateNormal.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPageTcpServer.StatePressed.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPageTcpServer.StatePressed.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPageTcpServer.StatePressed.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPageTcpServer.StatePressed.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPageTcpServer.StatePressed.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPageTcpServer.StatePressed.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPageTcpServer.StateSelected.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPageTcpServer.StateSelected.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPageTcpServer.StateSelected.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPageTcpServer.StateSelected.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPageTcpServer.StateSelected.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPageTcpServer.StateSelected.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPageTcpServer.StateTracking.RibbonTab.TabDraw.BackColor1 = Color.Empty;
            this.kryptonPageTcpServer.StateTracking.RibbonTab.TabDraw.BackColor2 = Color.Empty;
            this.kryptonPageTcpServer.StateTracking.RibbonTab.TabDraw.BackColor3 = Color.Empty;
            this.kryptonPageTcpServer.StateTracking.RibbonTab.TabDraw.BackColor4 = Color.Empty;
            this.kryptonPageTcpServer.StateTracking.RibbonTab.TabDraw.BackColor5 = Color.Empty;
            this.kryptonPageTcpServer.StateTracking.RibbonTab.TabDraw.TextColor = Color.Empty;
            this.kryptonPageTcpServer.Text = "TCP Server";
            this.kryptonPageTcpServer.ToolTipTitle = "Page ToolTip";
            this.kryptonPageTcpServer.UniqueName = "B96B7183F00148E4B96B7183F00148E4";
            // 
            // kryptonPanel5
            // 
            this.kryptonPanel5.Controls.Add(this.mskTcpPort);
            this.kryptonPanel5.Controls.Add(this.ckbTcpServerAutostart);
            this.kryptonPanel5.Controls.Add(this.kryptonLabel18);
            this.kryptonPanel5.Dock = DockStyle.Fill;
            this.kryptonPanel5.Location = new Point(0, 0);
            this.kryptonPanel5.Name = "kryptonPanel5";
            this.kryptonPanel5.Size = new Size(222, 347);
            this.kryptonPanel5.TabIndex = 2;
            // 
            // mskTcpPort
            // 
            this.mskTcpPort.Location = new Point(55, 62);
            this.mskTcpPort.Mask = "#####";
            this.mskTcpPort.Name = "mskTcpPort";
            this.mskTcpPort.Size = new Size(100, 20);
            this.mskTcpPort.TabIndex = 47;
            this.mskTcpPort.Text = "11000";
            this.toolTip1.SetToolTip(this.mskTcpPort, "Enter the Portnummer");
            // 
            // ckbTcpServerAutostart
            // 
            this.ckbTcpServerAutostart.AutoSize = true;
            this.ckbTcpServerAutostart.Location = new Point(13, 27);
            this.ckbTcpServerAutostart.Name = "ckbTcpServerAutostart";
            this.ckbTcpServerAutostart.Size = new Size(171, 17);
            this.ckbTcpServerAutostart.TabIndex = 46;
            this.ckbTcpServerAutostart.Text = "TCP Server start automatically.";
            this.toolTip1.SetToolTip(this.ckbTcpServerAutostart, " Computer must be restarted");
            this.ckbTcpServerAutostart.UseVisualStyleBackColor = true;
            // 
            // kryptonLabel18
            // 
            this.kryptonLabel18.Location = new Point(13, 62);
            this.kryptonLabel18.Name = "kryptonLabel18";
            this.kryptonLabel18.Size = new Size(36, 20);
            this.kryptonLabel18.TabIndex = 41;
            this.kryptonLabel18.Text = "Port:";
            this.kryptonLabel18.Values.ExtraText = "";
            this.kryptonLabel18.Values.Image = null;
            this.kryptonLabel18.Values.Text = "Port:";
            // 
            // NewGlobals
            // 
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(224, 430);
            base.Controls.Add(this.kryptonNavigator1);
            base.Controls.Add(this.kryptonPanel1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "NewGlobals";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Globals";
            this.Load += new EventHandler(this.newGlobals_Load);
            ((ISupportInitialize)this.kryptonPanel1).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.kryptonNavigator1).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((ISupportInitialize)this.kryptonPage1).EndInit();
            this.kryptonPage1.ResumeLayout(false);
            ((ISupportInitialize)this.kryptonPanel2).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((ISupportInitialize)this.numericUpDown5).EndInit();
            ((ISupportInitialize)this.numericUpDown4).EndInit();
            ((ISupportInitialize)this.numericUpDown3).EndInit();
            ((ISupportInitialize)this.numericUpDown2).EndInit();
            ((ISupportInitialize)this.numericUpDown1).EndInit();
            ((ISupportInitialize)this.kryptonPage2).EndInit();
            this.kryptonPage2.ResumeLayout(false);
            ((ISupportInitialize)this.kryptonPanel3).EndInit();
            this.kryptonPanel3.ResumeLayout(false);
            this.kryptonPanel3.PerformLayout();
            ((ISupportInitialize)this.kryptonPage3).EndInit();
            this.kryptonPage3.ResumeLayout(false);
            ((ISupportInitialize)this.kryptonPanel4).EndInit();
            this.kryptonPanel4.ResumeLayout(false);
            this.kryptonPanel4.PerformLayout();
            ((ISupportInitialize)this.kryptonPage4).EndInit();
            this.kryptonPage4.ResumeLayout(false);
            ((ISupportInitialize)this.kryptonPageTcpServer).EndInit();
            this.kryptonPageTcpServer.ResumeLayout(false);
            ((ISupportInitialize)this.kryptonPanel5).EndInit();
            this.kryptonPanel5.ResumeLayout(false);
            this.kryptonPanel5.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
