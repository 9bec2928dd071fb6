using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using System.Management;
using Microsoft.Win32;
using System.Web.Services;
using System.Web.Services.Protocols;
using Serial;
using System.Net.Sockets;
using System.Net.NetworkInformation;

using Microsoft.DirectX.AudioVideoPlayback;

using System.Timers;

using System.Resources;

namespace ValbeRa
{	
	public partial class MainForm : KryptonForm, IMessageFilter
	{
		/// <summary>
		/// Context menu items reuse the ribbon buttons' click handlers. The EndInit and
		/// ResumeLayout calls stay last, so layout runs after every control is added.
		/// </summary>
		private void InitializeMenus()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedBack.BackColor1 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedBack.BackColor2 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedBack.BackColor3 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedBack.BackColor4 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedBack.BackColor5 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedBorder.BackColor1 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedBorder.BackColor2 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedBorder.BackColor3 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedBorder.BackColor4 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedBorder.BackColor5 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedFrameBack.BackColor1 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedFrameBack.BackColor2 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedFrameBack.BackColor3 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedFrameBack.BackColor4 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedFrameBack.BackColor5 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedFrameBorder.BackColor1 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedFrameBorder.BackColor2 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedFrameBorder.BackColor3 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedFrameBorder.BackColor4 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedFrameBorder.BackColor5 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupCollapsedText.TextColor = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupNormalBorder.BackColor1 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupNormalBorder.BackColor2 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupNormalBorder.BackColor3 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupNormalBorder.BackColor4 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupNormalBorder.BackColor5 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupNormalTitle.BackColor1 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupNormalTitle.BackColor2 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupNormalTitle.BackColor3 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupNormalTitle.BackColor4 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupNormalTitle.BackColor5 = System.Drawing.Color.Empty;
            this.kryptonRibbon1.StateTracking.RibbonGroupNormalTitle.TextColor = System.Drawing.Color.Empty;
            ((ComponentFactory.Krypton.Ribbon.PaletteRibbonJustTab)(this.kryptonRibbon1.StateTracking)).RibbonTab.BackColor1 = System.Drawing.Color.Empty;
            ((ComponentFactory.Krypton.Ribbon.PaletteRibbonJustTab)(this.kryptonRibbon1.StateTracking)).RibbonTab.BackColor2 = System.Drawing.Color.Empty;
            ((ComponentFactory.Krypton.Ribbon.PaletteRibbonJustTab)(this.kryptonRibbon1.StateTracking)).RibbonTab.BackColor3 = System.Drawing.Color.Empty;
            ((ComponentFactory.Krypton.Ribbon.PaletteRibbonJustTab)(this.kryptonRibbon1.StateTracking)).RibbonTab.BackColor4 = System.Drawing.Color.Empty;
            ((ComponentFactory.Krypton.Ribbon.PaletteRibbonJustTab)(this.kryptonRibbon1.StateTracking)).RibbonTab.BackColor5 = System.Drawing.Color.Empty;
            ((ComponentFactory.Krypton.Ribbon.PaletteRibbonJustTab)(this.kryptonRibbon1.StateTracking)).RibbonTab.TextColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonSpecInfo, "buttonSpecInfo");
            this.buttonSpecInfo.ToolTipImage = null;
            this.buttonSpecInfo.UniqueName = "FE00E7C6A31948F0FE00E7C6A31948F0";
			this.buttonSpecInfo.Click += new System.EventHandler(this.buttonSpecInfo_Click);
			resources.ApplyResources(this.buttonSpecHelp, "buttonSpecHelp");
            this.buttonSpecHelp.ToolTipImage = null;
            this.buttonSpecHelp.UniqueName = "8FB8E59841364C118FB8E59841364C11";
			this.buttonSpecHelp.Click += new System.EventHandler(this.buttonSpecHelp_Click);
			resources.ApplyResources(this.QATExitButton, "QATExitButton");
            this.QATExitButton.Tag = null;
			this.QATExitButton.Click += new System.EventHandler(this.QATExitButton_Click);
			resources.ApplyResources(this.ContextMenuProject, "ContextMenuProject");
			this.ContextMenuProject.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
						this.ContextMenuItemProject});
			this.ContextMenuItemProject.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
						this.kryptonContextMenuNewProject,
						this.kryptonContextMenuSeparator1,
						this.kryptonContextOpenProject,
						this.kryptonContextSaveProject,
						this.kryptonContextSaveAsProject,
						this.kryptonContextMenuSeparator2,
						this.kryptonContextDeleteProject,
						this.kryptonContextMenuSeparator3,
						this.kryptonContextMenuProperties,
						this.kryptonContextFolderAdmin,
						this.kryptonContextMenuSeparator4,
						this.kryptonContextStartPlayer});
			resources.ApplyResources(this.kryptonContextMenuNewProject, "kryptonContextMenuNewProject");
			this.kryptonContextMenuNewProject.Click += new System.EventHandler(this.kryptonContextMenuNewProject_Click);
			resources.ApplyResources(this.kryptonContextOpenProject, "kryptonContextOpenProject");
			this.kryptonContextOpenProject.Click += new System.EventHandler(this.kryptonContextOpenProject_Click);
			resources.ApplyResources(this.kryptonContextSaveProject, "kryptonContextSaveProject");
			this.kryptonContextSaveProject.Click += new System.EventHandler(this.kryptonContextSaveProject_Click);
			resources.ApplyResources(this.kryptonContextSaveAsProject, "kryptonContextSaveAsProject");
			this.kryptonContextSaveAsProject.Click += new System.EventHandler(this.kryptonContextSaveAsProject_Click);
			resources.ApplyResources(this.kryptonContextDeleteProject, "kryptonContextDeleteProject");
			this.kryptonContextDeleteProject.Click += new System.EventHandler(this.kryptonContextDeleteProject_Click);
			resources.ApplyResources(this.kryptonContextMenuProperties, "kryptonContextMenuProperties");
			this.kryptonContextMenuProperties.Click += new System.EventHandler(this.kryptonContextMenuProperties_Click);
			resources.ApplyResources(this.kryptonContextFolderAdmin, "kryptonContextFolderAdmin");
			this.kryptonContextFolderAdmin.Click += new System.EventHandler(this.kryptonContextFolderAdmin_Click);
			resources.ApplyResources(this.kryptonContextStartPlayer, "kryptonContextStartPlayer");
			this.kryptonContextStartPlayer.Click += new System.EventHandler(this.kryptonContextStartPlayer_Click);
			resources.ApplyResources(this.ContextMenuDesignMode, "ContextMenuDesignMode");
			this.ContextMenuDesignMode.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
						this.kryptonContextMenuDesignMode});			
			this.kryptonContextMenuDesignMode.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
						this.kryptonContextNewFolder,
						this.kryptonContextDeleteFolder,
						this.kryptonContextMenuSeparator5,
						this.kryptonContextNewLayout,
						this.kryptonContextEditLayout,
						this.kryptonContextDeleteLayout,
						this.kryptonContextMenuSeparator6,
						this.kryptonContextNewGroup,
						this.kryptonContextEditGroup,
						this.kryptonContextDeleteGroup,
						this.kryptonContextMenuSeparator7,
						this.kryptonContextPlayLayout,
						this.kryptonContextMenuSeparator8,
						this.kryptonContextInsertInCalendar,
						this.kryptonContextMenuSeparator9,
						this.kryptonContextNewEvent,
						this.kryptonContextEditEvent,
						this.kryptonContextDeleteEvent,
						this.kryptonContextMenuSeparator10,
						this.kryptonContextMonthCalendar,
						this.kryptonContextMenuSeparator11,
						this.kryptonContextZoomCalendar,
						this.kryptonContextActualSize});
			resources.ApplyResources(this.kryptonContextNewFolder, "kryptonContextNewFolder");
			this.kryptonContextNewFolder.Click += new System.EventHandler(this.kryptonRibbonGroupButtonNewLayoutGroup_Click);
			resources.ApplyResources(this.kryptonContextDeleteFolder, "kryptonContextDeleteFolder");
			this.kryptonContextDeleteFolder.Click += new System.EventHandler(this.kryptonRibbonGroupButtonDelLayoutGroup_Click);
			resources.ApplyResources(this.kryptonContextNewLayout, "kryptonContextNewLayout");
			this.kryptonContextNewLayout.Click += new System.EventHandler(this.kryptonRibbonGroupButtonNewLayout_Click);
			resources.ApplyResources(this.kryptonContextEditLayout, "kryptonContextEditLayout");
			this.kryptonContextEditLayout.Click += new System.EventHandler(this.kryptonRibbonGroupButtonEditLayout_Click);
			resources.ApplyResources(this.kryptonContextDeleteLayout, "kryptonContextDeleteLayout");
			this.kryptonContextDeleteLayout.Click += new System.EventHandler(this.kryptonRibbonGroupButtonDeleteLayout_Click);
			resources.ApplyResources(this.kryptonContextNewGroup, "kryptonContextNewGroup");
			this.kryptonContextNewGroup.Click += new System.EventHandler(this.krybtnGroupNewGroup_Click);
			resources.ApplyResources(this.kryptonContextEditGroup, "kryptonContextEditGroup");
			this.kryptonContextEditGroup.Click += new System.EventHandler(this.krybtnGroupEditGroup_Click);
			resources.ApplyResources(this.kryptonContextDeleteGroup, "kryptonContextDeleteGroup");
			this.kryptonContextDeleteGroup.Click += new System.EventHandler(this.krybtnGroupDeleteGroup_Click);
			resources.ApplyResources(this.kryptonContextPlayLayout, "kryptonContextPlayLayout");
			this.kryptonContextPlayLayout.Click += new System.EventHandler(this.kryptonRibbonGroupButtonPlayLayout_Click);
			resources.ApplyResources(this.kryptonContextInsertInCalendar, "kryptonContextInsertInCalendar");
			this.kryptonContextInsertInCalendar.Click += new System.EventHandler(this.kryptonRibbonGroupButtonInsertLayout_Click);
			resources.ApplyResources(this.kryptonContextNewEvent, "kryptonContextNewEvent");
			this.kryptonContextNewEvent.Click += new System.EventHandler(this.kryptonRibbonGroupButtonNewEvent_Click);
			resources.ApplyResources(this.kryptonContextEditEvent, "kryptonContextEditEvent");
			this.kryptonContextEditEvent.Click += new System.EventHandler(this.kryptonRibbonGroupButtonEditEvent_Click);
			resources.ApplyResources(this.kryptonContextDeleteEvent, "kryptonContextDeleteEvent");
			this.kryptonContextDeleteEvent.Click += new System.EventHandler(this.kryptonRibbonGroupButtonDeleteEvent_Click);
			resources.ApplyResources(this.kryptonContextMonthCalendar, "kryptonContextMonthCalendar");
			this.kryptonContextMonthCalendar.Click += new System.EventHandler(this.kryptonRibbonGroupButtonMonthCalendar_Click);
			resources.ApplyResources(this.kryptonContextZoomCalendar, "kryptonContextZoomCalendar");
			this.kryptonContextZoomCalendar.Click += new System.EventHandler(this.kryptonRibbonGroupButtonZoomCalendar_Click);
			resources.ApplyResources(this.kryptonContextActualSize, "kryptonContextActualSize");
			this.kryptonContextActualSize.Click += new System.EventHandler(this.kryptonRibbonGroupButtonNormalView_Click);
			resources.ApplyResources(this.ContextMenuExternalPlayer, "ContextMenuExternalPlayer");
			this.ContextMenuExternalPlayer.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
						this.kryptonContextMenuExtPlayer});
			this.ContextMenuExternalPlayer.Visible = false;
			this.kryptonContextMenuExtPlayer.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
						this.kryptonContextNewPlayer,
						this.kryptonContextEditPlayer,
						this.kryptonContextDeletePlayer,
						this.kryptonContextMenuSeparator12,
						this.kryptonContextFTP,
						this.kryptonContextWebservice,
						this.kryptonContextExternalFolder});
			resources.ApplyResources(this.kryptonContextNewPlayer, "kryptonContextNewPlayer");
			this.kryptonContextNewPlayer.Click += new System.EventHandler(this.kryptonRibbonGroupButtonNewPlayer_Click);
			resources.ApplyResources(this.kryptonContextEditPlayer, "kryptonContextEditPlayer");
			this.kryptonContextEditPlayer.Click += new System.EventHandler(this.kryptonRibbonGroupButtonEditPlayer_Click);
			resources.ApplyResources(this.kryptonContextDeletePlayer, "kryptonContextDeletePlayer");
			this.kryptonContextDeletePlayer.Click += new System.EventHandler(this.kryptonRibbonGroupButtonDeletePlayer_Click);
			resources.ApplyResources(this.kryptonContextFTP, "kryptonContextFTP");
			this.kryptonContextFTP.Click += new System.EventHandler(this.kryptonRibbonGroupButtonTransfer_Click);
			resources.ApplyResources(this.kryptonContextWebservice, "kryptonContextWebservice");
			this.kryptonContextWebservice.Click += new System.EventHandler(this.kryptonRibbonGroupButtonWebservice_Click);
			resources.ApplyResources(this.kryptonContextExternalFolder, "kryptonContextExternalFolder");
			this.kryptonContextExternalFolder.Click += new System.EventHandler(this.kryptonRibbonGroupButton1_Click);
			resources.ApplyResources(this.buttonSpecAppInfo, "buttonSpecAppInfo");
            this.buttonSpecAppInfo.ToolTipImage = null;
            this.buttonSpecAppInfo.UniqueName = "D84571E554344A16D84571E554344A16";
			this.buttonSpecAppInfo.Click += new System.EventHandler(this.buttonSpecInfo_Click);
			resources.ApplyResources(this.buttonSpecAppHelp, "buttonSpecAppHelp");
            this.buttonSpecAppHelp.ToolTipImage = null;
            this.buttonSpecAppHelp.UniqueName = "3068AA89AFC14C133068AA89AFC14C13";
			this.buttonSpecAppHelp.Click += new System.EventHandler(this.buttonSpecAppHelp_Click);
			resources.ApplyResources(this.buttonSpecAppExit, "buttonSpecAppExit");
            this.buttonSpecAppExit.ToolTipImage = null;
            this.buttonSpecAppExit.UniqueName = "75978A3EFDF1429275978A3EFDF14292";
			this.buttonSpecAppExit.Click += new System.EventHandler(this.buttonSpecAppExit_Click);
			this.kryptonRibbonTab1.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
						this.kryptonRibbonGroupProject,
						this.kryptonRibbonGroupPlayer,
						this.kryptonRibbonGroupProgram});
			this.kryptonRibbonTab1.Tag = null;
			resources.ApplyResources(this.kryptonRibbonTab1, "kryptonRibbonTab1");
			resources.ApplyResources(this.kryptonRibbonGroupProject, "kryptonRibbonGroupProject");
			this.kryptonRibbonGroupProject.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
						this.kryptonRibbonGroupTriple12,
						this.kryptonRibbonGroupTriple1,
						this.kryptonRibbonGroupSeparator1,
						this.kryptonRibbonGroupTriple13,
						this.kryptonRibbonGroupSeparator7,
						this.kryptonRibbonGroupTriple2});
			this.kryptonRibbonGroupProject.Tag = null;
			this.kryptonRibbonGroupTriple12.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonProjectNew});
			this.kryptonRibbonGroupTriple12.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonProjectNew, "kryptonRibbonGroupButtonProjectNew");
			this.kryptonRibbonGroupButtonProjectNew.Tag = null;
			this.kryptonRibbonGroupButtonProjectNew.Click += new System.EventHandler(this.kryptonRibbonGroupButtonProjectNew_Click);
			this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonProjectOpen,
						this.kryptonRibbonGroupButtonSave,
						this.kryptonRibbonGroupButtonProjectSaveAs});
			this.kryptonRibbonGroupTriple1.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonProjectOpen, "kryptonRibbonGroupButtonProjectOpen");
			this.kryptonRibbonGroupButtonProjectOpen.Tag = null;
			this.kryptonRibbonGroupButtonProjectOpen.Click += new System.EventHandler(this.kryptonRibbonGroupButtonProjectOpen_Click);
			resources.ApplyResources(this.kryptonRibbonGroupButtonSave, "kryptonRibbonGroupButtonSave");
			this.kryptonRibbonGroupButtonSave.Tag = null;
			this.kryptonRibbonGroupButtonSave.Click += new System.EventHandler(this.kryptonRibbonGroupButtonSave_Click);
			resources.ApplyResources(this.kryptonRibbonGroupButtonProjectSaveAs, "kryptonRibbonGroupButtonProjectSaveAs");
			this.kryptonRibbonGroupButtonProjectSaveAs.Tag = null;
			this.kryptonRibbonGroupButtonProjectSaveAs.Click += new System.EventHandler(this.kryptonRibbonGroupButtonProjectSaveAs_Click);
			this.kryptonRibbonGroupSeparator1.Tag = null;
			this.kryptonRibbonGroupTriple13.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonProjectDelete});
			this.kryptonRibbonGroupTriple13.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonProjectDelete, "kryptonRibbonGroupButtonProjectDelete");
			this.kryptonRibbonGroupButtonProjectDelete.Tag = null;
			this.kryptonRibbonGroupButtonProjectDelete.Click += new System.EventHandler(this.kryptonRibbonGroupButtonProjectDelete_Click);
			this.kryptonRibbonGroupSeparator7.Tag = null;
			this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonProporties,
						this.kryptonRibbonGroupButtonFolder,
						this.kryptonRibbonGroupButtonFolderAdmin});
			this.kryptonRibbonGroupTriple2.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonProporties, "kryptonRibbonGroupButtonProporties");
			this.kryptonRibbonGroupButtonProporties.Tag = null;
			this.kryptonRibbonGroupButtonProporties.Click += new System.EventHandler(this.kryptonRibbonGroupButtonProporties_Click);
			resources.ApplyResources(this.kryptonRibbonGroupButtonFolder, "kryptonRibbonGroupButtonFolder");
			this.kryptonRibbonGroupButtonFolder.Tag = null;
			this.kryptonRibbonGroupButtonFolder.Visible = false;
			this.kryptonRibbonGroupButtonFolder.Click += new System.EventHandler(this.kryptonRibbonGroupButtonFolder_Click);
			resources.ApplyResources(this.kryptonRibbonGroupButtonFolderAdmin, "kryptonRibbonGroupButtonFolderAdmin");
			this.kryptonRibbonGroupButtonFolderAdmin.Tag = null;
			this.kryptonRibbonGroupButtonFolderAdmin.Click += new System.EventHandler(this.kryptonRibbonGroupButtonFolderAdmin_Click);
			resources.ApplyResources(this.kryptonRibbonGroupPlayer, "kryptonRibbonGroupPlayer");
			this.kryptonRibbonGroupPlayer.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
						this.kryptonRibbonGroupTriple7});
			this.kryptonRibbonGroupPlayer.Tag = null;
			this.kryptonRibbonGroupTriple7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonStartPlayer});
			this.kryptonRibbonGroupTriple7.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonStartPlayer, "kryptonRibbonGroupButtonStartPlayer");
			this.kryptonRibbonGroupButtonStartPlayer.Tag = null;
			this.kryptonRibbonGroupButtonStartPlayer.Click += new System.EventHandler(this.kryptonRibbonGroupButtonStartPlayer_Click);
			resources.ApplyResources(this.kryptonRibbonGroupProgram, "kryptonRibbonGroupProgram");
			this.kryptonRibbonGroupProgram.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
						this.kryptonRibbonGroupTriple3});
			this.kryptonRibbonGroupProgram.Tag = null;
			this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonExit});
			this.kryptonRibbonGroupTriple3.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonExit, "kryptonRibbonGroupButtonExit");
			this.kryptonRibbonGroupButtonExit.Tag = null;
			this.kryptonRibbonGroupButtonExit.Click += new System.EventHandler(this.kryptonRibbonGroupButtonExit_Click);
			this.kryptonRibbonTabLayout.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
						this.kryptonRibbonGroup1,
						this.kryptonRibbonGroupCalendar});
			this.kryptonRibbonTabLayout.Tag = null;
			resources.ApplyResources(this.kryptonRibbonTabLayout, "kryptonRibbonTabLayout");
			resources.ApplyResources(this.kryptonRibbonGroup1, "kryptonRibbonGroup1");
			this.kryptonRibbonGroup1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
						this.kryptonRibbonGroupTriple11,
						this.kryptonRibbonGroupSeparator6,
						this.kryptonRibbonGroupTriple4,
						this.kryptonRibbonGroupSeparator2,
						this.kryptonRibbonGroupTriple18,
						this.kryptonRibbonGroupSeparator3,
						this.kryptonRibbonGroupTriple5,
						this.kryptonRibbonGroupSeparator11,
						this.kryptonRibbonGroupTriple6});
			this.kryptonRibbonGroup1.Tag = null;
			this.kryptonRibbonGroupTriple11.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonNewLayoutGroup,
						this.kryptonRibbonGroupButtonDelLayoutGroup});
			this.kryptonRibbonGroupTriple11.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonNewLayoutGroup, "kryptonRibbonGroupButtonNewLayoutGroup");
			this.kryptonRibbonGroupButtonNewLayoutGroup.Tag = null;
			this.kryptonRibbonGroupButtonNewLayoutGroup.Click += new System.EventHandler(this.kryptonRibbonGroupButtonNewLayoutGroup_Click);
			resources.ApplyResources(this.kryptonRibbonGroupButtonDelLayoutGroup, "kryptonRibbonGroupButtonDelLayoutGroup");
			this.kryptonRibbonGroupButtonDelLayoutGroup.Tag = null;
			this.kryptonRibbonGroupButtonDelLayoutGroup.Click += new System.EventHandler(this.kryptonRibbonGroupButtonDelLayoutGroup_Click);
			this.kryptonRibbonGroupSeparator6.Tag = null;
			this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonNewLayout,
						this.kryptonRibbonGroupButtonEditLayout,
						this.kryptonRibbonGroupButtonDeleteLayout});
			this.kryptonRibbonGroupTriple4.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonNewLayout, "kryptonRibbonGroupButtonNewLayout");
			this.kryptonRibbonGroupButtonNewLayout.Tag = null;
			this.kryptonRibbonGroupButtonNewLayout.Click += new System.EventHandler(this.kryptonRibbonGroupButtonNewLayout_Click);
			resources.ApplyResources(this.kryptonRibbonGroupButtonEditLayout, "kryptonRibbonGroupButtonEditLayout");
			this.kryptonRibbonGroupButtonEditLayout.Tag = null;
			this.kryptonRibbonGroupButtonEditLayout.Click += new System.EventHandler(this.kryptonRibbonGroupButtonEditLayout_Click);
			resources.ApplyResources(this.kryptonRibbonGroupButtonDeleteLayout, "kryptonRibbonGroupButtonDeleteLayout");
			this.kryptonRibbonGroupButtonDeleteLayout.Tag = null;
			this.kryptonRibbonGroupButtonDeleteLayout.Click += new System.EventHandler(this.kryptonRibbonGroupButtonDeleteLayout_Click);
			this.kryptonRibbonGroupSeparator2.Tag = null;
			this.kryptonRibbonGroupTriple18.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.krybtnGroupNewGroup,
						this.krybtnGroupEditGroup,
						this.krybtnGroupDeleteGroup});
			this.kryptonRibbonGroupTriple18.Tag = null;
			resources.ApplyResources(this.krybtnGroupNewGroup, "krybtnGroupNewGroup");
			this.krybtnGroupNewGroup.Tag = null;
			this.krybtnGroupNewGroup.Click += new System.EventHandler(this.krybtnGroupNewGroup_Click);
			resources.ApplyResources(this.krybtnGroupEditGroup, "krybtnGroupEditGroup");
			this.krybtnGroupEditGroup.Tag = null;
			this.krybtnGroupEditGroup.Click += new System.EventHandler(this.krybtnGroupEditGroup_Click);
			resources.ApplyResources(this.krybtnGroupDeleteGroup, "krybtnGroupDeleteGroup");
			this.krybtnGroupDeleteGroup.Tag = null;
			this.krybtnGroupDeleteGroup.Click += new System.EventHandler(this.krybtnGroupDeleteGroup_Click);
			this.kryptonRibbonGroupSeparator3.Tag = null;
			this.kryptonRibbonGroupTriple5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonPlayLayout});
			this.kryptonRibbonGroupTriple5.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonPlayLayout, "kryptonRibbonGroupButtonPlayLayout");
			this.kryptonRibbonGroupButtonPlayLayout.Tag = null;
			this.kryptonRibbonGroupButtonPlayLayout.Click += new System.EventHandler(this.kryptonRibbonGroupButtonPlayLayout_Click);
			this.kryptonRibbonGroupSeparator11.Tag = null;
			this.kryptonRibbonGroupTriple6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonInsertLayout});
			this.kryptonRibbonGroupTriple6.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonInsertLayout, "kryptonRibbonGroupButtonInsertLayout");
			this.kryptonRibbonGroupButtonInsertLayout.Tag = null;
			this.kryptonRibbonGroupButtonInsertLayout.Click += new System.EventHandler(this.kryptonRibbonGroupButtonInsertLayout_Click);
			resources.ApplyResources(this.kryptonRibbonGroupCalendar, "kryptonRibbonGroupCalendar");
			this.kryptonRibbonGroupCalendar.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
						this.kryptonRibbonGroupTriple8,
						this.kryptonRibbonGroupSeparator4,
						this.kryptonRibbonGroupTriple9,
						this.kryptonRibbonGroupSeparator5,
						this.kryptonRibbonGroupTriple10});
			this.kryptonRibbonGroupCalendar.Tag = null;
			this.kryptonRibbonGroupTriple8.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonNewEvent,
						this.kryptonRibbonGroupButtonEditEvent,
						this.kryptonRibbonGroupButtonDeleteEvent});
			this.kryptonRibbonGroupTriple8.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonNewEvent, "kryptonRibbonGroupButtonNewEvent");
			this.kryptonRibbonGroupButtonNewEvent.Tag = null;
			this.kryptonRibbonGroupButtonNewEvent.Click += new System.EventHandler(this.kryptonRibbonGroupButtonNewEvent_Click);
			resources.ApplyResources(this.kryptonRibbonGroupButtonEditEvent, "kryptonRibbonGroupButtonEditEvent");
			this.kryptonRibbonGroupButtonEditEvent.Tag = null;
			this.kryptonRibbonGroupButtonEditEvent.Click += new System.EventHandler(this.kryptonRibbonGroupButtonEditEvent_Click);
			resources.ApplyResources(this.kryptonRibbonGroupButtonDeleteEvent, "kryptonRibbonGroupButtonDeleteEvent");
			this.kryptonRibbonGroupButtonDeleteEvent.Tag = null;
			this.kryptonRibbonGroupButtonDeleteEvent.Click += new System.EventHandler(this.kryptonRibbonGroupButtonDeleteEvent_Click);
			this.kryptonRibbonGroupSeparator4.Tag = null;
			this.kryptonRibbonGroupTriple9.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonMonthCalendar});
			this.kryptonRibbonGroupTriple9.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonMonthCalendar, "kryptonRibbonGroupButtonMonthCalendar");
			this.kryptonRibbonGroupButtonMonthCalendar.Tag = null;
			this.kryptonRibbonGroupButtonMonthCalendar.Click += new System.EventHandler(this.kryptonRibbonGroupButtonMonthCalendar_Click);
			this.kryptonRibbonGroupSeparator5.Tag = null;
			this.kryptonRibbonGroupTriple10.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonZoomCalendar,
						this.kryptonRibbonGroupButtonNormalView});
			this.kryptonRibbonGroupTriple10.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonZoomCalendar, "kryptonRibbonGroupButtonZoomCalendar");
			this.kryptonRibbonGroupButtonZoomCalendar.Tag = null;
			this.kryptonRibbonGroupButtonZoomCalendar.Click += new System.EventHandler(this.kryptonRibbonGroupButtonZoomCalendar_Click);
			resources.ApplyResources(this.kryptonRibbonGroupButtonNormalView, "kryptonRibbonGroupButtonNormalView");
			this.kryptonRibbonGroupButtonNormalView.Tag = null;
			this.kryptonRibbonGroupButtonNormalView.Click += new System.EventHandler(this.kryptonRibbonGroupButtonNormalView_Click);
			this.kryptonRibbonTab2.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
						this.kryptonRibbonGroup2});
			this.kryptonRibbonTab2.Tag = null;
			resources.ApplyResources(this.kryptonRibbonTab2, "kryptonRibbonTab2");
			this.kryptonRibbonTab2.Visible = false;
			resources.ApplyResources(this.kryptonRibbonGroup2, "kryptonRibbonGroup2");
			this.kryptonRibbonGroup2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
						this.kryptonRibbonGroupTriple14,
						this.kryptonRibbonGroupSeparator8,
						this.kryptonRibbonGroupTriple15,
						this.kryptonRibbonGroupSeparator9,
						this.kryptonRibbonGroupTriple16,
						this.kryptonRibbonGroupSeparator10,
						this.kryptonRibbonGroupTriple17});
			this.kryptonRibbonGroup2.Tag = null;
			this.kryptonRibbonGroupTriple14.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonNewPlayer,
						this.kryptonRibbonGroupButtonEditPlayer,
						this.kryptonRibbonGroupButtonDeletePlayer});
			this.kryptonRibbonGroupTriple14.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonNewPlayer, "kryptonRibbonGroupButtonNewPlayer");
			this.kryptonRibbonGroupButtonNewPlayer.Tag = null;
			this.kryptonRibbonGroupButtonNewPlayer.Click += new System.EventHandler(this.kryptonRibbonGroupButtonNewPlayer_Click);
			resources.ApplyResources(this.kryptonRibbonGroupButtonEditPlayer, "kryptonRibbonGroupButtonEditPlayer");
			this.kryptonRibbonGroupButtonEditPlayer.Tag = null;
			this.kryptonRibbonGroupButtonEditPlayer.Click += new System.EventHandler(this.kryptonRibbonGroupButtonEditPlayer_Click);
			resources.ApplyResources(this.kryptonRibbonGroupButtonDeletePlayer, "kryptonRibbonGroupButtonDeletePlayer");
			this.kryptonRibbonGroupButtonDeletePlayer.Tag = null;
			this.kryptonRibbonGroupButtonDeletePlayer.Click += new System.EventHandler(this.kryptonRibbonGroupButtonDeletePlayer_Click);
			this.kryptonRibbonGroupSeparator8.Tag = null;
			this.kryptonRibbonGroupTriple15.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonTransfer});
			this.kryptonRibbonGroupTriple15.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonTransfer, "kryptonRibbonGroupButtonTransfer");
			this.kryptonRibbonGroupButtonTransfer.Tag = null;
			this.kryptonRibbonGroupButtonTransfer.Click += new System.EventHandler(this.kryptonRibbonGroupButtonTransfer_Click);
			this.kryptonRibbonGroupSeparator9.Tag = null;
			this.kryptonRibbonGroupTriple16.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButtonWebservice});
			this.kryptonRibbonGroupTriple16.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButtonWebservice, "kryptonRibbonGroupButtonWebservice");
			this.kryptonRibbonGroupButtonWebservice.Tag = null;
			this.kryptonRibbonGroupButtonWebservice.Click += new System.EventHandler(this.kryptonRibbonGroupButtonWebservice_Click);
			this.kryptonRibbonGroupSeparator10.Tag = null;
			this.kryptonRibbonGroupTriple17.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
						this.kryptonRibbonGroupButton1});
			this.kryptonRibbonGroupTriple17.Tag = null;
			resources.ApplyResources(this.kryptonRibbonGroupButton1, "kryptonRibbonGroupButton1");
			this.kryptonRibbonGroupButton1.Tag = null;
			this.kryptonRibbonGroupButton1.Click += new System.EventHandler(this.kryptonRibbonGroupButton1_Click);
			resources.ApplyResources(this.cMExit, "cMExit");
			this.cMExit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.beendenToolStripMenuItem});
			this.cMExit.Name = "cMExit";
			this.helpProvider1.SetShowHelp(this.cMExit, ((bool)(resources.GetObject("cMExit.ShowHelp"))));
			this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
			resources.ApplyResources(this.beendenToolStripMenuItem, "beendenToolStripMenuItem");
			this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
			this.statusStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(63)))), ((int)(((byte)(87)))));
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.toolStripStatusLabel1});
			this.statusStrip.Name = "statusStrip";
			this.helpProvider1.SetShowHelp(this.statusStrip, ((bool)(resources.GetObject("statusStrip.ShowHelp"))));
			this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
			this.kPanelLogo.Controls.Add(this.panel3);
			this.kPanelLogo.Controls.Add(this.panel2);
			this.kPanelLogo.Controls.Add(this.panel1);
			resources.ApplyResources(this.kPanelLogo, "kPanelLogo");
            this.kPanelLogo.Name = "kPanelLogo";
			this.helpProvider1.SetShowHelp(this.kPanelLogo, ((bool)(resources.GetObject("kPanelLogo.ShowHelp"))));
			this.kPanelLogo.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(92)))));
			this.kPanelLogo.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("kPanelLogo.StateCommon.Image")));
			this.kPanelLogo.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
			this.panel3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 200;
			this.toolTip1.IsBalloon = true;
			this.toolTip1.ReshowDelay = 100;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.kryptonSplitContainer1);
			this.Controls.Add(this.kPanelLogo);
			this.Controls.Add(this.kryptonRibbon1);
			this.Controls.Add(this.statusStrip);
			this.HelpButton = true;
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.Name = "MainForm";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.cMDayView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
			this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
			this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
			this.kryptonSplitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupGlobal.Panel)).EndInit();
			this.kHeaderGroupGlobal.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupGlobal)).EndInit();
			this.kHeaderGroupGlobal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer3.Panel1)).EndInit();
			this.kryptonSplitContainer3.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer3.Panel2)).EndInit();
			this.kryptonSplitContainer3.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer3)).EndInit();
			this.kryptonSplitContainer3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupProjects.Panel)).EndInit();
			this.kHeaderGroupProjects.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupProjects)).EndInit();
			this.kHeaderGroupProjects.ResumeLayout(false);
			this.cMProjekte.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupPlayers.Panel)).EndInit();
			this.kHeaderGroupPlayers.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupPlayers)).EndInit();
			this.kHeaderGroupPlayers.ResumeLayout(false);
			this.cMPlayer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).EndInit();
			this.kryptonSplitContainer2.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).EndInit();
			this.kryptonSplitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).EndInit();
			this.kryptonSplitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupLayout.Panel)).EndInit();
			this.kHeaderGroupLayout.Panel.ResumeLayout(false);
			this.kHeaderGroupLayout.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupLayout)).EndInit();
			this.kHeaderGroupLayout.ResumeLayout(false);
			this.cMLayout.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanelLayoutView)).EndInit();
			this.kryptonPanelLayoutView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupCalendar.Panel)).EndInit();
			this.kHeaderGroupCalendar.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupCalendar)).EndInit();
			this.kHeaderGroupCalendar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
			this.cMExit.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kPanelLogo)).EndInit();
			this.kPanelLogo.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
