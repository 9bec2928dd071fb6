namespace ValbeRa
{
	partial class webdienst
	{
		private System.ComponentModel.IContainer components = null;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripComboBox cbProjekte;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel4;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel3;
		private System.Windows.Forms.ListBox lbxLayouts;
		private System.Windows.Forms.ListBox lbxContent;
		private System.Windows.Forms.CheckBox ckbVeraenderungen;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnTransfer;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel5;
		private System.Windows.Forms.ListBox lbxStatus;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label label1;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnClose;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel6;
		private System.Windows.Forms.ListView listViewPlayer;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnAbbruch;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
		private System.Windows.Forms.NumericUpDown numericChunk;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
		private System.ComponentModel.BackgroundWorker worker;
		private System.Windows.Forms.PictureBox pictureBox1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(webdienst));
			this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.kryptonPanel5 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.lbxStatus = new System.Windows.Forms.ListBox();
			this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnAbbruch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.numericChunk = new System.Windows.Forms.NumericUpDown();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.btnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.label1 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.btnTransfer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.ckbVeraenderungen = new System.Windows.Forms.CheckBox();
			this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonPanel4 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.lbxContent = new System.Windows.Forms.ListBox();
			this.kryptonPanel3 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.lbxLayouts = new System.Windows.Forms.ListBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.cbProjekte = new System.Windows.Forms.ToolStripComboBox();
			this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonPanel6 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.listViewPlayer = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.worker = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel5)).BeginInit();
			this.kryptonPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
			this.kryptonPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericChunk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
			this.kryptonHeaderGroup2.Panel.SuspendLayout();
			this.kryptonHeaderGroup2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).BeginInit();
			this.kryptonPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).BeginInit();
			this.kryptonPanel3.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
			this.kryptonHeaderGroup1.Panel.SuspendLayout();
			this.kryptonHeaderGroup1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel6)).BeginInit();
			this.kryptonPanel6.SuspendLayout();
			this.SuspendLayout();
			// 
			// kryptonPanel1
			// 
			this.kryptonPanel1.Controls.Add(this.kryptonPanel5);
			this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.kryptonPanel1.Location = new System.Drawing.Point(0, 340);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.Size = new System.Drawing.Size(693, 110);
			this.kryptonPanel1.TabIndex = 1;
			// 
			// kryptonPanel5
			// 
			this.kryptonPanel5.Controls.Add(this.lbxStatus);
			this.kryptonPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel5.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel5.Name = "kryptonPanel5";
			this.kryptonPanel5.Padding = new System.Windows.Forms.Padding(5);
			this.kryptonPanel5.Size = new System.Drawing.Size(693, 110);
			this.kryptonPanel5.TabIndex = 0;
			// 
			// lbxStatus
			// 
			this.lbxStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbxStatus.FormattingEnabled = true;
			this.lbxStatus.Location = new System.Drawing.Point(5, 5);
			this.lbxStatus.Name = "lbxStatus";
			this.lbxStatus.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lbxStatus.Size = new System.Drawing.Size(683, 95);
			this.lbxStatus.TabIndex = 0;
			// 
			// kryptonPanel2
			// 
			this.kryptonPanel2.Controls.Add(this.pictureBox1);
			this.kryptonPanel2.Controls.Add(this.btnAbbruch);
			this.kryptonPanel2.Controls.Add(this.kryptonLabel2);
			this.kryptonPanel2.Controls.Add(this.numericChunk);
			this.kryptonPanel2.Controls.Add(this.kryptonLabel1);
			this.kryptonPanel2.Controls.Add(this.btnClose);
			this.kryptonPanel2.Controls.Add(this.label1);
			this.kryptonPanel2.Controls.Add(this.progressBar1);
			this.kryptonPanel2.Controls.Add(this.btnTransfer);
			this.kryptonPanel2.Controls.Add(this.ckbVeraenderungen);
			this.kryptonPanel2.Controls.Add(this.kryptonHeaderGroup2);
			this.kryptonPanel2.Controls.Add(this.kryptonHeaderGroup1);
			this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel2.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel2.Name = "kryptonPanel2";
			this.kryptonPanel2.Size = new System.Drawing.Size(693, 340);
			this.kryptonPanel2.TabIndex = 2;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(508, 228);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(183, 48);
			this.pictureBox1.TabIndex = 14;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// btnAbbruch
			// 
			this.btnAbbruch.Location = new System.Drawing.Point(546, 145);
			this.btnAbbruch.Name = "btnAbbruch";
			this.btnAbbruch.Size = new System.Drawing.Size(90, 25);
			this.btnAbbruch.TabIndex = 13;
			this.btnAbbruch.Text = "Cancel";
			this.btnAbbruch.Values.ExtraText = "";
			this.btnAbbruch.Values.Image = null;
			this.btnAbbruch.Values.ImageStates.ImageCheckedNormal = null;
			this.btnAbbruch.Values.ImageStates.ImageCheckedPressed = null;
			this.btnAbbruch.Values.ImageStates.ImageCheckedTracking = null;
			this.btnAbbruch.Values.Text = "Cancel";
			this.btnAbbruch.Click += new System.EventHandler(this.btnAbbruch_Click);
			// 
			// kryptonLabel2
			// 
			this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.kryptonLabel2.Location = new System.Drawing.Point(642, 113);
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.Size = new System.Drawing.Size(25, 20);
			this.kryptonLabel2.TabIndex = 12;
			this.kryptonLabel2.Text = "Kb";
			this.kryptonLabel2.Values.ExtraText = "";
			this.kryptonLabel2.Values.Image = null;
			this.kryptonLabel2.Values.Text = "Kb";
			// 
			// numericChunk
			// 
			this.numericChunk.Location = new System.Drawing.Point(580, 113);
			this.numericChunk.Maximum = new decimal(new int[] {
			50000,
			0,
			0,
			0});
			this.numericChunk.Minimum = new decimal(new int[] {
			4,
			0,
			0,
			0});
			this.numericChunk.Name = "numericChunk";
			this.numericChunk.Size = new System.Drawing.Size(56, 20);
			this.numericChunk.TabIndex = 11;
			this.numericChunk.Value = new decimal(new int[] {
			256,
			0,
			0,
			0});
			// 
			// kryptonLabel1
			// 
			this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.kryptonLabel1.Location = new System.Drawing.Point(508, 113);
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.Size = new System.Drawing.Size(70, 20);
			this.kryptonLabel1.TabIndex = 10;
			this.kryptonLabel1.Text = "Chunk Size";
			this.kryptonLabel1.Values.ExtraText = "";
			this.kryptonLabel1.Values.Image = null;
			this.kryptonLabel1.Values.Text = "Chunk Size";
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(546, 187);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(90, 25);
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "Close";
			this.btnClose.Values.ExtraText = "";
			this.btnClose.Values.Image = null;
			this.btnClose.Values.ImageStates.ImageCheckedNormal = null;
			this.btnClose.Values.ImageStates.ImageCheckedPressed = null;
			this.btnClose.Values.ImageStates.ImageCheckedTracking = null;
			this.btnClose.Values.Text = "Close";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(508, 293);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "label1";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(505, 312);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(183, 23);
			this.progressBar1.TabIndex = 4;
			// 
			// btnTransfer
			// 
			this.btnTransfer.Location = new System.Drawing.Point(546, 51);
			this.btnTransfer.Name = "btnTransfer";
			this.btnTransfer.Size = new System.Drawing.Size(90, 25);
			this.btnTransfer.TabIndex = 3;
			this.btnTransfer.Text = "Transfer";
			this.btnTransfer.Values.ExtraText = "";
			this.btnTransfer.Values.Image = null;
			this.btnTransfer.Values.ImageStates.ImageCheckedNormal = null;
			this.btnTransfer.Values.ImageStates.ImageCheckedPressed = null;
			this.btnTransfer.Values.ImageStates.ImageCheckedTracking = null;
			this.btnTransfer.Values.Text = "Transfer";
			this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
			// 
			// ckbVeraenderungen
			// 
			this.ckbVeraenderungen.AutoSize = true;
			this.ckbVeraenderungen.Checked = true;
			this.ckbVeraenderungen.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbVeraenderungen.Location = new System.Drawing.Point(508, 21);
			this.ckbVeraenderungen.Name = "ckbVeraenderungen";
			this.ckbVeraenderungen.Size = new System.Drawing.Size(154, 17);
			this.ckbVeraenderungen.TabIndex = 2;
			this.ckbVeraenderungen.Text = "Transferring only changes. ";
			this.ckbVeraenderungen.UseVisualStyleBackColor = true;
			this.ckbVeraenderungen.Visible = false;
			// 
			// kryptonHeaderGroup2
			// 
			this.kryptonHeaderGroup2.Dock = System.Windows.Forms.DockStyle.Left;
			this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockInactive;
			this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroup2.Location = new System.Drawing.Point(250, 0);
			this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
			// 
			// kryptonHeaderGroup2.Panel
			// 
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonPanel4);
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonPanel3);
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.toolStrip1);
			this.kryptonHeaderGroup2.Size = new System.Drawing.Size(250, 340);
			this.kryptonHeaderGroup2.TabIndex = 1;
			this.kryptonHeaderGroup2.Text = "Content";
			this.kryptonHeaderGroup2.ValuesPrimary.Description = "";
			this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Content";
			this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
			this.kryptonHeaderGroup2.ValuesSecondary.Description = "";
			this.kryptonHeaderGroup2.ValuesSecondary.Heading = "Description";
			this.kryptonHeaderGroup2.ValuesSecondary.Image = null;
			// 
			// kryptonPanel4
			// 
			this.kryptonPanel4.Controls.Add(this.lbxContent);
			this.kryptonPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel4.Location = new System.Drawing.Point(0, 119);
			this.kryptonPanel4.Name = "kryptonPanel4";
			this.kryptonPanel4.Padding = new System.Windows.Forms.Padding(5);
			this.kryptonPanel4.Size = new System.Drawing.Size(248, 199);
			this.kryptonPanel4.TabIndex = 5;
			// 
			// lbxContent
			// 
			this.lbxContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbxContent.FormattingEnabled = true;
			this.lbxContent.Location = new System.Drawing.Point(5, 5);
			this.lbxContent.Name = "lbxContent";
			this.lbxContent.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lbxContent.Size = new System.Drawing.Size(238, 186);
			this.lbxContent.Sorted = true;
			this.lbxContent.TabIndex = 0;
			// 
			// kryptonPanel3
			// 
			this.kryptonPanel3.Controls.Add(this.lbxLayouts);
			this.kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.kryptonPanel3.Location = new System.Drawing.Point(0, 25);
			this.kryptonPanel3.Name = "kryptonPanel3";
			this.kryptonPanel3.Padding = new System.Windows.Forms.Padding(5);
			this.kryptonPanel3.Size = new System.Drawing.Size(248, 94);
			this.kryptonPanel3.TabIndex = 4;
			// 
			// lbxLayouts
			// 
			this.lbxLayouts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbxLayouts.FormattingEnabled = true;
			this.lbxLayouts.Location = new System.Drawing.Point(5, 5);
			this.lbxLayouts.Name = "lbxLayouts";
			this.lbxLayouts.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lbxLayouts.Size = new System.Drawing.Size(238, 82);
			this.lbxLayouts.Sorted = true;
			this.lbxLayouts.TabIndex = 0;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cbProjekte});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(248, 25);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// cbProjekte
			// 
			this.cbProjekte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProjekte.Name = "cbProjekte";
			this.cbProjekte.Size = new System.Drawing.Size(121, 25);
			this.cbProjekte.Sorted = true;
			this.cbProjekte.SelectedIndexChanged += new System.EventHandler(this.cbProjekte_SelectedIndexChanged);
			this.cbProjekte.Click += new System.EventHandler(this.cbProjekte_Click);
			// 
			// kryptonHeaderGroup1
			// 
			this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Left;
			this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockInactive;
			this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
			this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
			// 
			// kryptonHeaderGroup1.Panel
			// 
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonPanel6);
			this.kryptonHeaderGroup1.Size = new System.Drawing.Size(250, 340);
			this.kryptonHeaderGroup1.TabIndex = 0;
			this.kryptonHeaderGroup1.Text = "Groups / Players";
			this.kryptonHeaderGroup1.ValuesPrimary.Description = "";
			this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Groups / Players";
			this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
			this.kryptonHeaderGroup1.ValuesSecondary.Description = "";
			this.kryptonHeaderGroup1.ValuesSecondary.Heading = "Description";
			this.kryptonHeaderGroup1.ValuesSecondary.Image = null;
			// 
			// kryptonPanel6
			// 
			this.kryptonPanel6.Controls.Add(this.listViewPlayer);
			this.kryptonPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel6.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel6.Name = "kryptonPanel6";
			this.kryptonPanel6.Padding = new System.Windows.Forms.Padding(5);
			this.kryptonPanel6.Size = new System.Drawing.Size(248, 318);
			this.kryptonPanel6.TabIndex = 0;
			// 
			// listViewPlayer
			// 
			this.listViewPlayer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3,
			this.columnHeader4});
			this.listViewPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewPlayer.FullRowSelect = true;
			this.listViewPlayer.GridLines = true;
			this.listViewPlayer.HideSelection = false;
			this.listViewPlayer.Location = new System.Drawing.Point(5, 5);
			this.listViewPlayer.Name = "listViewPlayer";
			this.listViewPlayer.Size = new System.Drawing.Size(238, 308);
			this.listViewPlayer.TabIndex = 0;
			this.listViewPlayer.UseCompatibleStateImageBehavior = false;
			this.listViewPlayer.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Playername";
			this.columnHeader1.Width = 150;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Address";
			this.columnHeader2.Width = 100;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "UserID";
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Password";
			// 
			// worker
			// 
			this.worker.WorkerReportsProgress = true;
			this.worker.WorkerSupportsCancellation = true;
			this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
			this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
			this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
			// 
			// webdienst
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(693, 450);
			this.ControlBox = false;
			this.Controls.Add(this.kryptonPanel2);
			this.Controls.Add(this.kryptonPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "webdienst";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "WebService Upload";
			this.Load += new System.EventHandler(this.webdienst_Load);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel5)).EndInit();
			this.kryptonPanel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
			this.kryptonPanel2.ResumeLayout(false);
			this.kryptonPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericChunk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
			this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
			this.kryptonHeaderGroup2.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
			this.kryptonHeaderGroup2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).EndInit();
			this.kryptonPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).EndInit();
			this.kryptonPanel3.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
			this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
			this.kryptonHeaderGroup1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel6)).EndInit();
			this.kryptonPanel6.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
