/*
 * Runs a dialog that adds one scheduled Event element to a caller-supplied XmlDocument, or
 * replaces one. The Event names a layout (.lot) or group (.grp) file and runs either daily on
 * ticked weekdays or once on a picked date, at an hour and minute. The caller sets XmlDoc, Oart,
 * Rootfolder, Applayoutfolder, NeuEvent and, for edits, EventColor, StartTime and SelectedLayout
 * before showing the dialog. On Load the controls are filled either from the settings defaults or
 * from the existing node, and then the layout list is built. OK runs a clash test for new events,
 * writes the node with day, start, art, name and seven weekday flags, and closes with
 * DialogResult.OK. The Edit and New buttons open a DesignMaker on a layout file.
 */
namespace ValbeRa
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// The result reaches the caller only through the changed XmlDoc object, SelectedLayout and
    /// DialogResult.
    /// </summary>
    public class NewEvent : KryptonForm
    {
        /// <summary>
        /// Trimmed and joined with a backslash to make the prefix in LadeLayouts; a blank value
        /// gives no prefix.
        /// </summary>
        private string applayoutfolder = "";
        private IContainer components = null;
        /// <summary>
        /// Decides whether LadeLayouts lists .lot files (Layout) or one preset entry (Group), and
        /// whether speichereXML appends .lot or .grp.
        /// </summary>
        private ObjectArt oart;
        /// <summary>
        /// Only compared with Color.Red. Color equality also compares the colour's name state, so a
        /// Color built from the same ARGB values does not count as Red.
        /// </summary>
        private Color eventColor;
        /// <summary>
        /// Read only when editing: it fills the controls and locates the node to replace by its
        /// original values.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// Folder scanned for .lot files and handed to DesignMaker.
        /// </summary>
        private string rootfolder = "";
        /// <summary>
        /// Source of the weekday defaults and of the allowed hour range for the hour box.
        /// </summary>
        private ValbeRa.Properties.Settings Props = ValbeRa.Properties.Settings.Default;
        /// <summary>
        /// Starts empty, and DocumentElement of an empty XmlDocument is null, so the caller must
        /// set XmlDoc to a loaded document with a root element before the clash tests or saving
        /// run.
        /// </summary>
        private XmlDocument xmlDoc = new XmlDocument();
        /// <summary>
        /// Layout name without extension; the combo handler overwrites it with the item text.
        /// </summary>
        private string selectedLayout = "";
        /// <summary>
        /// Defaults to true, so the dialog creates a new entry unless the caller sets NeuEvent to
        /// false.
        /// </summary>
        private bool neuEvent = true;

        public NewEvent()
        {
            // Only builds the controls; no data is read until Load, so properties set between
            // construction and ShowDialog still take effect.
            this.InitializeComponent();
            // Layout names are relative to the layouts folder; a caller sets the subfolder they
            // are in through Applayoutfolder before the dialog loads.
        }

        /// <summary>
        /// This also fires when LadeLayouts sets SelectedIndex or Text in code, so selectedLayout
        /// then holds the item text, prefix included.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty combo text leaves the previous selection untouched.
            if (this.comboBox1.Text.Trim() != "")
            {
                this.selectedLayout = this.comboBox1.Text;
            }
        }

        /// <summary>
        /// Builds the same start string as speichereXML, so hour 7 and minute 5 give "7:05". It
        /// stops at the first ticked weekday that clashes and shows one message. With no weekday
        /// ticked it returns true.
        /// </summary>
        private bool dailyTest()
        {
            XmlNode documentElement = this.xmlDoc.DocumentElement;
            // Each ticked weekday is checked separately against daily events with the same start.
            // Only daily entries are compared here, so a once event at the same time does not
            // count as a clash.
            if (this.checkBox1.Checked && (documentElement.SelectNodes("child::Event[@mo='true' and @start='" + this.numericUpDown1.Value.ToString() + ":" + this.numericUpDown2.Value.ToString("00") + "' and @art='daily']").Count > 0))
            {
                MessageBox.Show("Several events at the same time!", "ERROR");
                return false;
            }
            if (this.checkBox2.Checked && (documentElement.SelectNodes("child::Event[@di='true' and @start='" + this.numericUpDown1.Value.ToString() + ":" + this.numericUpDown2.Value.ToString("00") + "' and @art='daily']").Count > 0))
            {
                MessageBox.Show("Several events at the same time!", "ERROR");
                return false;
            }
            if (this.checkBox3.Checked && (documentElement.SelectNodes("child::Event[@mi='true' and @start='" + this.numericUpDown1.Value.ToString() + ":" + this.numericUpDown2.Value.ToString("00") + "' and @art='daily']").Count > 0))
            {
                MessageBox.Show("Several events at the same time!", "ERROR");
                return false;
            }
            if (this.checkBox4.Checked && (documentElement.SelectNodes("child::Event[@do='true' and @start='" + this.numericUpDown1.Value.ToString() + ":" + this.numericUpDown2.Value.ToString("00") + "' and @art='daily']").Count > 0))
            {
                MessageBox.Show("Several events at the same time!", "ERROR");
                return false;
            }
            if (this.checkBox5.Checked && (documentElement.SelectNodes("child::Event[@fr='true' and @start='" + this.numericUpDown1.Value.ToString() + ":" + this.numericUpDown2.Value.ToString("00") + "' and @art='daily']").Count > 0))
            {
                MessageBox.Show("Several events at the same time!", "ERROR");
                return false;
            }
            if (this.checkBox6.Checked && (documentElement.SelectNodes("child::Event[@sa='true' and @start='" + this.numericUpDown1.Value.ToString() + ":" + this.numericUpDown2.Value.ToString("00") + "' and @art='daily']").Count > 0))
            {
                MessageBox.Show("Several events at the same time!", "ERROR");
                return false;
            }
            if (this.checkBox7.Checked && (documentElement.SelectNodes("child::Event[@so='true' and @start='" + this.numericUpDown1.Value.ToString() + ":" + this.numericUpDown2.Value.ToString("00") + "' and @art='daily']").Count > 0))
            {
                MessageBox.Show("Several events at the same time!", "ERROR");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose, not from the finalizer
        /// path.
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
        /// The table stacks five 50-pixel group rows above a 20-pixel button row. The hour box is
        /// capped at 23 and the minute box at 59; the hour range is later replaced from the
        /// settings. Cancel carries DialogResult.Cancel and closes without a handler. OK has no
        /// DialogResult, so only kryptonButton3_Click can close the dialog with OK.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewEvent));
            this.kryptonPanel1 = new KryptonPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.checkBox7 = new CheckBox();
            this.checkBox6 = new CheckBox();
            this.checkBox5 = new CheckBox();
            this.checkBox4 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox1 = new CheckBox();
            this.groupBox3 = new GroupBox();
            this.dateTimePicker1 = new DateTimePicker();
            this.groupBox4 = new GroupBox();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.numericUpDown2 = new NumericUpDown();
            this.numericUpDown1 = new NumericUpDown();
            this.groupBox5 = new GroupBox();
            this.kryptonButton2 = new KryptonButton();
            this.kryptonButton1 = new KryptonButton();
            this.comboBox1 = new ComboBox();
            this.kryptonPanel2 = new KryptonPanel();
            this.kryptonButton4 = new KryptonButton();
            this.kryptonButton3 = new KryptonButton();
            ((ISupportInitialize) this.kryptonPanel1).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.numericUpDown2.BeginInit();
            this.numericUpDown1.BeginInit();
            this.groupBox5.SuspendLayout();
            ((ISupportInitialize) this.kryptonPanel2).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            base.SuspendLayout();
            this.kryptonPanel1.Controls.Add(this.tableLayoutPanel1);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Location = new Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PanelBackStyle = PaletteBackStyle.PanelClient;
            this.kryptonPanel1.Size = new Size(0x152, 0x133);
            this.kryptonPanel1.TabIndex = 0;
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.kryptonPanel2, 0, 5);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel1.Size = new Size(0x152, 0x133);
            this.tableLayoutPanel1.TabIndex = 0;
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.ForeColor = Color.DarkSlateGray;
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x14c, 0x2c);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Event";
            this.radioButton2.AutoSize = true;
            this.radioButton2.BackColor = SystemColors.Control;
            this.radioButton2.ForeColor = Color.DarkSlateGray;
            this.radioButton2.Location = new Point(0x5d, 0x15);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(0x33, 0x11);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Once";
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
            this.radioButton1.AutoSize = true;
            this.radioButton1.BackColor = SystemColors.Control;
            this.radioButton1.ForeColor = Color.DarkSlateGray;
            this.radioButton1.Location = new Point(10, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(0x30, 0x11);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Daily";
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.Controls.Add(this.checkBox7);
            this.groupBox2.Controls.Add(this.checkBox6);
            this.groupBox2.Controls.Add(this.checkBox5);
            this.groupBox2.Controls.Add(this.checkBox4);
            this.groupBox2.Controls.Add(this.checkBox3);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.ForeColor = Color.DarkSlateGray;
            this.groupBox2.Location = new Point(3, 0x35);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x14c, 0x2c);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Days";
            this.checkBox7.AutoSize = true;
            this.checkBox7.BackColor = SystemColors.Control;
            this.checkBox7.ForeColor = Color.DarkSlateGray;
            this.checkBox7.Location = new Point(0x120, 20);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new Size(0x27, 0x11);
            this.checkBox7.TabIndex = 6;
            this.checkBox7.Text = "Su";
            this.checkBox7.UseVisualStyleBackColor = false;
            this.checkBox6.AutoSize = true;
            this.checkBox6.BackColor = SystemColors.Control;
            this.checkBox6.ForeColor = Color.DarkSlateGray;
            this.checkBox6.Location = new Point(0xf2, 0x15);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new Size(0x27, 0x11);
            this.checkBox6.TabIndex = 5;
            this.checkBox6.Text = "Sa";
            this.checkBox6.UseVisualStyleBackColor = false;
            this.checkBox5.AutoSize = true;
            this.checkBox5.BackColor = SystemColors.Control;
            this.checkBox5.ForeColor = Color.DarkSlateGray;
            this.checkBox5.Location = new Point(200, 20);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new Size(0x23, 0x11);
            this.checkBox5.TabIndex = 4;
            this.checkBox5.Text = "Fr";
            this.checkBox5.UseVisualStyleBackColor = false;
            this.checkBox4.AutoSize = true;
            this.checkBox4.BackColor = SystemColors.Control;
            this.checkBox4.ForeColor = Color.DarkSlateGray;
            this.checkBox4.Location = new Point(0x9a, 20);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new Size(0x27, 0x11);
            this.checkBox4.TabIndex = 3;
            this.checkBox4.Text = "Th";
            this.checkBox4.UseVisualStyleBackColor = false;
            this.checkBox3.AutoSize = true;
            this.checkBox3.BackColor = SystemColors.Control;
            this.checkBox3.ForeColor = Color.DarkSlateGray;
            this.checkBox3.Location = new Point(0x68, 0x15);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(0x2b, 0x11);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "We";
            this.checkBox3.UseVisualStyleBackColor = false;
            this.checkBox2.AutoSize = true;
            this.checkBox2.BackColor = SystemColors.Control;
            this.checkBox2.ForeColor = Color.DarkSlateGray;
            this.checkBox2.Location = new Point(0x3a, 20);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(0x27, 0x11);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "Tu";
            this.checkBox2.UseVisualStyleBackColor = false;
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = SystemColors.Control;
            this.checkBox1.ForeColor = Color.DarkSlateGray;
            this.checkBox1.Location = new Point(10, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0x29, 0x11);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Mo";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.groupBox3.Controls.Add(this.dateTimePicker1);
            this.groupBox3.Dock = DockStyle.Fill;
            this.groupBox3.ForeColor = Color.Teal;
            this.groupBox3.Location = new Point(3, 0x67);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0x14c, 0x2c);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Once";
            this.dateTimePicker1.Location = new Point(10, 0x12);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(200, 20);
            this.dateTimePicker1.TabIndex = 0;
            this.groupBox4.Controls.Add(this.kryptonLabel2);
            this.groupBox4.Controls.Add(this.kryptonLabel1);
            this.groupBox4.Controls.Add(this.numericUpDown2);
            this.groupBox4.Controls.Add(this.numericUpDown1);
            this.groupBox4.Dock = DockStyle.Fill;
            this.groupBox4.ForeColor = Color.DarkSlateGray;
            this.groupBox4.Location = new Point(3, 0x99);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(0x14c, 0x2c);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Start Time";
            this.kryptonLabel2.Location = new Point(0x99, 0x16);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(0x36, 20);
            this.kryptonLabel2.TabIndex = 3;
            this.kryptonLabel2.Text = "Minutes";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Minutes";
            this.kryptonLabel1.Location = new Point(0x3a, 0x16);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(0x26, 20);
            this.kryptonLabel1.TabIndex = 2;
            this.kryptonLabel1.Text = "Hour";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Hour";
            this.numericUpDown2.Location = new Point(0x68, 20);
            this.numericUpDown2.Maximum = new decimal(new int[] { 0x3b, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(0x30, 20);
            this.numericUpDown2.TabIndex = 1;
            this.numericUpDown1.Location = new Point(10, 20);
            this.numericUpDown1.Maximum = new decimal(new int[] { 0x17, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(0x30, 20);
            this.numericUpDown1.TabIndex = 0;
            this.groupBox5.Controls.Add(this.kryptonButton2);
            this.groupBox5.Controls.Add(this.kryptonButton1);
            this.groupBox5.Controls.Add(this.comboBox1);
            this.groupBox5.Dock = DockStyle.Fill;
            this.groupBox5.ForeColor = Color.DarkSlateGray;
            this.groupBox5.Location = new Point(3, 0xcb);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(0x14c, 0x2c);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Layout";
            this.kryptonButton2.Location = new Point(0xea, 0x10);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new Size(90, 0x19);
            this.kryptonButton2.TabIndex = 2;
            this.kryptonButton2.Text = "&New";
            this.kryptonButton2.Values.ExtraText = "";
            this.kryptonButton2.Values.Image = null;
            this.kryptonButton2.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonButton2.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonButton2.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonButton2.Values.Text = "&New";
            this.kryptonButton2.Click += new EventHandler(this.kryptonButton2_Click);
            this.kryptonButton1.Location = new Point(0x89, 0x10);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new Size(90, 0x19);
            this.kryptonButton1.TabIndex = 1;
            this.kryptonButton1.Text = "&Edit";
            this.kryptonButton1.Values.ExtraText = "";
            this.kryptonButton1.Values.Image = null;
            this.kryptonButton1.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonButton1.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonButton1.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonButton1.Values.Text = "&Edit";
            this.kryptonButton1.Click += new EventHandler(this.kryptonButton1_Click);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(10, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x79, 0x15);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.kryptonPanel2.Controls.Add(this.kryptonButton4);
            this.kryptonPanel2.Controls.Add(this.kryptonButton3);
            this.kryptonPanel2.Dock = DockStyle.Fill;
            this.kryptonPanel2.Location = new Point(3, 0xfd);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.PanelBackStyle = PaletteBackStyle.PanelClient;
            this.kryptonPanel2.Size = new Size(0x14c, 0x33);
            this.kryptonPanel2.TabIndex = 5;
            this.kryptonButton4.DialogResult = DialogResult.Cancel;
            this.kryptonButton4.Location = new Point(0xe9, 13);
            this.kryptonButton4.Name = "kryptonButton4";
            this.kryptonButton4.Size = new Size(90, 0x19);
            this.kryptonButton4.TabIndex = 1;
            this.kryptonButton4.Text = "&Cancel";
            this.kryptonButton4.Values.ExtraText = "";
            this.kryptonButton4.Values.Image = (Image) resources.GetObject("kryptonButton4.Values.Image");
            this.kryptonButton4.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonButton4.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonButton4.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonButton4.Values.Text = "&Cancel";
            this.kryptonButton3.Location = new Point(10, 14);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new Size(90, 0x19);
            this.kryptonButton3.TabIndex = 0;
            this.kryptonButton3.Text = "&OK";
            this.kryptonButton3.Values.ExtraText = "";
            this.kryptonButton3.Values.Image = (Image) resources.GetObject("kryptonButton3.Values.Image");
            this.kryptonButton3.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonButton3.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonButton3.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonButton3.Values.Text = "&OK";
            this.kryptonButton3.Click += new EventHandler(this.kryptonButton3_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x152, 0x133);
            base.Controls.Add(this.kryptonPanel1);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "NewEvent";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Event";
            this.Load += new EventHandler(this.NewEvent_Load);
            ((ISupportInitialize) this.kryptonPanel1).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.numericUpDown2.EndInit();
            this.numericUpDown1.EndInit();
            this.groupBox5.ResumeLayout(false);
            ((ISupportInitialize) this.kryptonPanel2).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Requires a non-empty combo text but opens the file named by selectedLayout. The
        /// designer's result is ignored and the list is not reloaded.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            if (this.comboBox1.Text.Trim() != "")
            {
                // The using block disposes the designer once its modal dialog has closed.
                using (DesignMaker maker = new DesignMaker())
                {
                    maker.Rootfolder = this.rootfolder;
                    // Opens the layout by the combo text plus .lot. That text includes any
                    // applayoutfolder prefix from LadeLayouts.
                    maker.Filename = this.selectedLayout + ".lot";
                    maker.LoadXMLFile();
                    maker.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The designer starts with no file name; the list is refreshed only when it returns OK.
        /// </summary>
        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            using (DesignMaker maker = new DesignMaker())
            {
                maker.Rootfolder = this.rootfolder;
                maker.Filename = "";
                maker.LoadXMLFile();
                if (maker.ShowDialog() == DialogResult.OK)
                {
                    // Strips the extension from the designer's file name. The name must contain a dot,
                    // otherwise LastIndexOf returns -1 and Substring throws.
                    this.selectedLayout = maker.Filename.Substring(0, maker.Filename.LastIndexOf("."));
                    // The reload must come first so the new file is an item before the combo tries
                    // to select it.
                    this.LadeLayouts();
                    if (this.selectedLayout != "")
                    {
                        // On a DropDownList, setting Text selects the item with that text, which
                        // fires comboBox1_SelectedIndexChanged.
                        this.comboBox1.Text = this.selectedLayout;
                    }
                }
            }
        }

        /// <summary>
        /// A missing layout is reported before any clash test runs.
        /// </summary>
        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only after the clash test passes and the entry is written.
            // On a clash it stays open for correction.
            if (this.comboBox1.Text != "")
            {
                if (this.testeXML())
                {
                    this.speichereXML();
                    // Setting DialogResult on a modal form closes it and returns the value from
                    // ShowDialog.
                    base.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                MessageBox.Show("No Layout!", "ERROR");
            }
        }

        /// <summary>
        /// Color.Red marks an existing event as once. Any other colour is treated as daily.
        /// </summary>
        private void LadeAuswahl()
        {
            if (this.eventColor == Color.Red)
            {
                this.radioButton2.Checked = true;
                // The picker receives the full startTime, but onceTest and speichereXML use only
                // its date part, formatted as yyyy-M-d.
                this.dateTimePicker1.Value = this.startTime;
            }
            else
            {
                this.radioButton1.Checked = true;
            }
            // Runs after the radio choice so it can branch on the same eventColor.
            this.LadeAuswahlXMLNode();
        }

        private void LadeAuswahlXMLNode()
        {
            string weekday;
            XmlNode node;
            XmlNode documentElement = this.xmlDoc.DocumentElement;
            if (this.eventColor == Color.Red)
            {
                // For a once event the weekday boxes get the defaults from the settings. They are
                // disabled but still written back on save.
                this.setzeDays();
                this.setzeStatus();
                // Minimum and Maximum must be set before Value, because NumericUpDown rejects a
                // Value outside its range. startTime.Hour must lie between StartHour and EndHour
                // from the settings.
                this.numericUpDown1.Minimum = this.Props.StartHour;
                this.numericUpDown1.Maximum = this.Props.EndHour;
                this.numericUpDown1.Value = this.startTime.Hour;
                this.numericUpDown2.Value = this.startTime.Minute;
                return;
            }
            if (this.startTime.DayOfWeek == DayOfWeek.Monday)
            {
                weekday = "mo";
            }
            else if (this.startTime.DayOfWeek == DayOfWeek.Tuesday)
            {
                weekday = "di";
            }
            else if (this.startTime.DayOfWeek == DayOfWeek.Wednesday)
            {
                weekday = "mi";
            }
            else if (this.startTime.DayOfWeek == DayOfWeek.Thursday)
            {
                weekday = "do";
            }
            else if (this.startTime.DayOfWeek == DayOfWeek.Friday)
            {
                weekday = "fr";
            }
            else if (this.startTime.DayOfWeek == DayOfWeek.Saturday)
            {
                weekday = "sa";
            }
            else
            {
                weekday = (this.startTime.DayOfWeek == DayOfWeek.Sunday) ? "so" : "";
            }
            // Precondition: the document must hold a daily Event at this start time with the
            // weekday attribute of startTime set to true, or node is null here. Sunday maps to
            // "so" and the checkboxes map Mo..Su to mo, di, mi, do, fr, sa, so.
            node = documentElement.SelectSingleNode("child::Event[@art='daily' and @start='" + this.startTime.ToString("H:mm") + "' and @" + weekday + "='true']");
            // Attributes[name] returns null for a missing attribute, so each of the seven flags
            // must be present on the node, as speichereXML always writes them.
            this.checkBox1.Checked = node.Attributes["mo"].Value == "true";
            this.checkBox2.Checked = node.Attributes["di"].Value == "true";
            this.checkBox3.Checked = node.Attributes["mi"].Value == "true";
            this.checkBox4.Checked = node.Attributes["do"].Value == "true";
            this.checkBox5.Checked = node.Attributes["fr"].Value == "true";
            this.checkBox6.Checked = node.Attributes["sa"].Value == "true";
            this.checkBox7.Checked = node.Attributes["so"].Value == "true";
            // Same order as the once branch: the range comes first so that Value is accepted.
            this.numericUpDown1.Minimum = this.Props.StartHour;
            this.numericUpDown1.Maximum = this.Props.EndHour;
            this.numericUpDown1.Value = this.startTime.Hour;
            this.numericUpDown2.Value = this.startTime.Minute;
        }

        /// <summary>
        /// In the Layout branch only files directly in rootfolder whose Extension is exactly ".lot"
        /// are listed. The comparison is case-sensitive, so ".LOT" is skipped. With prefix "sub\",
        /// the file Morning.lot becomes the item "sub\Morning".
        /// </summary>
        private void LadeLayouts()
        {
            string prefix = "";
            if (this.applayoutfolder.Trim() != "")
            {
                prefix = this.applayoutfolder.Trim() + "\\";
            }
            if (this.oart == ObjectArt.Layout)
            {
                // GetFileSystemInfos throws DirectoryNotFoundException if rootfolder does not
                // exist.
                DirectoryInfo directory = new DirectoryInfo(this.rootfolder);
                this.comboBox1.Items.Clear();
                foreach (FileSystemInfo entry in directory.GetFileSystemInfos())
                {
                    if (entry is FileInfo)
                    {
                        FileInfo file = (FileInfo) entry;
                        if (file.Extension == ".lot")
                        {
                            // Items list the .lot files of rootfolder, but each one carries the
                            // applayoutfolder prefix. That prefixed text is what comboBox1.Text,
                            // selectedLayout and the saved name attribute receive.
                            this.comboBox1.Items.Add(prefix + file.Name.Substring(0, file.Name.LastIndexOf(".")));
                        }
                    }
                }
                if (this.selectedLayout != "")
                {
                    if (this.selectedLayout != "")
                    {
                        // With DropDownList, setting Text only selects an item whose text matches
                        // exactly. If nothing matches, the selection stays unchanged.
                        this.comboBox1.Text = prefix + this.selectedLayout;
                    }
                }
                else if (this.comboBox1.Items.Count > 0)
                {
                    // With nothing preset, the first item is chosen, which fires the combo handler
                    // and sets selectedLayout. An empty folder leaves the combo empty, and OK then
                    // reports "No Layout!".
                    this.comboBox1.SelectedIndex = 0;
                }
            }
            else if (this.oart == ObjectArt.Group)
            {
                // A group offers exactly one entry, the one preset through SelectedLayout, and the
                // layout designer buttons are disabled.
                this.comboBox1.Items.Add(prefix + this.selectedLayout);
                // Selecting index 0 fires the combo handler, so selectedLayout becomes the
                // prefixed text.
                this.comboBox1.SelectedIndex = 0;
                this.kryptonButton1.Enabled = false;
                this.kryptonButton2.Enabled = false;
            }
        }

        /// <summary>
        /// False makes Load read the existing entry and makes speichereXML replace a node instead
        /// of appending one. It must be set before the dialog is shown.
        /// </summary>
        public bool NeuEvent
        {
            get
            {
                return this.neuEvent;
            }
            set
            {
                this.neuEvent = value;
            }
        }

        /// <summary>
        /// A picked day written as yyyy-M-d with no zero padding plus the "H:mm"-style start must
        /// match an existing once entry exactly for a clash to be found.
        /// </summary>
        private bool onceTest()
        {
            // Only the date of the picker is used; its time of day is ignored.
            DateTime date = this.dateTimePicker1.Value;
            XmlNode documentElement = this.xmlDoc.DocumentElement;
            // Compares once entries by day and start only. Daily entries at the same time do not
            // count as a clash.
            if (documentElement.SelectNodes("child::Event[@day='" + date.ToString("yyyy-M-d") + "' and @start='" + this.numericUpDown1.Value.ToString() + ":" + this.numericUpDown2.Value.ToString("00") + "' and @art='once']").Count > 0)
            {
                MessageBox.Show("Several events at the same time!", "ERROR");
                return false;
            }
            return true;
        }

        /// <summary>
        /// LadeLayouts runs last so that a SelectedLayout set by the caller is already known when
        /// the combo is filled and selected.
        /// </summary>
        private void NewEvent_Load(object sender, EventArgs e)
        {
            if (this.NeuEvent)
            {
                // Checking this fires radioButton1_CheckedChanged, which already enables the
                // weekday boxes. setzeStatus is still called for the case where it was already
                // checked.
                this.radioButton1.Checked = true;
                // The weekday defaults are ticked even though a new event may be switched to once,
                // and they are saved with it.
                this.setzeDays();
                this.setzeStatus();
            }
            else
            {
                this.LadeAuswahl();
            }
            this.LadeLayouts();
        }

        /// <summary>
        /// Switching radios fires both handlers, one for the button losing its check and one for
        /// the button gaining it. setzeStatus reads the current Checked states each time, so the
        /// last call matches the new choice.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            this.setzeStatus();
        }

        /// <summary>
        /// Same handler body as radioButton1; either radio change reapplies the enable states.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            this.setzeStatus();
        }

        /// <summary>
        /// Loads weekday defaults and the allowed hour range from the settings. Any current hour
        /// outside the new range is clamped by NumericUpDown.
        /// </summary>
        private void setzeDays()
        {
            // Each weekday box takes its boolean default from the settings, in Mo to Su order.
            this.checkBox1.Checked = this.Props.Mo;
            this.checkBox2.Checked = this.Props.Tu;
            this.checkBox3.Checked = this.Props.We;
            this.checkBox4.Checked = this.Props.Th;
            this.checkBox5.Checked = this.Props.Fr;
            this.checkBox6.Checked = this.Props.Sa;
            this.checkBox7.Checked = this.Props.Su;
            this.numericUpDown1.Minimum = this.Props.StartHour;
            this.numericUpDown1.Maximum = this.Props.EndHour;
        }

        /// <summary>
        /// Disabling keeps the checked state, so a once event is still saved with the weekday flags
        /// the boxes hold.
        /// </summary>
        private void setzeStatus()
        {
            // If neither radio is checked, the enable states stay as they are. Load always checks
            // one of them.
            if (this.radioButton1.Checked)
            {
                this.checkBox1.Enabled = true;
                this.checkBox1.Enabled = true;
                this.checkBox2.Enabled = true;
                this.checkBox3.Enabled = true;
                this.checkBox4.Enabled = true;
                this.checkBox5.Enabled = true;
                this.checkBox6.Enabled = true;
                this.checkBox7.Enabled = true;
                this.dateTimePicker1.Enabled = false;
            }
            else if (this.radioButton2.Checked)
            {
                this.dateTimePicker1.Enabled = true;
                this.checkBox1.Enabled = false;
                this.checkBox2.Enabled = false;
                this.checkBox3.Enabled = false;
                this.checkBox4.Enabled = false;
                this.checkBox5.Enabled = false;
                this.checkBox6.Enabled = false;
                this.checkBox7.Enabled = false;
            }
        }

        /// <summary>
        /// Writes eleven attributes in a fixed order. For example, a daily layout "Morning" at 7:05
        /// with Mo and We ticked gives art="daily" start="7:05" name="Morning.lot" mo="true"
        /// di="false" mi="true" and so on, with day set to today's date.
        /// </summary>
        private void speichereXML()
        {
            DateTime date;
            if (this.radioButton2.Checked)
            {
                // A once event stores the picker's date, unpadded, as its day.
                date = this.dateTimePicker1.Value;
            }
            else
            {
                // Daily events store the current date in day. Only once events use day to match
                // entries.
                date = DateTime.Now;
            }
            XmlNode node = this.xmlDoc.DocumentElement;
            XmlNode newChild = this.xmlDoc.CreateElement("Event");
            XmlAttribute dayAttribute = this.xmlDoc.CreateAttribute("day");
            dayAttribute.Value = date.ToString("yyyy-M-d");
            XmlAttribute startAttribute = this.xmlDoc.CreateAttribute("start");
            // The start value is the hour without padding and the minute padded to two digits, so
            // 7:05 or 14:30. Every lookup on @start compares strings, so this format, the one in
            // the clash tests and H:mm used when editing must stay identical or matches silently
            // fail.
            startAttribute.Value = this.numericUpDown1.Value.ToString() + ":" + this.numericUpDown2.Value.ToString("00");
            XmlAttribute artAttribute = this.xmlDoc.CreateAttribute("art");
            artAttribute.Value = this.radioButton1.Checked ? "daily" : "once";
            XmlAttribute nameAttribute = this.xmlDoc.CreateAttribute("name");
            if (this.oart == ObjectArt.Layout)
            {
                // The name gets .lot for a layout and .grp for anything else, so Oart must be set
                // before the dialog saves.
                nameAttribute.Value = this.comboBox1.Text + ".lot";
            }
            else
            {
                nameAttribute.Value = this.comboBox1.Text + ".grp";
            }
            XmlAttribute moAttribute = this.xmlDoc.CreateAttribute("mo");
            // bool.ToString yields "True", and every lookup compares against lowercase 'true', so
            // ToLower is required.
            moAttribute.Value = this.checkBox1.Checked.ToString().ToLower();
            XmlAttribute diAttribute = this.xmlDoc.CreateAttribute("di");
            diAttribute.Value = this.checkBox2.Checked.ToString().ToLower();
            XmlAttribute miAttribute = this.xmlDoc.CreateAttribute("mi");
            miAttribute.Value = this.checkBox3.Checked.ToString().ToLower();
            XmlAttribute doAttribute = this.xmlDoc.CreateAttribute("do");
            doAttribute.Value = this.checkBox4.Checked.ToString().ToLower();
            XmlAttribute frAttribute = this.xmlDoc.CreateAttribute("fr");
            frAttribute.Value = this.checkBox5.Checked.ToString().ToLower();
            XmlAttribute saAttribute = this.xmlDoc.CreateAttribute("sa");
            saAttribute.Value = this.checkBox6.Checked.ToString().ToLower();
            XmlAttribute soAttribute = this.xmlDoc.CreateAttribute("so");
            soAttribute.Value = this.checkBox7.Checked.ToString().ToLower();
            newChild.Attributes.Append(dayAttribute);
            newChild.Attributes.Append(startAttribute);
            newChild.Attributes.Append(artAttribute);
            newChild.Attributes.Append(nameAttribute);
            newChild.Attributes.Append(moAttribute);
            newChild.Attributes.Append(diAttribute);
            newChild.Attributes.Append(miAttribute);
            newChild.Attributes.Append(doAttribute);
            newChild.Attributes.Append(frAttribute);
            newChild.Attributes.Append(saAttribute);
            newChild.Attributes.Append(soAttribute);
            // The node is appended to or replaced in the XmlDocument handed in through XmlDoc, so
            // the caller's document object is changed directly.
            if (this.neuEvent)
            {
                // New entries go after the last child of the root, so the document keeps the order
                // in which entries were created.
                node.AppendChild(newChild);
            }
            else
            {
                XmlNode oldChild;
                if (this.eventColor == Color.Red)
                {
                    // The original once entry is identified by its old hour, minute and day. The
                    // day uses the same unpadded yyyy-M-d form as the day attribute written above.
                    oldChild = node.SelectSingleNode("child::Event[@art='once' and @start='" + this.startTime.Hour.ToString() + ":" + this.startTime.Minute.ToString("00") + "' and @day='" + this.startTime.ToString("yyyy-M-d") + "']");
                }
                else
                {
                    // Same weekday-to-attribute mapping as LadeAuswahlXMLNode, so both find the
                    // same node.
                    string weekday = "";
                    if (this.startTime.DayOfWeek == DayOfWeek.Monday)
                    {
                        weekday = "mo";
                    }
                    else if (this.startTime.DayOfWeek == DayOfWeek.Tuesday)
                    {
                        weekday = "di";
                    }
                    else if (this.startTime.DayOfWeek == DayOfWeek.Wednesday)
                    {
                        weekday = "mi";
                    }
                    else if (this.startTime.DayOfWeek == DayOfWeek.Thursday)
                    {
                        weekday = "do";
                    }
                    else if (this.startTime.DayOfWeek == DayOfWeek.Friday)
                    {
                        weekday = "fr";
                    }
                    else if (this.startTime.DayOfWeek == DayOfWeek.Saturday)
                    {
                        weekday = "sa";
                    }
                    else if (this.startTime.DayOfWeek == DayOfWeek.Sunday)
                    {
                        weekday = "so";
                    }
                    // Finds the entry being edited by its original start time and weekday, not by
                    // the new values, so the replacement lands on the node the user opened. The
                    // document must still hold it, because ReplaceChild needs an existing child.
                    oldChild = node.SelectSingleNode("child::Event[@art='daily' and @start='" + this.startTime.ToString("H:mm") + "' and @" + weekday + "='true']");
                }
                // ReplaceChild puts the new node at the old node's position in the document.
                node.ReplaceChild(newChild, oldChild);
            }
        }

        /// <summary>
        /// Read only by LadeLayouts to build the item prefix.
        /// </summary>
        public string Applayoutfolder
        {
            get
            {
                return this.applayoutfolder;
            }
            set
            {
                this.applayoutfolder = value;
            }
        }

        /// <summary>
        /// Relevant only when NeuEvent is false: Red selects the once path when loading and when
        /// locating the old node.
        /// </summary>
        public Color EventColor
        {
            get
            {
                return this.eventColor;
            }
            set
            {
                this.eventColor = value;
            }
        }

        /// <summary>
        /// Must be set before Load and before saving, because both the list contents and the name
        /// suffix depend on it.
        /// </summary>
        public ObjectArt Oart
        {
            get
            {
                return this.oart;
            }
            set
            {
                this.oart = value;
            }
        }

        /// <summary>
        /// Must be set before Load, because LadeLayouts scans it and both designer buttons pass it
        /// on.
        /// </summary>
        public string Rootfolder
        {
            get
            {
                return this.rootfolder;
            }
            set
            {
                this.rootfolder = value;
            }
        }

        /// <summary>
        /// Before Load the caller may preset a name without a prefix. Afterwards it holds the combo
        /// text, which includes any prefix.
        /// </summary>
        public string SelectedLayout
        {
            get
            {
                return this.selectedLayout;
            }
            set
            {
                this.selectedLayout = value;
            }
        }

        /// <summary>
        /// When editing, its hour must lie inside the settings' hour range and its weekday and time
        /// must match the stored entry.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return this.startTime;
            }
            set
            {
                this.startTime = value;
            }
        }

        /// <summary>
        /// With Once checked, onceTest runs; otherwise dailyTest runs.
        /// </summary>
        private bool testeXML()
        {
            // Clash tests run only for new events. An edited event is saved without checking for
            // clashes.
            return (!this.NeuEvent || (this.radioButton2.Checked ? this.onceTest() : this.dailyTest()));
        }

        /// <summary>
        /// The dialog keeps and modifies this same object and never writes it to a file itself.
        /// </summary>
        public XmlDocument XmlDoc
        {
            get
            {
                return this.xmlDoc;
            }
            set
            {
                this.xmlDoc = value;
            }
        }

        private ComboBox comboBox1;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private DateTimePicker dateTimePicker1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        /// <summary>
        /// Edit button; opens the designer on the selected layout and is disabled for groups.
        /// </summary>
        private KryptonButton kryptonButton1;
        /// <summary>
        /// New button; creates a layout in the designer and is disabled for groups.
        /// </summary>
        private KryptonButton kryptonButton2;
        /// <summary>
        /// OK button; handled by kryptonButton3_Click.
        /// </summary>
        private KryptonButton kryptonButton3;
        private KryptonButton kryptonButton4;
        private KryptonLabel kryptonLabel1;
        private KryptonLabel kryptonLabel2;
        private KryptonPanel kryptonPanel1;
        private KryptonPanel kryptonPanel2;
        /// <summary>
        /// Hour of the start time; its range comes from the settings' StartHour and EndHour.
        /// </summary>
        private NumericUpDown numericUpDown1;
        /// <summary>
        /// Minute of the start time, written padded to two digits.
        /// </summary>
        private NumericUpDown numericUpDown2;
        /// <summary>
        /// Daily choice; it enables the weekday boxes and disables the date picker.
        /// </summary>
        private RadioButton radioButton1;
        /// <summary>
        /// Once choice; it enables the date picker and disables the weekday boxes.
        /// </summary>
        private RadioButton radioButton2;
        private TableLayoutPanel tableLayoutPanel1;
    }
}
