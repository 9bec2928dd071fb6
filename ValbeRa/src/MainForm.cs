/*----------  Imports  ----------*/

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Timers;
using System.Web.Services;
using System.Windows.Forms;
using System.Xml.Serialization;

using ComponentFactory.Krypton.Toolkit;
using Microsoft.DirectX.AudioVideoPlayback;
using Serial;


namespace ValbeRa
{
    public partial class MainForm : KryptonForm, IMessageFilter
    {
        #region Windows Form designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Calendar.DrawTool drawTool1 = new Calendar.DrawTool();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.dayView1 = new Calendar.DayView();
            this.cMDayView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kHeaderGroupGlobal = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.kryptonSplitContainer3 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kHeaderGroupProjects = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.listViewProject = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.cMProjekte = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListProjects = new System.Windows.Forms.ImageList(this.components);
            this.kHeaderGroupPlayers = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.listViewPlayers = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.cMPlayer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.transferProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webserviceTransferProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.newPlayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editPlayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.deletePlayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListPlayer = new System.Windows.Forms.ImageList(this.components);
            this.kryptonSplitContainer2 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kHeaderGroupLayout = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.listViewLayouts = new System.Windows.Forms.ListView();
            this.columnHeaderLayoutName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderArt = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLastModified = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
            this.cMLayout = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmLayoutInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.neuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLayoutNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsLayoutGroupNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmLayoutNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLayoutEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLayoutPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmLayoutMove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLayoutCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLayoutEinfuegen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmLayoutRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.imageListLayout = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonLayoutFolderUp = new System.Windows.Forms.ToolStripButton();
            this.kryptonPanelLayoutView = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.layoutView = new LayoutVorschau.LayoutView("Standalone");
            this.kHeaderGroupCalendar = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPalette2 = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
            this.kryptonPalette1 = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.buttonSpecInfo = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonSpecHelp = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.QATExitButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.ContextMenuProject = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuItemProject = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuNewProject = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextOpenProject = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextSaveProject = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextSaveAsProject = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextDeleteProject = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuProperties = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextFolderAdmin = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextStartPlayer = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuDesignMode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuDesignMode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextNewFolder = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextDeleteFolder = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextNewLayout = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextEditLayout = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextDeleteLayout = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextNewGroup = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextEditGroup = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextDeleteGroup = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator7 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextPlayLayout = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator8 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextInsertInCalendar = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator9 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextNewEvent = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextEditEvent = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextDeleteEvent = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator10 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMonthCalendar = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator11 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextZoomCalendar = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextActualSize = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuExternalPlayer = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuExtPlayer = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextNewPlayer = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextEditPlayer = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextDeletePlayer = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator12 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextFTP = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextWebservice = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextExternalFolder = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.buttonSpecAppInfo = new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu();
            this.buttonSpecAppHelp = new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu();
            this.buttonSpecAppExit = new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu();
            this.kryptonRibbonTab1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.kryptonRibbonGroupProject = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple12 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonProjectNew = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonProjectOpen = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButtonSave = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButtonProjectSaveAs = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple13 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonProjectDelete = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonProporties = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButtonFolder = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButtonFolderAdmin = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupPlayer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonStartPlayer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupProgram = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonExit = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonTabLayout = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.kryptonRibbonGroup1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple11 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonNewLayoutGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButtonDelLayoutGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonNewLayout = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButtonEditLayout = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButtonDeleteLayout = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple18 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.krybtnGroupNewGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.krybtnGroupEditGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.krybtnGroupDeleteGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonPlayLayout = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator11 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonInsertLayout = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupCalendar = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple8 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonNewEvent = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButtonEditEvent = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButtonDeleteEvent = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple9 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonMonthCalendar = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple10 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonZoomCalendar = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButtonNormalView = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonTab2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.kryptonRibbonGroup2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple14 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonNewPlayer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButtonEditPlayer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButtonDeletePlayer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator8 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple15 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonTransfer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator9 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple16 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButtonWebservice = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator10 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple17 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButton1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.cMExit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.kPanelLogo = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.rootFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileProject = new System.Windows.Forms.OpenFileDialog();
            this.toolTipDayView = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.dlgExternalFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.cMDayView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupGlobal.Panel)).BeginInit();
            this.kHeaderGroupGlobal.Panel.SuspendLayout();
            this.kHeaderGroupGlobal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer3.Panel1)).BeginInit();
            this.kryptonSplitContainer3.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer3.Panel2)).BeginInit();
            this.kryptonSplitContainer3.Panel2.SuspendLayout();
            this.kryptonSplitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupProjects.Panel)).BeginInit();
            this.kHeaderGroupProjects.Panel.SuspendLayout();
            this.kHeaderGroupProjects.SuspendLayout();
            this.cMProjekte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupPlayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupPlayers.Panel)).BeginInit();
            this.kHeaderGroupPlayers.Panel.SuspendLayout();
            this.kHeaderGroupPlayers.SuspendLayout();
            this.cMPlayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).BeginInit();
            this.kryptonSplitContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).BeginInit();
            this.kryptonSplitContainer2.Panel2.SuspendLayout();
            this.kryptonSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupLayout.Panel)).BeginInit();
            this.kHeaderGroupLayout.Panel.SuspendLayout();
            this.kHeaderGroupLayout.SuspendLayout();
            this.cMLayout.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelLayoutView)).BeginInit();
            this.kryptonPanelLayoutView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kHeaderGroupCalendar.Panel)).BeginInit();
            this.kHeaderGroupCalendar.Panel.SuspendLayout();
            this.kHeaderGroupCalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            this.cMExit.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kPanelLogo)).BeginInit();
            this.kPanelLogo.SuspendLayout();
            this.SuspendLayout();
            // 
            // dayView1
            // 
            drawTool1.DayView = this.dayView1;
            this.dayView1.ActiveTool = drawTool1;
            this.dayView1.AmPmDisplay = false;
            this.dayView1.AppHeightMode = Calendar.DayView.AppHeightDrawMode.AppointmentMode;
            this.dayView1.ContextMenuStrip = this.cMDayView;
            resources.ApplyResources(this.dayView1, "dayView1");
            this.dayView1.DrawAllAppBorder = false;
            this.dayView1.MinHalfHourApp = false;
            this.dayView1.Name = "dayView1";
            this.dayView1.SelectionEnd = new System.DateTime(((long)(0)));
            this.dayView1.SelectionStart = new System.DateTime(((long)(0)));
            this.helpProvider1.SetShowHelp(this.dayView1, ((bool)(resources.GetObject("dayView1.ShowHelp"))));
            this.dayView1.StartDate = new System.DateTime(((long)(0)));
            this.dayView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dayView1_MouseMove);
            this.dayView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dayView1_MouseDown);
            this.dayView1.ResolveAppointments += new Calendar.ResolveAppointmentsEventHandler(this.dayView1_ResolveAppointments);
            // 
            // cMDayView
            // 
            resources.ApplyResources(this.cMDayView, "cMDayView");
            this.cMDayView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newEventToolStripMenuItem,
            this.editEventToolStripMenuItem,
            this.toolStripSeparator3,
            this.deleteEventToolStripMenuItem});
            this.cMDayView.Name = "cMDayView";
            this.helpProvider1.SetShowHelp(this.cMDayView, ((bool)(resources.GetObject("cMDayView.ShowHelp"))));
            // 
            // newEventToolStripMenuItem
            // 
            this.newEventToolStripMenuItem.Name = "newEventToolStripMenuItem";
            resources.ApplyResources(this.newEventToolStripMenuItem, "newEventToolStripMenuItem");
            this.newEventToolStripMenuItem.Click += new System.EventHandler(this.newEventToolStripMenuItem_Click);
            // 
            // editEventToolStripMenuItem
            // 
            this.editEventToolStripMenuItem.Name = "editEventToolStripMenuItem";
            resources.ApplyResources(this.editEventToolStripMenuItem, "editEventToolStripMenuItem");
            this.editEventToolStripMenuItem.Click += new System.EventHandler(this.editEventToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // deleteEventToolStripMenuItem
            // 
            this.deleteEventToolStripMenuItem.Name = "deleteEventToolStripMenuItem";
            resources.ApplyResources(this.deleteEventToolStripMenuItem, "deleteEventToolStripMenuItem");
            this.deleteEventToolStripMenuItem.Click += new System.EventHandler(this.deleteEventToolStripMenuItem_Click);
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainer1, "kryptonSplitContainer1");
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.kHeaderGroupGlobal);
            this.helpProvider1.SetShowHelp(this.kryptonSplitContainer1.Panel1, ((bool)(resources.GetObject("kryptonSplitContainer1.Panel1.ShowHelp"))));
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonSplitContainer2);
            this.helpProvider1.SetShowHelp(this.kryptonSplitContainer1.Panel2, ((bool)(resources.GetObject("kryptonSplitContainer1.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.kryptonSplitContainer1, ((bool)(resources.GetObject("kryptonSplitContainer1.ShowHelp"))));
            this.kryptonSplitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.kryptonSplitContainer1_SplitterMoved);
            // 
            // kHeaderGroupGlobal
            // 
            this.kHeaderGroupGlobal.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
            resources.ApplyResources(this.kHeaderGroupGlobal, "kHeaderGroupGlobal");
            this.kHeaderGroupGlobal.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockActive;
            this.kHeaderGroupGlobal.HeaderVisibleSecondary = false;
            this.kHeaderGroupGlobal.Name = "kHeaderGroupGlobal";
            // 
            // kHeaderGroupGlobal.Panel
            // 
            this.kHeaderGroupGlobal.Panel.Controls.Add(this.kryptonSplitContainer3);
            this.helpProvider1.SetShowHelp(this.kHeaderGroupGlobal.Panel, ((bool)(resources.GetObject("kHeaderGroupGlobal.Panel.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.kHeaderGroupGlobal, ((bool)(resources.GetObject("kHeaderGroupGlobal.ShowHelp"))));
            this.kHeaderGroupGlobal.ValuesPrimary.Description = resources.GetString("kHeaderGroupGlobal.ValuesPrimary.Description");
            this.kHeaderGroupGlobal.ValuesPrimary.Heading = resources.GetString("kHeaderGroupGlobal.ValuesPrimary.Heading");
            this.kHeaderGroupGlobal.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kHeaderGroupGlobal.ValuesPrimary.Image")));
            this.kHeaderGroupGlobal.ValuesSecondary.Description = resources.GetString("kHeaderGroupGlobal.ValuesSecondary.Description");
            this.kHeaderGroupGlobal.ValuesSecondary.Heading = resources.GetString("kHeaderGroupGlobal.ValuesSecondary.Heading");
            this.kHeaderGroupGlobal.ValuesSecondary.Image = null;
            // 
            // buttonSpecHeaderGroup2
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup2, "buttonSpecHeaderGroup2");
            this.buttonSpecHeaderGroup2.Image = null;
            this.buttonSpecHeaderGroup2.ToolTipImage = null;
            this.buttonSpecHeaderGroup2.UniqueName = "C431466AC7ED45D9C431466AC7ED45D9";
            this.buttonSpecHeaderGroup2.Click += new System.EventHandler(this.buttonSpecHeaderGroup2_Click);
            // 
            // kryptonSplitContainer3
            // 
            this.kryptonSplitContainer3.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainer3, "kryptonSplitContainer3");
            this.kryptonSplitContainer3.Name = "kryptonSplitContainer3";
            // 
            // kryptonSplitContainer3.Panel1
            // 
            this.kryptonSplitContainer3.Panel1.Controls.Add(this.kHeaderGroupProjects);
            this.helpProvider1.SetShowHelp(this.kryptonSplitContainer3.Panel1, ((bool)(resources.GetObject("kryptonSplitContainer3.Panel1.ShowHelp"))));
            // 
            // kryptonSplitContainer3.Panel2
            // 
            this.kryptonSplitContainer3.Panel2.Controls.Add(this.kHeaderGroupPlayers);
            this.helpProvider1.SetShowHelp(this.kryptonSplitContainer3.Panel2, ((bool)(resources.GetObject("kryptonSplitContainer3.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.kryptonSplitContainer3, ((bool)(resources.GetObject("kryptonSplitContainer3.ShowHelp"))));
            // 
            // kHeaderGroupProjects
            // 
            resources.ApplyResources(this.kHeaderGroupProjects, "kHeaderGroupProjects");
            this.kHeaderGroupProjects.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockActive;
            this.kHeaderGroupProjects.HeaderVisibleSecondary = false;
            this.kHeaderGroupProjects.Name = "kHeaderGroupProjects";
            // 
            // kHeaderGroupProjects.Panel
            // 
            this.kHeaderGroupProjects.Panel.Controls.Add(this.listViewProject);
            this.helpProvider1.SetShowHelp(this.kHeaderGroupProjects.Panel, ((bool)(resources.GetObject("kHeaderGroupProjects.Panel.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.kHeaderGroupProjects, ((bool)(resources.GetObject("kHeaderGroupProjects.ShowHelp"))));
            this.kHeaderGroupProjects.ValuesPrimary.Description = resources.GetString("kHeaderGroupProjects.ValuesPrimary.Description");
            this.kHeaderGroupProjects.ValuesPrimary.Heading = resources.GetString("kHeaderGroupProjects.ValuesPrimary.Heading");
            this.kHeaderGroupProjects.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kHeaderGroupProjects.ValuesPrimary.Image")));
            this.kHeaderGroupProjects.ValuesSecondary.Description = resources.GetString("kHeaderGroupProjects.ValuesSecondary.Description");
            this.kHeaderGroupProjects.ValuesSecondary.Heading = resources.GetString("kHeaderGroupProjects.ValuesSecondary.Heading");
            this.kHeaderGroupProjects.ValuesSecondary.Image = null;
            // 
            // listViewProject
            // 
            this.listViewProject.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewProject.ContextMenuStrip = this.cMProjekte;
            resources.ApplyResources(this.listViewProject, "listViewProject");
            this.listViewProject.FullRowSelect = true;
            this.listViewProject.GridLines = true;
            this.listViewProject.HideSelection = false;
            this.listViewProject.MultiSelect = false;
            this.listViewProject.Name = "listViewProject";
            this.helpProvider1.SetShowHelp(this.listViewProject, ((bool)(resources.GetObject("listViewProject.ShowHelp"))));
            this.listViewProject.SmallImageList = this.imageListProjects;
            this.listViewProject.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewProject.UseCompatibleStateImageBehavior = false;
            this.listViewProject.View = System.Windows.Forms.View.Details;
            this.listViewProject.SelectedIndexChanged += new System.EventHandler(this.listViewProject_SelectedIndexChanged);
            this.listViewProject.DoubleClick += new System.EventHandler(this.listViewProject_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // cMProjekte
            // 
            resources.ApplyResources(this.cMProjekte, "cMProjekte");
            this.cMProjekte.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectToolStripMenuItem,
            this.toolStripSeparator6,
            this.openProjectToolStripMenuItem,
            this.toolStripSeparator7,
            this.deleteProjectToolStripMenuItem});
            this.cMProjekte.Name = "cMProjekte";
            this.helpProvider1.SetShowHelp(this.cMProjekte, ((bool)(resources.GetObject("cMProjekte.ShowHelp"))));
            // 
            // newProjectToolStripMenuItem
            // 
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            resources.ApplyResources(this.newProjectToolStripMenuItem, "newProjectToolStripMenuItem");
            this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            resources.ApplyResources(this.openProjectToolStripMenuItem, "openProjectToolStripMenuItem");
            this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // deleteProjectToolStripMenuItem
            // 
            this.deleteProjectToolStripMenuItem.Name = "deleteProjectToolStripMenuItem";
            resources.ApplyResources(this.deleteProjectToolStripMenuItem, "deleteProjectToolStripMenuItem");
            this.deleteProjectToolStripMenuItem.Click += new System.EventHandler(this.deleteProjectToolStripMenuItem_Click);
            // 
            // imageListProjects
            // 
            this.imageListProjects.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListProjects.ImageStream")));
            this.imageListProjects.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListProjects.Images.SetKeyName(0, "ViewThumbnailsHS.png");
            // 
            // kHeaderGroupPlayers
            // 
            this.kHeaderGroupPlayers.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup3});
            resources.ApplyResources(this.kHeaderGroupPlayers, "kHeaderGroupPlayers");
            this.kHeaderGroupPlayers.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockActive;
            this.kHeaderGroupPlayers.HeaderVisibleSecondary = false;
            this.kHeaderGroupPlayers.Name = "kHeaderGroupPlayers";
            // 
            // kHeaderGroupPlayers.Panel
            // 
            this.kHeaderGroupPlayers.Panel.Controls.Add(this.listViewPlayers);
            this.helpProvider1.SetShowHelp(this.kHeaderGroupPlayers.Panel, ((bool)(resources.GetObject("kHeaderGroupPlayers.Panel.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.kHeaderGroupPlayers, ((bool)(resources.GetObject("kHeaderGroupPlayers.ShowHelp"))));
            this.kHeaderGroupPlayers.ValuesPrimary.Description = resources.GetString("kHeaderGroupPlayers.ValuesPrimary.Description");
            this.kHeaderGroupPlayers.ValuesPrimary.Heading = resources.GetString("kHeaderGroupPlayers.ValuesPrimary.Heading");
            this.kHeaderGroupPlayers.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kHeaderGroupPlayers.ValuesPrimary.Image")));
            this.kHeaderGroupPlayers.ValuesSecondary.Description = resources.GetString("kHeaderGroupPlayers.ValuesSecondary.Description");
            this.kHeaderGroupPlayers.ValuesSecondary.Heading = resources.GetString("kHeaderGroupPlayers.ValuesSecondary.Heading");
            this.kHeaderGroupPlayers.ValuesSecondary.Image = null;
            // 
            // buttonSpecHeaderGroup3
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup3, "buttonSpecHeaderGroup3");
            this.buttonSpecHeaderGroup3.Image = null;
            this.buttonSpecHeaderGroup3.ToolTipImage = null;
            this.buttonSpecHeaderGroup3.UniqueName = "1DA8FE37A5284C5C1DA8FE37A5284C5C";
            this.buttonSpecHeaderGroup3.Click += new System.EventHandler(this.buttonSpecHeaderGroup3_Click);
            // 
            // listViewPlayers
            // 
            this.listViewPlayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
            this.listViewPlayers.ContextMenuStrip = this.cMPlayer;
            resources.ApplyResources(this.listViewPlayers, "listViewPlayers");
            this.listViewPlayers.FullRowSelect = true;
            this.listViewPlayers.GridLines = true;
            this.listViewPlayers.LargeImageList = this.imageListPlayer;
            this.listViewPlayers.MultiSelect = false;
            this.listViewPlayers.Name = "listViewPlayers";
            this.helpProvider1.SetShowHelp(this.listViewPlayers, ((bool)(resources.GetObject("listViewPlayers.ShowHelp"))));
            this.listViewPlayers.SmallImageList = this.imageListPlayer;
            this.listViewPlayers.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewPlayers.UseCompatibleStateImageBehavior = false;
            this.listViewPlayers.View = System.Windows.Forms.View.Details;
            this.listViewPlayers.SelectedIndexChanged += new System.EventHandler(this.listViewPlayers_SelectedIndexChanged);
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // cMPlayer
            // 
            resources.ApplyResources(this.cMPlayer, "cMPlayer");
            this.cMPlayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.transferProjectToolStripMenuItem,
            this.webserviceTransferProjectToolStripMenuItem,
            this.toolStripSeparator9,
            this.newPlayerToolStripMenuItem,
            this.editPlayerToolStripMenuItem,
            this.toolStripSeparator8,
            this.deletePlayerToolStripMenuItem});
            this.cMPlayer.Name = "cMPlayer";
            this.helpProvider1.SetShowHelp(this.cMPlayer, ((bool)(resources.GetObject("cMPlayer.ShowHelp"))));
            // 
            // transferProjectToolStripMenuItem
            // 
            this.transferProjectToolStripMenuItem.Name = "transferProjectToolStripMenuItem";
            resources.ApplyResources(this.transferProjectToolStripMenuItem, "transferProjectToolStripMenuItem");
            this.transferProjectToolStripMenuItem.Click += new System.EventHandler(this.transferProjectToolStripMenuItem_Click);
            // 
            // webserviceTransferProjectToolStripMenuItem
            // 
            this.webserviceTransferProjectToolStripMenuItem.Name = "webserviceTransferProjectToolStripMenuItem";
            resources.ApplyResources(this.webserviceTransferProjectToolStripMenuItem, "webserviceTransferProjectToolStripMenuItem");
            this.webserviceTransferProjectToolStripMenuItem.Click += new System.EventHandler(this.webserviceTransferProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // newPlayerToolStripMenuItem
            // 
            this.newPlayerToolStripMenuItem.Name = "newPlayerToolStripMenuItem";
            resources.ApplyResources(this.newPlayerToolStripMenuItem, "newPlayerToolStripMenuItem");
            this.newPlayerToolStripMenuItem.Click += new System.EventHandler(this.newPlayerToolStripMenuItem_Click);
            // 
            // editPlayerToolStripMenuItem
            // 
            this.editPlayerToolStripMenuItem.Name = "editPlayerToolStripMenuItem";
            resources.ApplyResources(this.editPlayerToolStripMenuItem, "editPlayerToolStripMenuItem");
            this.editPlayerToolStripMenuItem.Click += new System.EventHandler(this.editPlayerToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // deletePlayerToolStripMenuItem
            // 
            this.deletePlayerToolStripMenuItem.Name = "deletePlayerToolStripMenuItem";
            resources.ApplyResources(this.deletePlayerToolStripMenuItem, "deletePlayerToolStripMenuItem");
            this.deletePlayerToolStripMenuItem.Click += new System.EventHandler(this.deletePlayerToolStripMenuItem_Click);
            // 
            // imageListPlayer
            // 
            this.imageListPlayer.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPlayer.ImageStream")));
            this.imageListPlayer.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPlayer.Images.SetKeyName(0, "FullScreen.png");
            // 
            // kryptonSplitContainer2
            // 
            this.kryptonSplitContainer2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainer2, "kryptonSplitContainer2");
            this.kryptonSplitContainer2.Name = "kryptonSplitContainer2";
            // 
            // kryptonSplitContainer2.Panel1
            // 
            this.kryptonSplitContainer2.Panel1.Controls.Add(this.kHeaderGroupLayout);
            this.helpProvider1.SetShowHelp(this.kryptonSplitContainer2.Panel1, ((bool)(resources.GetObject("kryptonSplitContainer2.Panel1.ShowHelp"))));
            // 
            // kryptonSplitContainer2.Panel2
            // 
            this.kryptonSplitContainer2.Panel2.Controls.Add(this.kHeaderGroupCalendar);
            this.helpProvider1.SetShowHelp(this.kryptonSplitContainer2.Panel2, ((bool)(resources.GetObject("kryptonSplitContainer2.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.kryptonSplitContainer2, ((bool)(resources.GetObject("kryptonSplitContainer2.ShowHelp"))));
            // 
            // kHeaderGroupLayout
            // 
            this.kHeaderGroupLayout.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            resources.ApplyResources(this.kHeaderGroupLayout, "kHeaderGroupLayout");
            this.kHeaderGroupLayout.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockActive;
            this.kHeaderGroupLayout.HeaderVisibleSecondary = false;
            this.kHeaderGroupLayout.Name = "kHeaderGroupLayout";
            // 
            // kHeaderGroupLayout.Panel
            // 
            this.kHeaderGroupLayout.Panel.Controls.Add(this.listViewLayouts);
            this.kHeaderGroupLayout.Panel.Controls.Add(this.toolStrip1);
            this.kHeaderGroupLayout.Panel.Controls.Add(this.kryptonPanelLayoutView);
            this.helpProvider1.SetShowHelp(this.kHeaderGroupLayout.Panel, ((bool)(resources.GetObject("kHeaderGroupLayout.Panel.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.kHeaderGroupLayout, ((bool)(resources.GetObject("kHeaderGroupLayout.ShowHelp"))));
            this.kHeaderGroupLayout.ValuesPrimary.Description = resources.GetString("kHeaderGroupLayout.ValuesPrimary.Description");
            this.kHeaderGroupLayout.ValuesPrimary.Heading = resources.GetString("kHeaderGroupLayout.ValuesPrimary.Heading");
            this.kHeaderGroupLayout.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kHeaderGroupLayout.ValuesPrimary.Image")));
            this.kHeaderGroupLayout.ValuesSecondary.Description = resources.GetString("kHeaderGroupLayout.ValuesSecondary.Description");
            this.kHeaderGroupLayout.ValuesSecondary.Heading = resources.GetString("kHeaderGroupLayout.ValuesSecondary.Heading");
            this.kHeaderGroupLayout.ValuesSecondary.Image = null;
            this.kHeaderGroupLayout.Resize += new System.EventHandler(this.kHeaderGroupLayout_Resize);
            // 
            // buttonSpecHeaderGroup1
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
            this.buttonSpecHeaderGroup1.Image = null;
            this.buttonSpecHeaderGroup1.ToolTipImage = null;
            this.buttonSpecHeaderGroup1.UniqueName = "76444DEA7EE3488476444DEA7EE34884";
            this.buttonSpecHeaderGroup1.Click += new System.EventHandler(this.buttonSpecHeaderGroup1_Click);
            // 
            // listViewLayouts
            // 
            this.listViewLayouts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLayoutName,
            this.columnHeaderArt,
            this.columnHeaderLastModified,
            this.columnHeaderSize});
            this.listViewLayouts.ContextMenuStrip = this.cMLayout;
            resources.ApplyResources(this.listViewLayouts, "listViewLayouts");
            this.listViewLayouts.FullRowSelect = true;
            this.listViewLayouts.GridLines = true;
            this.listViewLayouts.HideSelection = false;
            this.listViewLayouts.LabelEdit = true;
            this.listViewLayouts.MultiSelect = false;
            this.listViewLayouts.Name = "listViewLayouts";
            this.helpProvider1.SetShowHelp(this.listViewLayouts, ((bool)(resources.GetObject("listViewLayouts.ShowHelp"))));
            this.listViewLayouts.SmallImageList = this.imageListLayout;
            this.listViewLayouts.UseCompatibleStateImageBehavior = false;
            this.listViewLayouts.View = System.Windows.Forms.View.Details;
            this.listViewLayouts.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewLayouts_AfterLabelEdit);
            this.listViewLayouts.SelectedIndexChanged += new System.EventHandler(this.listViewLayouts_SelectedIndexChanged);
            this.listViewLayouts.DoubleClick += new System.EventHandler(this.listViewLayouts_DoubleClick);
            this.listViewLayouts.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewLayouts_BeforeLabelEdit);
            // 
            // columnHeaderLayoutName
            // 
            resources.ApplyResources(this.columnHeaderLayoutName, "columnHeaderLayoutName");
            // 
            // columnHeaderArt
            // 
            resources.ApplyResources(this.columnHeaderArt, "columnHeaderArt");
            // 
            // columnHeaderLastModified
            // 
            resources.ApplyResources(this.columnHeaderLastModified, "columnHeaderLastModified");
            // 
            // columnHeaderSize
            // 
            resources.ApplyResources(this.columnHeaderSize, "columnHeaderSize");
            // 
            // cMLayout
            // 
            resources.ApplyResources(this.cMLayout, "cMLayout");
            this.cMLayout.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmLayoutInsert,
            this.toolStripSeparator1,
            this.neuToolStripMenuItem,
            this.tsmLayoutEdit,
            this.tsmLayoutPlay,
            this.toolStripSeparator2,
            this.tsmLayoutMove,
            this.tsmLayoutCopy,
            this.tsmLayoutEinfuegen,
            this.toolStripSeparator5,
            this.tsmLayoutRename,
            this.toolStripSeparator4,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator10});
            this.cMLayout.Name = "cMLayout";
            this.helpProvider1.SetShowHelp(this.cMLayout, ((bool)(resources.GetObject("cMLayout.ShowHelp"))));
            // 
            // tsmLayoutInsert
            // 
            this.tsmLayoutInsert.Name = "tsmLayoutInsert";
            resources.ApplyResources(this.tsmLayoutInsert, "tsmLayoutInsert");
            this.tsmLayoutInsert.Click += new System.EventHandler(this.tsmLayoutInsert_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // neuToolStripMenuItem
            // 
            this.neuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmLayoutNew,
            this.tsLayoutGroupNew,
            this.toolStripSeparator12,
            this.tsmLayoutNewGroup});
            this.neuToolStripMenuItem.Name = "neuToolStripMenuItem";
            resources.ApplyResources(this.neuToolStripMenuItem, "neuToolStripMenuItem");
            // 
            // tsmLayoutNew
            // 
            this.tsmLayoutNew.Name = "tsmLayoutNew";
            resources.ApplyResources(this.tsmLayoutNew, "tsmLayoutNew");
            this.tsmLayoutNew.Click += new System.EventHandler(this.tsmLayoutNew_Click);
            // 
            // tsLayoutGroupNew
            // 
            this.tsLayoutGroupNew.Name = "tsLayoutGroupNew";
            resources.ApplyResources(this.tsLayoutGroupNew, "tsLayoutGroupNew");
            this.tsLayoutGroupNew.Click += new System.EventHandler(this.tsLayoutGroupNew_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // tsmLayoutNewGroup
            // 
            this.tsmLayoutNewGroup.Name = "tsmLayoutNewGroup";
            resources.ApplyResources(this.tsmLayoutNewGroup, "tsmLayoutNewGroup");
            this.tsmLayoutNewGroup.Click += new System.EventHandler(this.tsmLayoutNewGroup_Click);
            // 
            // tsmLayoutEdit
            // 
            this.tsmLayoutEdit.Name = "tsmLayoutEdit";
            resources.ApplyResources(this.tsmLayoutEdit, "tsmLayoutEdit");
            this.tsmLayoutEdit.Click += new System.EventHandler(this.tsmLayoutEdit_Click);
            // 
            // tsmLayoutPlay
            // 
            this.tsmLayoutPlay.Name = "tsmLayoutPlay";
            resources.ApplyResources(this.tsmLayoutPlay, "tsmLayoutPlay");
            this.tsmLayoutPlay.Click += new System.EventHandler(this.tsmLayoutPlay_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsmLayoutMove
            // 
            this.tsmLayoutMove.Name = "tsmLayoutMove";
            resources.ApplyResources(this.tsmLayoutMove, "tsmLayoutMove");
            this.tsmLayoutMove.Click += new System.EventHandler(this.tsmLayoutMove_Click);
            // 
            // tsmLayoutCopy
            // 
            this.tsmLayoutCopy.Name = "tsmLayoutCopy";
            resources.ApplyResources(this.tsmLayoutCopy, "tsmLayoutCopy");
            this.tsmLayoutCopy.Click += new System.EventHandler(this.tsmLayoutCopy_Click);
            // 
            // tsmLayoutEinfuegen
            // 
            this.tsmLayoutEinfuegen.Name = "tsmLayoutEinfuegen";
            resources.ApplyResources(this.tsmLayoutEinfuegen, "tsmLayoutEinfuegen");
            this.tsmLayoutEinfuegen.Click += new System.EventHandler(this.tsmLayoutEinfuegen_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsmLayoutRename
            // 
            this.tsmLayoutRename.Name = "tsmLayoutRename";
            resources.ApplyResources(this.tsmLayoutRename, "tsmLayoutRename");
            this.tsmLayoutRename.Click += new System.EventHandler(this.tsmLayoutRename_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // imageListLayout
            // 
            this.imageListLayout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLayout.ImageStream")));
            this.imageListLayout.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListLayout.Images.SetKeyName(0, "XPfolder_closed.bmp");
            this.imageListLayout.Images.SetKeyName(1, "ColorHS.png");
            this.imageListLayout.Images.SetKeyName(2, "ViewThumbnailsHS.png");
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonLayoutFolderUp});
            this.toolStrip1.Name = "toolStrip1";
            this.helpProvider1.SetShowHelp(this.toolStrip1, ((bool)(resources.GetObject("toolStrip1.ShowHelp"))));
            // 
            // toolStripButtonLayoutFolderUp
            // 
            this.toolStripButtonLayoutFolderUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonLayoutFolderUp, "toolStripButtonLayoutFolderUp");
            this.toolStripButtonLayoutFolderUp.Name = "toolStripButtonLayoutFolderUp";
            this.toolStripButtonLayoutFolderUp.Click += new System.EventHandler(this.toolStripButtonLayoutFolderUp_Click);
            // 
            // kryptonPanelLayoutView
            // 
            this.kryptonPanelLayoutView.Controls.Add(this.layoutView);
            resources.ApplyResources(this.kryptonPanelLayoutView, "kryptonPanelLayoutView");
            this.kryptonPanelLayoutView.Name = "kryptonPanelLayoutView";
            this.helpProvider1.SetShowHelp(this.kryptonPanelLayoutView, ((bool)(resources.GetObject("kryptonPanelLayoutView.ShowHelp"))));
            this.kryptonPanelLayoutView.Resize += new System.EventHandler(this.kryptonPanelLayoutView_Resize);
            // 
            // layoutView
            // 
            this.layoutView.BackColor = System.Drawing.Color.Black;
            this.layoutView.Faktor = 1;
            this.layoutView.Horizontal = 0;
            this.layoutView.Layoutfile = null;
            resources.ApplyResources(this.layoutView, "layoutView");
            this.layoutView.Name = "layoutView";
            this.layoutView.Rootpfad = null;
            this.helpProvider1.SetShowHelp(this.layoutView, ((bool)(resources.GetObject("layoutView.ShowHelp"))));
            this.layoutView.Vertikal = 0;
            // 
            // kHeaderGroupCalendar
            // 
            resources.ApplyResources(this.kHeaderGroupCalendar, "kHeaderGroupCalendar");
            this.kHeaderGroupCalendar.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockActive;
            this.kHeaderGroupCalendar.HeaderVisibleSecondary = false;
            this.kHeaderGroupCalendar.Name = "kHeaderGroupCalendar";
            // 
            // kHeaderGroupCalendar.Panel
            // 
            this.kHeaderGroupCalendar.Panel.Controls.Add(this.dayView1);
            InitializePalettes();
            InitializeRibbon();
            InitializeMenus();
        }
        #endregion
    }
}
