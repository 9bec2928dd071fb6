using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Web.Services;
using System.Resources;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using MultiBrowser;
using Serial;
using System.Management;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using ScrollTextLib;
using Microsoft.Win32;
using System.IO.Ports;

namespace ValbeRa
{
	public partial class Objekte : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		/// <summary>
		/// Lays out the video, Flash, web and scrolltext pages; every control used must already
		/// exist. Image resource keys follow control names, so renaming a control needs matching
		/// entries.
		/// </summary>
		private void InitializeVideoFlashWebScrolltext()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Objekte));
				kryptonPageVideos.StateNormal.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				kryptonPageVideos.StateNormal.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				kryptonPageVideos.StateNormal.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				kryptonPageVideos.StateNormal.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				kryptonPageVideos.StateNormal.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				kryptonPageVideos.StatePressed.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				kryptonPageVideos.StatePressed.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				kryptonPageVideos.StatePressed.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				kryptonPageVideos.StatePressed.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				kryptonPageVideos.StatePressed.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				kryptonPageVideos.StatePressed.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				kryptonPageVideos.StateSelected.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				kryptonPageVideos.StateSelected.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				kryptonPageVideos.StateSelected.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				kryptonPageVideos.StateSelected.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				kryptonPageVideos.StateSelected.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				kryptonPageVideos.StateSelected.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				kryptonPageVideos.StateTracking.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				kryptonPageVideos.StateTracking.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				kryptonPageVideos.StateTracking.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				kryptonPageVideos.StateTracking.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				kryptonPageVideos.StateTracking.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				kryptonPageVideos.StateTracking.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				kryptonPageVideos.Text = "Videos";
				kryptonPageVideos.ToolTipTitle = "Page ToolTip";
				kryptonPageVideos.UniqueName = "A6F27AF8E0274797A6F27AF8E0274797";
				kryptonPageVideos.Visible = false;
				// 
				// kryptonPanel6
				// 
				this.kryptonPanel6.Controls.Add(this.ckbVideoAudio);
				this.kryptonPanel6.Controls.Add(this.btnVideoDown);
				this.kryptonPanel6.Controls.Add(this.btnVideoUp);
				this.kryptonPanel6.Controls.Add(this.btnVideoDelete);
				this.kryptonPanel6.Controls.Add(this.btnVideoOpen);
				this.kryptonPanel6.Dock = System.Windows.Forms.DockStyle.Right;
				this.kryptonPanel6.Location = new System.Drawing.Point(341, 0);
				this.kryptonPanel6.Name = "kryptonPanel6";
				this.kryptonPanel6.Size = new System.Drawing.Size(86, 233);
				this.kryptonPanel6.TabIndex = 2;
				// 
				// ckbVideoAudio
				// 
				this.ckbVideoAudio.AutoSize = true;
				this.ckbVideoAudio.Checked = true;
				this.ckbVideoAudio.CheckState = System.Windows.Forms.CheckState.Checked;
				this.ckbVideoAudio.Location = new System.Drawing.Point(12, 215);
				this.ckbVideoAudio.Name = "ckbVideoAudio";
				this.ckbVideoAudio.Size = new System.Drawing.Size(53, 17);
				this.ckbVideoAudio.TabIndex = 6;
				this.ckbVideoAudio.Text = "Audio";
				this.toolTip1.SetToolTip(this.ckbVideoAudio, "Video with Audio");
				this.ckbVideoAudio.UseVisualStyleBackColor = true;
				// 
				// btnVideoDown
				// 
				this.btnVideoDown.Location = new System.Drawing.Point(26, 159);
				this.btnVideoDown.Name = "btnVideoDown";
				this.btnVideoDown.Size = new System.Drawing.Size(25, 25);
				this.btnVideoDown.TabIndex = 5;
				this.toolTip1.SetToolTip(this.btnVideoDown, "Down Item");
				this.btnVideoDown.Values.ExtraText = "";
				this.btnVideoDown.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnVideoDown.Values.Image")));
				this.btnVideoDown.Values.ImageStates.ImageCheckedNormal = null;
				this.btnVideoDown.Values.ImageStates.ImageCheckedPressed = null;
				this.btnVideoDown.Values.ImageStates.ImageCheckedTracking = null;
				this.btnVideoDown.Values.Text = "";
				this.btnVideoDown.Click += new System.EventHandler(this.btnVideoDown_Click);
				// 
				// btnVideoUp
				// 
				this.btnVideoUp.Location = new System.Drawing.Point(26, 128);
				this.btnVideoUp.Name = "btnVideoUp";
				this.btnVideoUp.Size = new System.Drawing.Size(25, 25);
				this.btnVideoUp.TabIndex = 4;
				this.toolTip1.SetToolTip(this.btnVideoUp, "Up Item");
				this.btnVideoUp.Values.ExtraText = "";
				this.btnVideoUp.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnVideoUp.Values.Image")));
				this.btnVideoUp.Values.ImageStates.ImageCheckedNormal = null;
				this.btnVideoUp.Values.ImageStates.ImageCheckedPressed = null;
				this.btnVideoUp.Values.ImageStates.ImageCheckedTracking = null;
				this.btnVideoUp.Values.Text = "";
				this.btnVideoUp.Click += new System.EventHandler(this.btnVideoUp_Click);
				// 
				// btnVideoDelete
				// 
				this.btnVideoDelete.Location = new System.Drawing.Point(26, 35);
				this.btnVideoDelete.Name = "btnVideoDelete";
				this.btnVideoDelete.Size = new System.Drawing.Size(25, 25);
				this.btnVideoDelete.TabIndex = 1;
				this.toolTip1.SetToolTip(this.btnVideoDelete, "Delete Video");
				this.btnVideoDelete.Values.ExtraText = "";
				this.btnVideoDelete.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnVideoDelete.Values.Image")));
				this.btnVideoDelete.Values.ImageStates.ImageCheckedNormal = null;
				this.btnVideoDelete.Values.ImageStates.ImageCheckedPressed = null;
				this.btnVideoDelete.Values.ImageStates.ImageCheckedTracking = null;
				this.btnVideoDelete.Values.ImageTransparentColor = System.Drawing.Color.Magenta;
				this.btnVideoDelete.Values.Text = "";
				this.btnVideoDelete.Click += new System.EventHandler(this.btnVideoDelete_Click);
				// 
				// btnVideoOpen
				// 
				this.btnVideoOpen.Location = new System.Drawing.Point(26, 4);
				this.btnVideoOpen.Name = "btnVideoOpen";
				this.btnVideoOpen.Size = new System.Drawing.Size(25, 25);
				this.btnVideoOpen.TabIndex = 0;
				this.toolTip1.SetToolTip(this.btnVideoOpen, "Add Video");
				this.btnVideoOpen.Values.ExtraText = "";
				this.btnVideoOpen.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnVideoOpen.Values.Image")));
				this.btnVideoOpen.Values.ImageStates.ImageCheckedNormal = null;
				this.btnVideoOpen.Values.ImageStates.ImageCheckedPressed = null;
				this.btnVideoOpen.Values.ImageStates.ImageCheckedTracking = null;
				this.btnVideoOpen.Values.ImageTransparentColor = System.Drawing.Color.Magenta;
				this.btnVideoOpen.Values.Text = "";
				this.btnVideoOpen.Click += new System.EventHandler(this.btnVideoOpen_Click);
				// 
				// listViewVideo
				// 
				this.listViewVideo.CheckBoxes = true;
				this.listViewVideo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
				this.listViewVideo.Dock = System.Windows.Forms.DockStyle.Left;
				this.listViewVideo.FullRowSelect = true;
				this.listViewVideo.GridLines = true;
				this.listViewVideo.HideSelection = false;
				this.listViewVideo.Location = new System.Drawing.Point(0, 0);
				this.listViewVideo.MultiSelect = false;
				this.listViewVideo.Name = "listViewVideo";
				this.listViewVideo.ShowGroups = false;
				this.listViewVideo.Size = new System.Drawing.Size(342, 233);
				this.listViewVideo.SmallImageList = this.imageListVideos;
				this.listViewVideo.StateImageList = this.imageListVideos;
				this.listViewVideo.TabIndex = 1;
				this.listViewVideo.UseCompatibleStateImageBehavior = false;
				this.listViewVideo.View = System.Windows.Forms.View.Details;
				this.listViewVideo.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewVideo_ColumnClick);
				// 
				// columnHeader2
				// 
				this.columnHeader2.Text = "Filename";
				this.columnHeader2.Width = 335;
				// 
				// imageListVideos
				// 
				this.imageListVideos.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListVideos.ImageStream")));
				this.imageListVideos.TransparentColor = System.Drawing.Color.Transparent;
				this.imageListVideos.Images.SetKeyName(0, "GenVideoDoc.ico");
				this.imageListVideos.Images.SetKeyName(1, "GenVideoDoc.ico");
				// 
				// kryptonPageFlash
				// 
				this.kryptonPageFlash.Controls.Add(this.textBoxFlashUrl);
				this.kryptonPageFlash.Controls.Add(this.checkBoxUrl);
				this.kryptonPageFlash.Controls.Add(this.lblFlashFile);
				this.kryptonPageFlash.Controls.Add(this.btnFlashOpenFile);
				this.kryptonPageFlash.MinimumSize = new System.Drawing.Size(50, 50);
				this.kryptonPageFlash.Name = "kryptonPageFlash";
				this.kryptonPageFlash.OverrideFocus.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.OverrideFocus.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.OverrideFocus.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.OverrideFocus.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.OverrideFocus.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.OverrideFocus.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageFlash.Size = new System.Drawing.Size(427, 233);
				this.kryptonPageFlash.StateCommon.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateCommon.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateCommon.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateCommon.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateCommon.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateCommon.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateDisabled.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateDisabled.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateDisabled.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateDisabled.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateDisabled.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateDisabled.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateNormal.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateNormal.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateNormal.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateNormal.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateNormal.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateNormal.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StatePressed.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StatePressed.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StatePressed.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StatePressed.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StatePressed.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StatePressed.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateSelected.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateSelected.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateSelected.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateSelected.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateSelected.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateSelected.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateTracking.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateTracking.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateTracking.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateTracking.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateTracking.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageFlash.StateTracking.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageFlash.Text = "Flash";
				this.kryptonPageFlash.ToolTipTitle = "Page ToolTip";
				this.kryptonPageFlash.UniqueName = "5E2A62CEBC204CC75E2A62CEBC204CC7";
				this.kryptonPageFlash.Visible = false;
				// 
				// textBoxFlashUrl
				// 
				this.textBoxFlashUrl.Location = new System.Drawing.Point(130, 66);
				this.textBoxFlashUrl.Name = "textBoxFlashUrl";
				this.textBoxFlashUrl.Size = new System.Drawing.Size(281, 20);
				this.textBoxFlashUrl.TabIndex = 3;
				this.toolTip1.SetToolTip(this.textBoxFlashUrl, "URL");
				// 
				// checkBoxUrl
				// 
				this.checkBoxUrl.AutoSize = true;
				this.checkBoxUrl.Location = new System.Drawing.Point(12, 66);
				this.checkBoxUrl.Name = "checkBoxUrl";
				this.checkBoxUrl.Size = new System.Drawing.Size(84, 17);
				this.checkBoxUrl.TabIndex = 2;
				this.checkBoxUrl.Text = "URL / Path:";
				this.toolTip1.SetToolTip(this.checkBoxUrl, "File from URL");
				this.checkBoxUrl.UseVisualStyleBackColor = true;
				this.checkBoxUrl.CheckedChanged += new System.EventHandler(this.checkBoxUrl_CheckedChanged);
				// 
				// lblFlashFile
				// 
				this.lblFlashFile.Location = new System.Drawing.Point(130, 21);
				this.lblFlashFile.Name = "lblFlashFile";
				this.lblFlashFile.Size = new System.Drawing.Size(88, 20);
				this.lblFlashFile.TabIndex = 1;
				this.lblFlashFile.Text = "kryptonLabel4";
				this.lblFlashFile.Values.ExtraText = "";
				this.lblFlashFile.Values.Image = null;
				this.lblFlashFile.Values.Text = "kryptonLabel4";
				// 
				// btnFlashOpenFile
				// 
				this.btnFlashOpenFile.Location = new System.Drawing.Point(12, 18);
				this.btnFlashOpenFile.Name = "btnFlashOpenFile";
				this.btnFlashOpenFile.Size = new System.Drawing.Size(90, 25);
				this.btnFlashOpenFile.TabIndex = 0;
				this.btnFlashOpenFile.Text = "Open File";
				this.toolTip1.SetToolTip(this.btnFlashOpenFile, "Open Flash (*.swf) File");
				this.btnFlashOpenFile.Values.ExtraText = "";
				this.btnFlashOpenFile.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnFlashOpenFile.Values.Image")));
				this.btnFlashOpenFile.Values.ImageStates.ImageCheckedNormal = null;
				this.btnFlashOpenFile.Values.ImageStates.ImageCheckedPressed = null;
				this.btnFlashOpenFile.Values.ImageStates.ImageCheckedTracking = null;
				this.btnFlashOpenFile.Values.Text = "Open File";
				this.btnFlashOpenFile.Click += new System.EventHandler(this.btnFlashOpenFile_Click);
				// 
				// kryptonPageWeb
				// 
				this.kryptonPageWeb.Controls.Add(this.kryptonPanel7);
				this.kryptonPageWeb.Controls.Add(this.listViewWeb);
				this.kryptonPageWeb.MinimumSize = new System.Drawing.Size(50, 50);
				this.kryptonPageWeb.Name = "kryptonPageWeb";
				this.kryptonPageWeb.OverrideFocus.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.OverrideFocus.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.OverrideFocus.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.OverrideFocus.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.OverrideFocus.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.OverrideFocus.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageWeb.Size = new System.Drawing.Size(427, 233);
				this.kryptonPageWeb.StateCommon.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateCommon.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateCommon.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateCommon.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateCommon.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateCommon.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateDisabled.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateDisabled.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateDisabled.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateDisabled.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateDisabled.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateDisabled.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateNormal.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateNormal.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateNormal.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateNormal.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateNormal.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateNormal.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StatePressed.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StatePressed.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StatePressed.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StatePressed.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StatePressed.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StatePressed.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateSelected.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateSelected.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateSelected.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateSelected.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateSelected.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateSelected.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateTracking.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateTracking.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateTracking.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateTracking.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateTracking.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageWeb.StateTracking.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageWeb.Text = " Web, Media Objects";
				this.kryptonPageWeb.ToolTipTitle = "Page ToolTip";
				this.kryptonPageWeb.UniqueName = "56AFA541332D4F8256AFA541332D4F82";
				// 
				// kryptonPanel7
				// 
				this.kryptonPanel7.Controls.Add(this.groupBox2);
				this.kryptonPanel7.Controls.Add(this.groupBox1);
				this.kryptonPanel7.Controls.Add(this.kryptonLabel2);
				this.kryptonPanel7.Controls.Add(this.numWebLoop);
				this.kryptonPanel7.Controls.Add(this.btnWebDown);
				this.kryptonPanel7.Controls.Add(this.btnWebUp);
				this.kryptonPanel7.Dock = System.Windows.Forms.DockStyle.Right;
				this.kryptonPanel7.Location = new System.Drawing.Point(341, 0);
				this.kryptonPanel7.Name = "kryptonPanel7";
				this.kryptonPanel7.Size = new System.Drawing.Size(86, 233);
				this.kryptonPanel7.TabIndex = 2;
				// 
				// groupBox2
				// 
				this.groupBox2.BackColor = System.Drawing.Color.Transparent;
				this.groupBox2.Controls.Add(this.btnWebFlashDelete);
				this.groupBox2.Controls.Add(this.btnWebFlashNew);
				this.groupBox2.ForeColor = System.Drawing.SystemColors.Control;
				this.groupBox2.Location = new System.Drawing.Point(2, 5);
				this.groupBox2.Name = "groupBox2";
				this.groupBox2.Size = new System.Drawing.Size(84, 47);
				this.groupBox2.TabIndex = 10;
				this.groupBox2.TabStop = false;
				this.groupBox2.Text = "File\'s";
				// 
				// btnWebFlashDelete
				// 
				this.btnWebFlashDelete.Location = new System.Drawing.Point(29, 19);
				this.btnWebFlashDelete.Name = "btnWebFlashDelete";
				this.btnWebFlashDelete.Size = new System.Drawing.Size(25, 25);
				this.btnWebFlashDelete.TabIndex = 1;
				this.toolTip1.SetToolTip(this.btnWebFlashDelete, "Delete File");
				this.btnWebFlashDelete.Values.ExtraText = "";
				this.btnWebFlashDelete.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnWebFlashDelete.Values.Image")));
				this.btnWebFlashDelete.Values.ImageStates.ImageCheckedNormal = null;
				this.btnWebFlashDelete.Values.ImageStates.ImageCheckedPressed = null;
				this.btnWebFlashDelete.Values.ImageStates.ImageCheckedTracking = null;
				this.btnWebFlashDelete.Values.ImageTransparentColor = System.Drawing.Color.Magenta;
				this.btnWebFlashDelete.Values.Text = "";
				this.btnWebFlashDelete.Click += new System.EventHandler(this.btnWebFlashDelete_Click);
				// 
				// btnWebFlashNew
				// 
				this.btnWebFlashNew.Location = new System.Drawing.Point(3, 19);
				this.btnWebFlashNew.Name = "btnWebFlashNew";
				this.btnWebFlashNew.Size = new System.Drawing.Size(25, 25);
				this.btnWebFlashNew.TabIndex = 0;
				this.toolTip1.SetToolTip(this.btnWebFlashNew, "Add File");
				this.btnWebFlashNew.Values.ExtraText = "";
				this.btnWebFlashNew.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnWebFlashNew.Values.Image")));
				this.btnWebFlashNew.Values.ImageStates.ImageCheckedNormal = null;
				this.btnWebFlashNew.Values.ImageStates.ImageCheckedPressed = null;
				this.btnWebFlashNew.Values.ImageStates.ImageCheckedTracking = null;
				this.btnWebFlashNew.Values.ImageTransparentColor = System.Drawing.Color.Magenta;
				this.btnWebFlashNew.Values.Text = "";
				this.btnWebFlashNew.Click += new System.EventHandler(this.btnWebFlashNew_Click);
				// 
				// groupBox1
				// 
				this.groupBox1.BackColor = System.Drawing.Color.Transparent;
				this.groupBox1.Controls.Add(this.btnWebDelete);
				this.groupBox1.Controls.Add(this.btnWebEdit);
				this.groupBox1.Controls.Add(this.btnWebNew);
				this.groupBox1.ForeColor = System.Drawing.SystemColors.Control;
				this.groupBox1.Location = new System.Drawing.Point(2, 66);
				this.groupBox1.Name = "groupBox1";
				this.groupBox1.Size = new System.Drawing.Size(84, 47);
				this.groupBox1.TabIndex = 9;
				this.groupBox1.TabStop = false;
				this.groupBox1.Text = "URL\'s";
				// 
				// btnWebDelete
				// 
				this.btnWebDelete.Location = new System.Drawing.Point(29, 19);
				this.btnWebDelete.Name = "btnWebDelete";
				this.btnWebDelete.Size = new System.Drawing.Size(25, 25);
				this.btnWebDelete.TabIndex = 1;
				this.toolTip1.SetToolTip(this.btnWebDelete, "Delete URL");
				this.btnWebDelete.Values.ExtraText = "";
				this.btnWebDelete.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnWebDelete.Values.Image")));
				this.btnWebDelete.Values.ImageStates.ImageCheckedNormal = null;
				this.btnWebDelete.Values.ImageStates.ImageCheckedPressed = null;
				this.btnWebDelete.Values.ImageStates.ImageCheckedTracking = null;
				this.btnWebDelete.Values.ImageTransparentColor = System.Drawing.Color.Magenta;
				this.btnWebDelete.Values.Text = "";
				this.btnWebDelete.Click += new System.EventHandler(this.btnWebDelete_Click);
				// 
				// btnWebEdit
				// 
				this.btnWebEdit.Enabled = false;
				this.btnWebEdit.Location = new System.Drawing.Point(55, 19);
				this.btnWebEdit.Name = "btnWebEdit";
				this.btnWebEdit.Size = new System.Drawing.Size(25, 25);
				this.btnWebEdit.TabIndex = 8;
				this.toolTip1.SetToolTip(this.btnWebEdit, "Edit URL");
				this.btnWebEdit.Values.ExtraText = "";
				this.btnWebEdit.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnWebEdit.Values.Image")));
				this.btnWebEdit.Values.ImageStates.ImageCheckedNormal = null;
				this.btnWebEdit.Values.ImageStates.ImageCheckedPressed = null;
				this.btnWebEdit.Values.ImageStates.ImageCheckedTracking = null;
				this.btnWebEdit.Values.Text = "";
				this.btnWebEdit.Click += new System.EventHandler(this.btnWebEdit_Click);
				// 
				// btnWebNew
				// 
				this.btnWebNew.Location = new System.Drawing.Point(3, 19);
				this.btnWebNew.Name = "btnWebNew";
				this.btnWebNew.Size = new System.Drawing.Size(25, 25);
				this.btnWebNew.TabIndex = 0;
				this.toolTip1.SetToolTip(this.btnWebNew, "Add URL");
				this.btnWebNew.Values.ExtraText = "";
				this.btnWebNew.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnWebNew.Values.Image")));
				this.btnWebNew.Values.ImageStates.ImageCheckedNormal = null;
				this.btnWebNew.Values.ImageStates.ImageCheckedPressed = null;
				this.btnWebNew.Values.ImageStates.ImageCheckedTracking = null;
				this.btnWebNew.Values.ImageTransparentColor = System.Drawing.Color.Magenta;
				this.btnWebNew.Values.Text = "";
				this.btnWebNew.Click += new System.EventHandler(this.btnWebNew_Click);
				// 
				// kryptonLabel2
				// 
				this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
				this.kryptonLabel2.Location = new System.Drawing.Point(12, 190);
				this.kryptonLabel2.Name = "kryptonLabel2";
				this.kryptonLabel2.Size = new System.Drawing.Size(56, 20);
				this.kryptonLabel2.TabIndex = 7;
				this.kryptonLabel2.Text = "Seconds";
				this.kryptonLabel2.Values.ExtraText = "";
				this.kryptonLabel2.Values.Image = null;
				this.kryptonLabel2.Values.Text = "Seconds";
				// 
				// numWebLoop
				// 
				this.numWebLoop.Location = new System.Drawing.Point(12, 215);
				this.numWebLoop.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
				this.numWebLoop.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
				this.numWebLoop.Name = "numWebLoop";
				this.numWebLoop.Size = new System.Drawing.Size(58, 20);
				this.numWebLoop.TabIndex = 6;
				this.toolTip1.SetToolTip(this.numWebLoop, "Loop Time");
				this.numWebLoop.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
				this.numWebLoop.ValueChanged += new System.EventHandler(this.numWebLoop_ValueChanged);
				// 
				// btnWebDown
				// 
				this.btnWebDown.Location = new System.Drawing.Point(26, 159);
				this.btnWebDown.Name = "btnWebDown";
				this.btnWebDown.Size = new System.Drawing.Size(25, 25);
				this.btnWebDown.TabIndex = 5;
				this.toolTip1.SetToolTip(this.btnWebDown, "Down Item");
				this.btnWebDown.Values.ExtraText = "";
				this.btnWebDown.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnWebDown.Values.Image")));
				this.btnWebDown.Values.ImageStates.ImageCheckedNormal = null;
				this.btnWebDown.Values.ImageStates.ImageCheckedPressed = null;
				this.btnWebDown.Values.ImageStates.ImageCheckedTracking = null;
				this.btnWebDown.Values.Text = "";
				this.btnWebDown.Click += new System.EventHandler(this.btnWebDown_Click);
				// 
				// btnWebUp
				// 
				this.btnWebUp.Location = new System.Drawing.Point(26, 128);
				this.btnWebUp.Name = "btnWebUp";
				this.btnWebUp.Size = new System.Drawing.Size(25, 25);
				this.btnWebUp.TabIndex = 4;
				this.toolTip1.SetToolTip(this.btnWebUp, "Up Item");
				this.btnWebUp.Values.ExtraText = "";
				this.btnWebUp.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnWebUp.Values.Image")));
				this.btnWebUp.Values.ImageStates.ImageCheckedNormal = null;
				this.btnWebUp.Values.ImageStates.ImageCheckedPressed = null;
				this.btnWebUp.Values.ImageStates.ImageCheckedTracking = null;
				this.btnWebUp.Values.Text = "";
				this.btnWebUp.Click += new System.EventHandler(this.btnWebUp_Click);
				// 
				// listViewWeb
				// 
				this.listViewWeb.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader6});
				this.listViewWeb.Dock = System.Windows.Forms.DockStyle.Left;
				this.listViewWeb.FullRowSelect = true;
				this.listViewWeb.GridLines = true;
				this.listViewWeb.HideSelection = false;
				this.listViewWeb.LabelEdit = true;
				this.listViewWeb.LargeImageList = this.imageListWeb;
				this.listViewWeb.Location = new System.Drawing.Point(0, 0);
				this.listViewWeb.MultiSelect = false;
				this.listViewWeb.Name = "listViewWeb";
				this.listViewWeb.ShowGroups = false;
				this.listViewWeb.Size = new System.Drawing.Size(342, 233);
				this.listViewWeb.SmallImageList = this.imageListWeb;
				this.listViewWeb.TabIndex = 1;
				this.listViewWeb.UseCompatibleStateImageBehavior = false;
				this.listViewWeb.View = System.Windows.Forms.View.Details;
				this.listViewWeb.SelectedIndexChanged += new System.EventHandler(this.listViewWeb_SelectedIndexChanged);
				this.listViewWeb.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewWeb_ColumnClick);
				// 
				// columnHeader3
				// 
				this.columnHeader3.Text = "Filename";
				this.columnHeader3.Width = 300;
				// 
				// columnHeader6
				// 
				this.columnHeader6.Text = "Time";
				this.columnHeader6.Width = 40;
				// 
				// imageListWeb
				// 
				this.imageListWeb.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListWeb.ImageStream")));
				this.imageListWeb.TransparentColor = System.Drawing.Color.Transparent;
				this.imageListWeb.Images.SetKeyName(0, "rc_html.ico");
				this.imageListWeb.Images.SetKeyName(1, "rc_html.ico");
				this.imageListWeb.Images.SetKeyName(2, "Web_HTML.ico");
				// 
				// kryptonPageScrolltext
				// 
				this.kryptonPageScrolltext.Controls.Add(this.kryptonLabel4);
				this.kryptonPageScrolltext.Controls.Add(this.rbScrolltext);
				this.kryptonPageScrolltext.Controls.Add(this.rbTicker);
				this.kryptonPageScrolltext.Controls.Add(this.rbTypeWriter);
				this.kryptonPageScrolltext.Controls.Add(this.numRSSRefresh);
				this.kryptonPageScrolltext.Controls.Add(this.ckbRSS);
				this.kryptonPageScrolltext.Controls.Add(this.numLongDelay);
				this.kryptonPageScrolltext.Controls.Add(this.labelTickerVorschau);
				this.kryptonPageScrolltext.Controls.Add(this.numTickerLoop);
				this.kryptonPageScrolltext.Controls.Add(this.trackBarTickerTrans);
				this.kryptonPageScrolltext.Controls.Add(this.btnTickerBackColor);
				this.kryptonPageScrolltext.Controls.Add(this.btnTickerFont);
				this.kryptonPageScrolltext.Controls.Add(this.textBoxScrollText);
				this.kryptonPageScrolltext.Controls.Add(this.lblRss);
				this.kryptonPageScrolltext.Controls.Add(this.kryptonLabel11);
				this.kryptonPageScrolltext.Controls.Add(this.kryptonLabel10);
				this.kryptonPageScrolltext.Controls.Add(this.kryptonLabel9);
				this.kryptonPageScrolltext.Controls.Add(this.kryptonLabel6);
				this.kryptonPageScrolltext.Controls.Add(this.kryptonLabel5);
				this.kryptonPageScrolltext.MinimumSize = new System.Drawing.Size(50, 50);
				this.kryptonPageScrolltext.Name = "kryptonPageScrolltext";
				this.kryptonPageScrolltext.OverrideFocus.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.OverrideFocus.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.OverrideFocus.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.OverrideFocus.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.OverrideFocus.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.OverrideFocus.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.Size = new System.Drawing.Size(427, 233);
				this.kryptonPageScrolltext.StateCommon.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateCommon.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateCommon.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateCommon.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateCommon.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateCommon.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateDisabled.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateDisabled.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateDisabled.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateDisabled.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateDisabled.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateDisabled.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateNormal.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateNormal.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateNormal.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateNormal.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateNormal.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateNormal.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StatePressed.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StatePressed.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StatePressed.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StatePressed.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StatePressed.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StatePressed.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateSelected.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateSelected.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateSelected.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateSelected.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateSelected.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateSelected.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateTracking.RibbonTab.TabDraw.BackColor1 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateTracking.RibbonTab.TabDraw.BackColor2 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateTracking.RibbonTab.TabDraw.BackColor3 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateTracking.RibbonTab.TabDraw.BackColor4 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateTracking.RibbonTab.TabDraw.BackColor5 = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.StateTracking.RibbonTab.TabDraw.TextColor = System.Drawing.Color.Empty;
				this.kryptonPageScrolltext.Text = "Scrolltext";
				this.kryptonPageScrolltext.ToolTipTitle = "Page ToolTip";
				this.kryptonPageScrolltext.UniqueName = "C73C133EF77E4B21C73C133EF77E4B21";
				// 
				// kryptonLabel4
				// 
				this.kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
				this.kryptonLabel4.Location = new System.Drawing.Point(12, 17);
				this.kryptonLabel4.Name = "kryptonLabel4";
				this.kryptonLabel4.Size = new System.Drawing.Size(34, 22);
				this.kryptonLabel4.TabIndex = 0;
				this.kryptonLabel4.Text = "Text: ";
				this.kryptonLabel4.Values.ExtraText = "";
				this.kryptonLabel4.Values.Image = null;
				this.kryptonLabel4.Values.Text = "Text: ";
				// 
				// rbScrolltext
				// 
				this.rbScrolltext.AutoSize = true;
				this.rbScrolltext.Location = new System.Drawing.Point(15, 101);
				this.rbScrolltext.Name = "rbScrolltext";
				this.rbScrolltext.Size = new System.Drawing.Size(193, 17);
				this.rbScrolltext.TabIndex = 19;
				this.rbScrolltext.TabStop = true;
				this.rbScrolltext.Text = " Scrolltext (High CPU Performance!)";
				this.toolTip1.SetToolTip(this.rbScrolltext, "Graphical scrolling text. This animation needs a high processor performance and " +
						"much working memory. Not suitable for Embedded systems.");
				this.rbScrolltext.UseVisualStyleBackColor = true;
				// 
				// rbTicker
				// 
				this.rbTicker.AutoSize = true;
				this.rbTicker.Location = new System.Drawing.Point(15, 77);
				this.rbTicker.Name = "rbTicker";
				this.rbTicker.Size = new System.Drawing.Size(55, 17);
				this.rbTicker.TabIndex = 18;
				this.rbTicker.TabStop = true;
				this.rbTicker.Text = "Ticker";
				this.toolTip1.SetToolTip(this.rbTicker, "Ticker. Use not proportional scripts (e.g. Courier New). Good Loop-Time > 100 ms" +
						".");
				this.rbTicker.UseVisualStyleBackColor = true;
				// 
				// rbTypeWriter
				// 
				this.rbTypeWriter.AutoSize = true;
				this.rbTypeWriter.Location = new System.Drawing.Point(15, 53);
				this.rbTypeWriter.Name = "rbTypeWriter";
				this.rbTypeWriter.Size = new System.Drawing.Size(74, 17);
				this.rbTypeWriter.TabIndex = 17;
				this.rbTypeWriter.TabStop = true;
				this.rbTypeWriter.Text = "Typewriter";
				this.toolTip1.SetToolTip(this.rbTypeWriter, "Typewriter effect. Good Loop-Time is > 100 ms, good long delay is 1000 ms.");
				this.rbTypeWriter.UseVisualStyleBackColor = true;
				// 
				// numRSSRefresh
				// 
				this.numRSSRefresh.Location = new System.Drawing.Point(275, 74);
				this.numRSSRefresh.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
				this.numRSSRefresh.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
				this.numRSSRefresh.Name = "numRSSRefresh";
				this.numRSSRefresh.Size = new System.Drawing.Size(51, 20);
				this.numRSSRefresh.TabIndex = 15;
				this.toolTip1.SetToolTip(this.numRSSRefresh, "RSS Refresh ");
				this.numRSSRefresh.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
				// 
				// ckbRSS
				// 
				this.ckbRSS.AutoSize = true;
				this.ckbRSS.Location = new System.Drawing.Point(218, 74);
				this.ckbRSS.Name = "ckbRSS";
				this.ckbRSS.Size = new System.Drawing.Size(51, 17);
				this.ckbRSS.TabIndex = 14;
				this.ckbRSS.Text = "RSS ";
				this.toolTip1.SetToolTip(this.ckbRSS, "RSS Feeds");
				this.ckbRSS.UseVisualStyleBackColor = true;
				this.ckbRSS.CheckedChanged += new System.EventHandler(this.ckbRSS_CheckedChanged);
				// 
				// numLongDelay
				// 
				this.numLongDelay.Location = new System.Drawing.Point(218, 142);
				this.numLongDelay.Maximum = new decimal(new int[] {
            36000000,
            0,
            0,
            0});
				this.numLongDelay.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
				this.numLongDelay.Name = "numLongDelay";
				this.numLongDelay.Size = new System.Drawing.Size(51, 20);
				this.numLongDelay.TabIndex = 10;
				this.toolTip1.SetToolTip(this.numLongDelay, "Pause");
				this.numLongDelay.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
				// 
				// labelTickerVorschau
				// 
				this.labelTickerVorschau.AutoSize = true;
				this.labelTickerVorschau.Location = new System.Drawing.Point(12, 169);
				this.labelTickerVorschau.Name = "labelTickerVorschau";
				this.labelTickerVorschau.Size = new System.Drawing.Size(35, 13);
				this.labelTickerVorschau.TabIndex = 8;
				this.labelTickerVorschau.Text = "label1";
				// 
				// numTickerLoop
				// 
				this.numTickerLoop.Location = new System.Drawing.Point(53, 143);
				this.numTickerLoop.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
				this.numTickerLoop.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
				this.numTickerLoop.Name = "numTickerLoop";
				this.numTickerLoop.Size = new System.Drawing.Size(51, 20);
				this.numTickerLoop.TabIndex = 7;
				this.toolTip1.SetToolTip(this.numTickerLoop, "Speed");
				this.numTickerLoop.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
				// 
				// trackBarTickerTrans
				// 
				this.trackBarTickerTrans.Location = new System.Drawing.Point(311, 128);
				this.trackBarTickerTrans.Maximum = 255;
				this.trackBarTickerTrans.Name = "trackBarTickerTrans";
				this.trackBarTickerTrans.Size = new System.Drawing.Size(100, 45);
				this.trackBarTickerTrans.TabIndex = 4;
				this.toolTip1.SetToolTip(this.trackBarTickerTrans, "Transparenz, Left - Transparent, Right - No Transparenz");
				this.trackBarTickerTrans.Value = 255;
				this.trackBarTickerTrans.Scroll += new System.EventHandler(this.trackBarTickerTrans_Scroll);
				// 
				// btnTickerBackColor
				// 
				this.btnTickerBackColor.Location = new System.Drawing.Point(321, 42);
				this.btnTickerBackColor.Name = "btnTickerBackColor";
				this.btnTickerBackColor.Size = new System.Drawing.Size(90, 25);
				this.btnTickerBackColor.TabIndex = 3;
				this.btnTickerBackColor.Text = "Back Color";
				this.toolTip1.SetToolTip(this.btnTickerBackColor, "Background Color");
				this.btnTickerBackColor.Values.ExtraText = "";
				this.btnTickerBackColor.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnTickerBackColor.Values.Image")));
				this.btnTickerBackColor.Values.ImageStates.ImageCheckedNormal = null;
				this.btnTickerBackColor.Values.ImageStates.ImageCheckedPressed = null;
				this.btnTickerBackColor.Values.ImageStates.ImageCheckedTracking = null;
				this.btnTickerBackColor.Values.Text = "Back Color";
				this.btnTickerBackColor.Click += new System.EventHandler(this.btnTickerBackColor_Click);
				// 
				// btnTickerFont
				// 
				this.btnTickerFont.Location = new System.Drawing.Point(218, 42);
				this.btnTickerFont.Name = "btnTickerFont";
				this.btnTickerFont.Size = new System.Drawing.Size(90, 25);
				this.btnTickerFont.TabIndex = 2;
				this.btnTickerFont.Text = "Font";
				this.toolTip1.SetToolTip(this.btnTickerFont, "Font, Color");
				this.btnTickerFont.Values.ExtraText = "";
				this.btnTickerFont.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnTickerFont.Values.Image")));
				this.btnTickerFont.Values.ImageStates.ImageCheckedNormal = null;
				this.btnTickerFont.Values.ImageStates.ImageCheckedPressed = null;
				this.btnTickerFont.Values.ImageStates.ImageCheckedTracking = null;
				this.btnTickerFont.Values.Text = "Font";
				this.btnTickerFont.Click += new System.EventHandler(this.btnTickerFont_Click);
				// 
				// textBoxScrollText
				// 
				this.textBoxScrollText.Location = new System.Drawing.Point(52, 16);
				this.textBoxScrollText.Name = "textBoxScrollText";
				this.textBoxScrollText.Size = new System.Drawing.Size(359, 20);
				this.textBoxScrollText.TabIndex = 1;
				this.toolTip1.SetToolTip(this.textBoxScrollText, "Please enter the static text here or entering the URL for RSS here. ");
				this.textBoxScrollText.TextChanged += new System.EventHandler(this.textBoxScrollText_TextChanged);
				// 
				// lblRss
				// 
				this.lblRss.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
				this.lblRss.Location = new System.Drawing.Point(334, 74);
				this.lblRss.Name = "lblRss";
				this.lblRss.Size = new System.Drawing.Size(81, 22);
				this.lblRss.TabIndex = 16;
				this.lblRss.Text = "Refresh / min";
				this.lblRss.Values.ExtraText = "";
				this.lblRss.Values.Image = null;
				this.lblRss.Values.Text = "Refresh / min";
				// 
				// kryptonLabel11
				// 
				this.kryptonLabel11.Location = new System.Drawing.Point(107, 144);
				this.kryptonLabel11.Name = "kryptonLabel11";
				this.kryptonLabel11.Size = new System.Drawing.Size(26, 20);
				this.kryptonLabel11.TabIndex = 13;
				this.kryptonLabel11.Text = "ms";
				this.kryptonLabel11.Values.ExtraText = "";
				this.kryptonLabel11.Values.Image = null;
				this.kryptonLabel11.Values.Text = "ms";
				// 
				// kryptonLabel10
				// 
				this.kryptonLabel10.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
				this.kryptonLabel10.Location = new System.Drawing.Point(146, 143);
				this.kryptonLabel10.Name = "kryptonLabel10";
				this.kryptonLabel10.Size = new System.Drawing.Size(70, 22);
				this.kryptonLabel10.TabIndex = 12;
				this.kryptonLabel10.Text = "Long Delay";
				this.kryptonLabel10.Values.ExtraText = "";
				this.kryptonLabel10.Values.Image = null;
				this.kryptonLabel10.Values.Text = "Long Delay";
				// 
				// kryptonLabel9
				// 
				this.kryptonLabel9.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
				this.kryptonLabel9.Location = new System.Drawing.Point(275, 143);
				this.kryptonLabel9.Name = "kryptonLabel9";
				this.kryptonLabel9.Size = new System.Drawing.Size(24, 22);
				this.kryptonLabel9.TabIndex = 11;
				this.kryptonLabel9.Text = "ms";
				this.kryptonLabel9.Values.ExtraText = "";
				this.kryptonLabel9.Values.Image = null;
				this.kryptonLabel9.Values.Text = "ms";
				// 
				// kryptonLabel6
				// 
				this.kryptonLabel6.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
				this.kryptonLabel6.Location = new System.Drawing.Point(12, 143);
				this.kryptonLabel6.Name = "kryptonLabel6";
				this.kryptonLabel6.Size = new System.Drawing.Size(36, 22);
				this.kryptonLabel6.TabIndex = 6;
				this.kryptonLabel6.Text = "Loop";
				this.kryptonLabel6.Values.ExtraText = "";
				this.kryptonLabel6.Values.Image = null;
				this.kryptonLabel6.Values.Text = "Loop";
				// 
				// kryptonLabel5
				// 
				this.kryptonLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
				this.kryptonLabel5.Location = new System.Drawing.Point(311, 102);
				this.kryptonLabel5.Name = "kryptonLabel5";
				this.kryptonLabel5.Size = new System.Drawing.Size(75, 22);
				this.kryptonLabel5.TabIndex = 5;
				this.kryptonLabel5.Text = "Transparenz";
				this.kryptonLabel5.Values.ExtraText = "";
				this.kryptonLabel5.Values.Image = null;
				this.kryptonLabel5.Values.Text = "Transparenz";
				// 
				// kryptonPageStatic
				// 
				this.kryptonPageStatic.Controls.Add(this.listViewStaticText);
				this.kryptonPageStatic.Controls.Add(this.kryptonPanel8);
		}
	}
}
