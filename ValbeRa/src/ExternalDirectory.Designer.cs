namespace ValbeRa
{
	partial class ExternalDirectory
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			this.txtDestFolder = new System.Windows.Forms.TextBox();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lbxLayouts = new System.Windows.Forms.ListBox();
			this.lbxContent = new System.Windows.Forms.ListBox();
			this.txtProject = new System.Windows.Forms.TextBox();
			this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tsPB = new System.Windows.Forms.ToolStripProgressBar();
			this.tsLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.worker = new System.ComponentModel.BackgroundWorker();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtDestFolder
			// 
			this.txtDestFolder.Location = new System.Drawing.Point(13, 37);
			this.txtDestFolder.Name = "txtDestFolder";
			this.txtDestFolder.ReadOnly = true;
			this.txtDestFolder.Size = new System.Drawing.Size(238, 20);
			this.txtDestFolder.TabIndex = 3;
			// 
			// kryptonLabel1
			// 
			this.kryptonLabel1.Location = new System.Drawing.Point(12, 12);
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.Size = new System.Drawing.Size(110, 20);
			this.kryptonLabel1.TabIndex = 2;
			this.kryptonLabel1.Text = "Destination Folder";
			this.kryptonLabel1.Values.ExtraText = "";
			this.kryptonLabel1.Values.Image = null;
			this.kryptonLabel1.Values.Text = "Destination Folder";
			// 
			// lbxLayouts
			// 
			this.lbxLayouts.FormattingEnabled = true;
			this.lbxLayouts.Location = new System.Drawing.Point(11, 115);
			this.lbxLayouts.Name = "lbxLayouts";
			this.lbxLayouts.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lbxLayouts.Size = new System.Drawing.Size(238, 82);
			this.lbxLayouts.Sorted = true;
			this.lbxLayouts.TabIndex = 5;
			// 
			// lbxContent
			// 
			this.lbxContent.FormattingEnabled = true;
			this.lbxContent.Location = new System.Drawing.Point(11, 203);
			this.lbxContent.Name = "lbxContent";
			this.lbxContent.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lbxContent.Size = new System.Drawing.Size(238, 186);
			this.lbxContent.Sorted = true;
			this.lbxContent.TabIndex = 4;
			// 
			// txtProject
			// 
			this.txtProject.Location = new System.Drawing.Point(13, 89);
			this.txtProject.Name = "txtProject";
			this.txtProject.ReadOnly = true;
			this.txtProject.Size = new System.Drawing.Size(238, 20);
			this.txtProject.TabIndex = 7;
			// 
			// kryptonLabel2
			// 
			this.kryptonLabel2.Location = new System.Drawing.Point(13, 63);
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.Size = new System.Drawing.Size(48, 20);
			this.kryptonLabel2.TabIndex = 6;
			this.kryptonLabel2.Text = "Project";
			this.kryptonLabel2.Values.ExtraText = "";
			this.kryptonLabel2.Values.Image = null;
			this.kryptonLabel2.Values.Text = "Project";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(11, 404);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(90, 25);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "&OK";
			this.btnOK.Values.ExtraText = "";
			this.btnOK.Values.Image = null;
			this.btnOK.Values.ImageStates.ImageCheckedNormal = null;
			this.btnOK.Values.ImageStates.ImageCheckedPressed = null;
			this.btnOK.Values.ImageStates.ImageCheckedTracking = null;
			this.btnOK.Values.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(159, 404);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 25);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Values.ExtraText = "";
			this.btnCancel.Values.Image = null;
			this.btnCancel.Values.ImageStates.ImageCheckedNormal = null;
			this.btnCancel.Values.ImageStates.ImageCheckedPressed = null;
			this.btnCancel.Values.ImageStates.ImageCheckedTracking = null;
			this.btnCancel.Values.Text = "&Cancel";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsPB,
			this.tsLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 444);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(262, 22);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 10;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// tsPB
			// 
			this.tsPB.Name = "tsPB";
			this.tsPB.Size = new System.Drawing.Size(150, 16);
			// 
			// tsLabel
			// 
			this.tsLabel.Name = "tsLabel";
			this.tsLabel.Size = new System.Drawing.Size(25, 17);
			this.tsLabel.Text = "File";
			// 
			// worker
			// 
			this.worker.WorkerReportsProgress = true;
			this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
			this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
			this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
			// 
			// ExternalDirectory
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(262, 466);
			this.ControlBox = false;
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtProject);
			this.Controls.Add(this.kryptonLabel2);
			this.Controls.Add(this.lbxLayouts);
			this.Controls.Add(this.lbxContent);
			this.Controls.Add(this.txtDestFolder);
			this.Controls.Add(this.kryptonLabel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ExternalDirectory";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ExternalDirectory";
			this.Load += new System.EventHandler(this.ExternalDirectory_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox txtDestFolder;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
		private System.Windows.Forms.ListBox lbxLayouts;
		private System.Windows.Forms.ListBox lbxContent;
		private System.Windows.Forms.TextBox txtProject;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnOK;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripProgressBar tsPB;
		private System.Windows.Forms.ToolStripStatusLabel tsLabel;
		private System.ComponentModel.BackgroundWorker worker;
	}
}
