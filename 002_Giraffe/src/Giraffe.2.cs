/*
 * Builds the main window's menus, toolbar, tabbed monitor views, context menus and timers, and
 * wires their events to handlers.
 */
namespace Giraffe
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Threading;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Diagnostics;
	using Crownwood.Magic.Controls;
	using DotNetWidgets;

	public partial class Giraffe : Form
	{
		/// <summary>
		/// Toolbar buttons reuse menu items through MenuInvoke; four timers start enabled at 30000
		/// ms, while timer4 is left disabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Giraffe));
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel4 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel3 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel5 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel6 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuFileExport = new System.Windows.Forms.MenuItem();
			this.mnuFileExportNode = new System.Windows.Forms.MenuItem();
			this.mnuFileExportProc = new System.Windows.Forms.MenuItem();
			this.mnuFileExportDir = new System.Windows.Forms.MenuItem();
			this.mnuFileExportFile = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.mnuFileExit = new System.Windows.Forms.MenuItem();
			this.mnuView = new System.Windows.Forms.MenuItem();
			this.mnuViewRefresh = new System.Windows.Forms.MenuItem();
			this.mnuViewRefreshNodes = new System.Windows.Forms.MenuItem();
			this.mnuViewRefreshProcs = new System.Windows.Forms.MenuItem();
			this.mnuViewRefreshDirs = new System.Windows.Forms.MenuItem();
			this.mnuViewRefreshFiles = new System.Windows.Forms.MenuItem();
			this.mnuViewRefreshWebs = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.mnuViewToolbar = new System.Windows.Forms.MenuItem();
			this.mnuViewToolbarLarge = new System.Windows.Forms.MenuItem();
			this.mnuViewToolbarSmall = new System.Windows.Forms.MenuItem();
			this.mnuNodes = new System.Windows.Forms.MenuItem();
			this.mnuNodesAdd = new System.Windows.Forms.MenuItem();
			this.mnuNodesAddIpRange = new System.Windows.Forms.MenuItem();
			this.mnuNodesClone = new System.Windows.Forms.MenuItem();
			this.mnuNodesRemove = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mnuNodeManager = new System.Windows.Forms.MenuItem();
			this.mnuProcesses = new System.Windows.Forms.MenuItem();
			this.mnuProcessesAdd = new System.Windows.Forms.MenuItem();
			this.mnuProcessesClone = new System.Windows.Forms.MenuItem();
			this.mnuProcessesRemove = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.mnuProcessesManager = new System.Windows.Forms.MenuItem();
			this.mnuDirectories = new System.Windows.Forms.MenuItem();
			this.mnuDirectoriesAdd = new System.Windows.Forms.MenuItem();
			this.mnuDirectoriesClone = new System.Windows.Forms.MenuItem();
			this.mnuDirectoriesRemove = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.mnuDirectoriesManager = new System.Windows.Forms.MenuItem();
			this.mnuFiles = new System.Windows.Forms.MenuItem();
			this.mnuFilesAdd = new System.Windows.Forms.MenuItem();
			this.mnuFilesClone = new System.Windows.Forms.MenuItem();
			this.mnuFilesRemove = new System.Windows.Forms.MenuItem();
			this.menuItem27 = new System.Windows.Forms.MenuItem();
			this.mnuFilesManager = new System.Windows.Forms.MenuItem();
			this.mnuWebs = new System.Windows.Forms.MenuItem();
			this.mnuWebsAdd = new System.Windows.Forms.MenuItem();
			this.mnuWebsClone = new System.Windows.Forms.MenuItem();
			this.mnuWebsRemove = new System.Windows.Forms.MenuItem();
			this.menuItem29 = new System.Windows.Forms.MenuItem();
			this.mnuWebsManager = new System.Windows.Forms.MenuItem();
			this.mnuSettings = new System.Windows.Forms.MenuItem();
			this.mnuSettingsGeneral = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.mnuToolsNSLookup = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.mnuToolsRemTaskView = new System.Windows.Forms.MenuItem();
			this.mnuToolsRun = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.mnuToolsExplore = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.mnuToolsSendmail = new System.Windows.Forms.MenuItem();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.mnuHelpContents = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.mnuHelpWeb = new System.Windows.Forms.MenuItem();
			this.mnuHelpMail = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.mnuHelpAbout = new System.Windows.Forms.MenuItem();
			this.mainToolbar = new DotNetWidgets.DotNetToolbar();
			this.toolbarUpdate = new DotNetWidgets.DotNetToolbarButtonItem();
			this.toolbarAddNode = new DotNetWidgets.DotNetToolbarButtonItem();
			this.toolbarRemoveNode = new DotNetWidgets.DotNetToolbarButtonItem();
			this.toolbarAddProcess = new DotNetWidgets.DotNetToolbarButtonItem();
			this.toolbarRemoveProcess = new DotNetWidgets.DotNetToolbarButtonItem();
			this.toolbarAddDirectory = new DotNetWidgets.DotNetToolbarButtonItem();
			this.toolbarRemoveDirectory = new DotNetWidgets.DotNetToolbarButtonItem();
			this.toolbarAddFile = new DotNetWidgets.DotNetToolbarButtonItem();
			this.toolbarRemoveFiles = new DotNetWidgets.DotNetToolbarButtonItem();
			this.toolbarAddWeb = new DotNetWidgets.DotNetToolbarButtonItem();
			this.toolbarRemWeb = new DotNetWidgets.DotNetToolbarButtonItem();
			this.toolbarVisitHomepage = new DotNetWidgets.DotNetToolbarButtonItem();
			this.toolbarSendMail = new DotNetWidgets.DotNetToolbarButtonItem();
			this.toolbarHelp = new DotNetWidgets.DotNetToolbarButtonItem();
			this.largeIcons = new System.Windows.Forms.ImageList(this.components);
			this.smallIcons = new System.Windows.Forms.ImageList(this.components);
			this.dotNetMenuProvider1 = new DotNetWidgets.DotNetMenuProvider();
			this.contextmenuRefreshNode = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.contextmenuAddNode = new System.Windows.Forms.MenuItem();
			this.contextmenuRemoveNode = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.contextClearLog = new System.Windows.Forms.MenuItem();
			this.dirContextmenuRefresh = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.dirContextmenuAdd = new System.Windows.Forms.MenuItem();
			this.dirContextmenuRemove = new System.Windows.Forms.MenuItem();
			this.contextmenuPing = new System.Windows.Forms.MenuItem();
			this.contextmenuCloneNode = new System.Windows.Forms.MenuItem();
			this.dirContextmenuExplore = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.dirContextmenuManage = new System.Windows.Forms.MenuItem();
			this.dirContextmenuClone = new System.Windows.Forms.MenuItem();
			this.dirContextmenuExport = new System.Windows.Forms.MenuItem();
			this.alarmContextExport = new System.Windows.Forms.MenuItem();
			this.nodeContextExport = new System.Windows.Forms.MenuItem();
			this.alarmcontextClear = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.procContextRefresh = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.procContextAdd = new System.Windows.Forms.MenuItem();
			this.procContextClone = new System.Windows.Forms.MenuItem();
			this.procContextRemove = new System.Windows.Forms.MenuItem();
			this.menuItem23 = new System.Windows.Forms.MenuItem();
			this.procContextExport = new System.Windows.Forms.MenuItem();
			this.procContextManager = new System.Windows.Forms.MenuItem();
			this.mnuContextProcessLogClear = new System.Windows.Forms.MenuItem();
			this.fileContextRefresh = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.fileContextAdd = new System.Windows.Forms.MenuItem();
			this.fileContextClone = new System.Windows.Forms.MenuItem();
			this.fileContextRemove = new System.Windows.Forms.MenuItem();
			this.menuItem28 = new System.Windows.Forms.MenuItem();
			this.fileContextExport = new System.Windows.Forms.MenuItem();
			this.fileContextManager = new System.Windows.Forms.MenuItem();
			this.alarmContextView = new System.Windows.Forms.MenuItem();
			this.menuItem24 = new System.Windows.Forms.MenuItem();
			this.alarmContextClearInactive = new System.Windows.Forms.MenuItem();
			this.alarmcontextDeactivate = new System.Windows.Forms.MenuItem();
			this.contextmenuAddIpRange = new System.Windows.Forms.MenuItem();
			this.contextmenuUpdateWeb = new System.Windows.Forms.MenuItem();
			this.contextmenuAddWeb = new System.Windows.Forms.MenuItem();
			this.contextmenuCloneWeb = new System.Windows.Forms.MenuItem();
			this.contextmenuRemoveWeb = new System.Windows.Forms.MenuItem();
			this.menuItem31 = new System.Windows.Forms.MenuItem();
			this.contextmenuView = new System.Windows.Forms.MenuItem();
			this.contextmenuWebExport = new System.Windows.Forms.MenuItem();
			this.contextmenuWebManager = new System.Windows.Forms.MenuItem();
			this.menuItem26 = new System.Windows.Forms.MenuItem();
			this.tabControl1 = new Crownwood.Magic.Controls.TabControl();
			this.tabPage1 = new Crownwood.Magic.Controls.TabPage();
			this.nodeAlertTextBox = new System.Windows.Forms.RichTextBox();
			this.nodeLogContextMenu = new System.Windows.Forms.ContextMenu();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.nodePanel = new System.Windows.Forms.Panel();
			this.nodeTree = new System.Windows.Forms.TreeView();
			this.nodeContextMenu = new System.Windows.Forms.ContextMenu();
			this.tabPage4 = new Crownwood.Magic.Controls.TabPage();
			this.processAlertTextBox = new System.Windows.Forms.RichTextBox();
			this.processLogContextMenu = new System.Windows.Forms.ContextMenu();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.processTree = new System.Windows.Forms.TreeView();
			this.procContextMenu = new System.Windows.Forms.ContextMenu();
			this.tabPage2 = new Crownwood.Magic.Controls.TabPage();
			this.dirList = new System.Windows.Forms.ListView();
			this.dirHeader = new System.Windows.Forms.ColumnHeader();
			this.filesHeader = new System.Windows.Forms.ColumnHeader();
			this.fileThresholdHeader = new System.Windows.Forms.ColumnHeader();
			this.sizeHeader = new System.Windows.Forms.ColumnHeader();
			this.sizeThresholdHeader = new System.Windows.Forms.ColumnHeader();
			this.dirListContextMenu = new System.Windows.Forms.ContextMenu();
			this.tabPage5 = new Crownwood.Magic.Controls.TabPage();
			this.fileList = new System.Windows.Forms.ListView();
			this.FileColHead = new System.Windows.Forms.ColumnHeader();
			this.PresentColHead = new System.Windows.Forms.ColumnHeader();
			this.Thres1ColHead = new System.Windows.Forms.ColumnHeader();
			this.SizeColHead = new System.Windows.Forms.ColumnHeader();
			this.ThresHighColHead = new System.Windows.Forms.ColumnHeader();
			this.fileListContextMenu = new System.Windows.Forms.ContextMenu();
			this.tabPage6 = new Crownwood.Magic.Controls.TabPage();
			this.webList = new System.Windows.Forms.ListView();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.webContextMenu = new System.Windows.Forms.ContextMenu();
			this.tabPage3 = new Crownwood.Magic.Controls.TabPage();
			this.alarmList = new System.Windows.Forms.ListView();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.alarmContextMenu = new System.Windows.Forms.ContextMenu();
			this.alarmIcons = new System.Windows.Forms.ImageList(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.timer3 = new System.Windows.Forms.Timer(this.components);
			this.timer4 = new System.Windows.Forms.Timer(this.components);
			this.timer5 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.tabPage1.SuspendLayout();
			this.nodePanel.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 361);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						   this.statusBarPanel1,
																						   this.statusBarPanel4,
																						   this.statusBarPanel3,
																						   this.statusBarPanel5,
																						   this.statusBarPanel6,
																						   this.statusBarPanel2});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(592, 16);
			this.statusBar1.SizingGrip = false;
			this.statusBar1.TabIndex = 0;
			this.statusBar1.Text = "statusBar1";
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			this.statusBarPanel1.Width = 130;
			// 
			// statusBarPanel4
			// 
			this.statusBarPanel4.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			this.statusBarPanel4.Width = 130;
			// 
			// statusBarPanel3
			// 
			this.statusBarPanel3.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			this.statusBarPanel3.Width = 130;
			// 
			// statusBarPanel5
			// 
			this.statusBarPanel5.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			this.statusBarPanel5.Width = 130;
			// 
			// statusBarPanel6
			// 
			this.statusBarPanel6.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel6.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			this.statusBarPanel6.Width = 10;
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.statusBarPanel2.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			this.statusBarPanel2.MinWidth = 80;
			this.statusBarPanel2.Text = "date";
			this.statusBarPanel2.Width = 80;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				  this.mnuFile,
																				  this.mnuView,
																				  this.mnuNodes,
																				  this.mnuProcesses,
																				  this.mnuDirectories,
																				  this.mnuFiles,
																				  this.mnuWebs,
																				  this.mnuSettings,
																				  this.menuItem1,
																				  this.mnuHelp});
			// 
			// mnuFile
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuFile, true);
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuFileExport,
																					this.menuItem17,
																					this.mnuFileExit});
			this.mnuFile.Text = "&File";
			// 
			// mnuFileExport
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuFileExport, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuFileExport, 32);
			this.mnuFileExport.Index = 0;
			this.mnuFileExport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.mnuFileExportNode,
																						  this.mnuFileExportProc,
																						  this.mnuFileExportDir,
																						  this.mnuFileExportFile,
																						  this.menuItem21,
																						  this.menuItem5});
			this.mnuFileExport.Text = "&Export";
			// 
			// mnuFileExportNode
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuFileExportNode, true);
			this.mnuFileExportNode.Index = 0;
			this.mnuFileExportNode.Text = "&Node status...";
			this.mnuFileExportNode.Click += new System.EventHandler(this.nodeContextExport_Click);
			// 
			// mnuFileExportProc
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuFileExportProc, true);
			this.mnuFileExportProc.Index = 1;
			this.mnuFileExportProc.Text = "&Process status...";
			this.mnuFileExportProc.Click += new System.EventHandler(this.procContextExport_Click);
			// 
			// mnuFileExportDir
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuFileExportDir, true);
			this.mnuFileExportDir.Index = 2;
			this.mnuFileExportDir.Text = "&Directory status...";
			this.mnuFileExportDir.Click += new System.EventHandler(this.dirContextmenuExport_Click);
			// 
			// mnuFileExportFile
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuFileExportFile, true);
			this.mnuFileExportFile.Index = 3;
			this.mnuFileExportFile.Text = "&File status...";
			this.mnuFileExportFile.Click += new System.EventHandler(this.fileContextExport_Click);
			// 
			// menuItem21
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem21, true);
			this.menuItem21.Index = 4;
			this.menuItem21.Text = "Web status...";
			this.menuItem21.Click += new System.EventHandler(this.contextmenuWebExport_Click);
			// 
			// menuItem5
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem5, true);
			this.menuItem5.Index = 5;
			this.menuItem5.Text = "&Alarm status...";
			this.menuItem5.Click += new System.EventHandler(this.alarmContextExport_Click);
			// 
			// menuItem17
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem17, true);
			this.menuItem17.Index = 1;
			this.menuItem17.Text = "-";
			// 
			// mnuFileExit
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuFileExit, true);
			this.mnuFileExit.Index = 2;
			this.mnuFileExit.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
			this.mnuFileExit.Text = "E&xit";
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// mnuView
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuView, true);
			this.mnuView.Index = 1;
			this.mnuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuViewRefresh,
																					this.mnuViewRefreshNodes,
																					this.mnuViewRefreshProcs,
																					this.mnuViewRefreshDirs,
																					this.mnuViewRefreshFiles,
																					this.mnuViewRefreshWebs,
																					this.menuItem13,
																					this.mnuViewToolbar});
			this.mnuView.Text = "&View";
			// 
			// mnuViewRefresh
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuViewRefresh, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuViewRefresh, 7);
			this.mnuViewRefresh.Index = 0;
			this.mnuViewRefresh.Shortcut = System.Windows.Forms.Shortcut.F9;
			this.mnuViewRefresh.Text = "&Refresh";
			this.mnuViewRefresh.Click += new System.EventHandler(this.mnuViewRefresh_Click);
			// 
			// mnuViewRefreshNodes
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuViewRefreshNodes, true);
			this.mnuViewRefreshNodes.Index = 1;
			this.mnuViewRefreshNodes.Text = "Refresh all &nodes";
			this.mnuViewRefreshNodes.Click += new System.EventHandler(this.mnuViewRefreshNodes_Click);
			// 
			// mnuViewRefreshProcs
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuViewRefreshProcs, true);
			this.mnuViewRefreshProcs.Index = 2;
			this.mnuViewRefreshProcs.Text = "Refresh all &processes";
			this.mnuViewRefreshProcs.Click += new System.EventHandler(this.mnuViewRefreshProcs_Click);
			// 
			// mnuViewRefreshDirs
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuViewRefreshDirs, true);
			this.mnuViewRefreshDirs.Index = 3;
			this.mnuViewRefreshDirs.Text = "Refresh all &directories";
			this.mnuViewRefreshDirs.Click += new System.EventHandler(this.mnuViewRefreshDirs_Click);
			// 
			// mnuViewRefreshFiles
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuViewRefreshFiles, true);
			this.mnuViewRefreshFiles.Index = 4;
			this.mnuViewRefreshFiles.Text = "Refresh all &files";
			this.mnuViewRefreshFiles.Click += new System.EventHandler(this.mnuViewRefreshFiles_Click);
			// 
			// mnuViewRefreshWebs
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuViewRefreshWebs, true);
			this.mnuViewRefreshWebs.Index = 5;
			this.mnuViewRefreshWebs.Text = "Refresh all &webs";
			this.mnuViewRefreshWebs.Click += new System.EventHandler(this.mnuViewRefreshWebs_Click);
			// 
			// menuItem13
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem13, true);
			this.menuItem13.Index = 6;
			this.menuItem13.Text = "-";
			// 
			// mnuViewToolbar
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuViewToolbar, true);
			this.mnuViewToolbar.Index = 7;
			this.mnuViewToolbar.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.mnuViewToolbarLarge,
																						   this.mnuViewToolbarSmall});
			this.mnuViewToolbar.Text = "&Toolbar";
			// 
			// mnuViewToolbarLarge
			// 
			this.mnuViewToolbarLarge.Checked = true;
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuViewToolbarLarge, true);
			this.mnuViewToolbarLarge.Index = 0;
			this.mnuViewToolbarLarge.Text = "&Large buttons";
			this.mnuViewToolbarLarge.Click += new System.EventHandler(this.mnuViewToolbarLarge_Click);
			// 
			// mnuViewToolbarSmall
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuViewToolbarSmall, true);
			this.mnuViewToolbarSmall.Index = 1;
			this.mnuViewToolbarSmall.Text = "&Small buttons";
			this.mnuViewToolbarSmall.Click += new System.EventHandler(this.mnuViewToolbarSmall_Click);
			// 
			// mnuNodes
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuNodes, true);
			this.mnuNodes.Index = 2;
			this.mnuNodes.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuNodesAdd,
																					 this.mnuNodesAddIpRange,
																					 this.mnuNodesClone,
																					 this.mnuNodesRemove,
																					 this.menuItem4,
																					 this.mnuNodeManager});
			this.mnuNodes.Text = "&Nodes";
			this.mnuNodes.Popup += new System.EventHandler(this.mnuNodes_Popup);
			// 
			// mnuNodesAdd
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuNodesAdd, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuNodesAdd, 2);
			this.mnuNodesAdd.Index = 0;
			this.mnuNodesAdd.Text = "&Add node...";
			this.mnuNodesAdd.Click += new System.EventHandler(this.mnuNodesAdd_Click);
			// 
			// mnuNodesAddIpRange
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuNodesAddIpRange, true);
			this.mnuNodesAddIpRange.Index = 1;
			this.mnuNodesAddIpRange.Text = "Add IP range...";
			this.mnuNodesAddIpRange.Click += new System.EventHandler(this.mnuNodesAddIpRange_Click);
			// 
			// mnuNodesClone
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuNodesClone, true);
			this.mnuNodesClone.Index = 2;
			this.mnuNodesClone.Text = "&Clone node";
			this.mnuNodesClone.Click += new System.EventHandler(this.contextmenuCloneNode_Click);
			// 
			// mnuNodesRemove
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuNodesRemove, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuNodesRemove, 3);
			this.mnuNodesRemove.Index = 3;
			this.mnuNodesRemove.Text = "&Remove nodes...";
			this.mnuNodesRemove.Click += new System.EventHandler(this.mnuNodesRemove_Click);
			// 
			// menuItem4
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem4, true);
			this.menuItem4.Index = 4;
			this.menuItem4.Text = "-";
			// 
			// mnuNodeManager
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuNodeManager, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuNodeManager, 8);
			this.mnuNodeManager.Index = 5;
			this.mnuNodeManager.Text = "&Node manager...";
			this.mnuNodeManager.Click += new System.EventHandler(this.mnuNodeManager_Click);
			// 
			// mnuProcesses
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuProcesses, true);
			this.mnuProcesses.Index = 3;
			this.mnuProcesses.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.mnuProcessesAdd,
																						 this.mnuProcessesClone,
																						 this.mnuProcessesRemove,
																						 this.menuItem18,
																						 this.mnuProcessesManager});
			this.mnuProcesses.Text = "&Processes";
			this.mnuProcesses.Popup += new System.EventHandler(this.mnuProcesses_Popup);
			// 
			// mnuProcessesAdd
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuProcessesAdd, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuProcessesAdd, 23);
			this.mnuProcessesAdd.Index = 0;
			this.mnuProcessesAdd.Text = "&Add process...";
			this.mnuProcessesAdd.Click += new System.EventHandler(this.mnuProcessesAdd_Click);
			// 
			// mnuProcessesClone
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuProcessesClone, true);
			this.mnuProcessesClone.Index = 1;
			this.mnuProcessesClone.Text = "&Clone process";
			this.mnuProcessesClone.Click += new System.EventHandler(this.mnuProcessesClone_Click);
			// 
			// mnuProcessesRemove
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuProcessesRemove, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuProcessesRemove, 24);
			this.mnuProcessesRemove.Index = 2;
			this.mnuProcessesRemove.Text = "&Remove processes...";
			this.mnuProcessesRemove.Click += new System.EventHandler(this.mnuProcessesRemove_Click);
			// 
			// menuItem18
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem18, true);
			this.menuItem18.Index = 3;
			this.menuItem18.Text = "-";
			// 
			// mnuProcessesManager
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuProcessesManager, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuProcessesManager, 25);
			this.mnuProcessesManager.Index = 4;
			this.mnuProcessesManager.Text = "&Process manager...";
			this.mnuProcessesManager.Click += new System.EventHandler(this.mnuProcessesManager_Click);
			// 
			// mnuDirectories
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuDirectories, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuDirectories, 0);
			this.mnuDirectories.Index = 4;
			this.mnuDirectories.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.mnuDirectoriesAdd,
																						   this.mnuDirectoriesClone,
																						   this.mnuDirectoriesRemove,
																						   this.menuItem9,
																						   this.mnuDirectoriesManager});
			this.mnuDirectories.Text = "&Directories";
			this.mnuDirectories.Popup += new System.EventHandler(this.mnuDirectories_Popup);
			// 
			// mnuDirectoriesAdd
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuDirectoriesAdd, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuDirectoriesAdd, 0);
			this.mnuDirectoriesAdd.Index = 0;
			this.mnuDirectoriesAdd.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
			this.mnuDirectoriesAdd.Text = "&Add directory...";
			this.mnuDirectoriesAdd.Click += new System.EventHandler(this.mnuDirectoriesAdd_Click);
			// 
			// mnuDirectoriesClone
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuDirectoriesClone, true);
			this.mnuDirectoriesClone.Index = 1;
			this.mnuDirectoriesClone.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.mnuDirectoriesClone.Text = "&Clone directory";
			this.mnuDirectoriesClone.Click += new System.EventHandler(this.dirContextmenuClone_Click);
			// 
			// mnuDirectoriesRemove
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuDirectoriesRemove, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuDirectoriesRemove, 1);
			this.mnuDirectoriesRemove.Index = 2;
			this.mnuDirectoriesRemove.Text = "&Remove directories...";
			this.mnuDirectoriesRemove.Click += new System.EventHandler(this.mnuDirectoriesRemove_Click);
			// 
			// menuItem9
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem9, true);
			this.menuItem9.Index = 3;
			this.menuItem9.Text = "-";
			// 
			// mnuDirectoriesManager
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuDirectoriesManager, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuDirectoriesManager, 19);
			this.mnuDirectoriesManager.Index = 4;
			this.mnuDirectoriesManager.Shortcut = System.Windows.Forms.Shortcut.CtrlM;
			this.mnuDirectoriesManager.Text = "&Directory manager...";
			this.mnuDirectoriesManager.Click += new System.EventHandler(this.mnuDirectoriesManager_Click);
			// 
			// mnuFiles
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuFiles, true);
			this.mnuFiles.Index = 5;
			this.mnuFiles.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuFilesAdd,
																					  this.mnuFilesClone,
																					  this.mnuFilesRemove,
																					  this.menuItem27,
																					  this.mnuFilesManager});
			this.mnuFiles.Text = "Files";
			this.mnuFiles.Popup += new System.EventHandler(this.mnuFiles_Popup);
			// 
			// mnuFilesAdd
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuFilesAdd, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuFilesAdd, 26);
			this.mnuFilesAdd.Index = 0;
			this.mnuFilesAdd.Text = "Add file...";
			this.mnuFilesAdd.Click += new System.EventHandler(this.mnuFilesAdd_Click);
			// 
			// mnuFilesClone
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuFilesClone, true);
			this.mnuFilesClone.Index = 1;
			this.mnuFilesClone.Text = "Clone file";
			this.mnuFilesClone.Click += new System.EventHandler(this.fileContextClone_Click);
			// 
			// mnuFilesRemove
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuFilesRemove, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuFilesRemove, 27);
			this.mnuFilesRemove.Index = 2;
			this.mnuFilesRemove.Text = "Remove files...";
			this.mnuFilesRemove.Click += new System.EventHandler(this.mnuFilesRemove_Click);
			// 
			// menuItem27
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem27, true);
			this.menuItem27.Index = 3;
			this.menuItem27.Text = "-";
			// 
			// mnuFilesManager
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuFilesManager, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuFilesManager, 28);
			this.mnuFilesManager.Index = 4;
			this.mnuFilesManager.Text = "File manager...";
			this.mnuFilesManager.Click += new System.EventHandler(this.mnuFilesManager_Click);
			// 
			// mnuWebs
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuWebs, true);
			this.mnuWebs.Index = 6;
			this.mnuWebs.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuWebsAdd,
																					this.mnuWebsClone,
																					this.mnuWebsRemove,
																					this.menuItem29,
																					this.mnuWebsManager});
			this.mnuWebs.Text = "Webs";
			this.mnuWebs.Popup += new System.EventHandler(this.mnuWebs_Popup);
			// 
			// mnuWebsAdd
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuWebsAdd, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuWebsAdd, 33);
			this.mnuWebsAdd.Index = 0;
			this.mnuWebsAdd.Text = "Add web...";
			this.mnuWebsAdd.Click += new System.EventHandler(this.mnuWebsAdd_Click);
			// 
			// mnuWebsClone
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuWebsClone, true);
			this.mnuWebsClone.Index = 1;
			this.mnuWebsClone.Text = "Clone web";
			this.mnuWebsClone.Click += new System.EventHandler(this.contextmenuCloneWeb_Click);
			// 
			// mnuWebsRemove
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuWebsRemove, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuWebsRemove, 34);
			this.mnuWebsRemove.Index = 2;
			this.mnuWebsRemove.Text = "Remove webs...";
			this.mnuWebsRemove.Click += new System.EventHandler(this.mnuWebsRemove_Click);
			// 
			// menuItem29
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem29, true);
			this.menuItem29.Index = 3;
			this.menuItem29.Text = "-";
			// 
			// mnuWebsManager
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuWebsManager, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuWebsManager, 35);
			this.mnuWebsManager.Index = 4;
			this.mnuWebsManager.Text = "Web manager...";
			this.mnuWebsManager.Click += new System.EventHandler(this.mnuWebsManager_Click);
			// 
			// mnuSettings
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuSettings, true);
			this.mnuSettings.Index = 7;
			this.mnuSettings.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.mnuSettingsGeneral});
			this.mnuSettings.Text = "&Settings";
			// 
			// mnuSettingsGeneral
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuSettingsGeneral, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuSettingsGeneral, 21);
			this.mnuSettingsGeneral.Index = 0;
			this.mnuSettingsGeneral.Text = "&General settings...";
			this.mnuSettingsGeneral.Click += new System.EventHandler(this.mnuSettingsGeneral_Click);
			// 
			// menuItem1
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem1, true);
			this.menuItem1.Index = 8;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem3,
																					  this.mnuToolsNSLookup,
																					  this.menuItem11,
																					  this.mnuToolsRemTaskView,
																					  this.mnuToolsRun,
																					  this.menuItem15,
																					  this.mnuToolsExplore,
																					  this.menuItem20,
																					  this.mnuToolsSendmail});
			this.menuItem1.Text = "&Tools";
			// 
			// menuItem3
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem3, true);
			this.dotNetMenuProvider1.SetImageIndex(this.menuItem3, 16);
			this.menuItem3.Index = 0;
			this.menuItem3.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.menuItem3.Text = "&Ping...";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// mnuToolsNSLookup
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuToolsNSLookup, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuToolsNSLookup, 17);
			this.mnuToolsNSLookup.Index = 1;
			this.mnuToolsNSLookup.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.mnuToolsNSLookup.Text = "&NS Lookup...";
			this.mnuToolsNSLookup.Click += new System.EventHandler(this.mnuToolsNSLookup_Click);
			// 
			// menuItem11
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem11, true);
			this.menuItem11.Index = 2;
			this.menuItem11.Text = "-";
			// 
			// mnuToolsRemTaskView
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuToolsRemTaskView, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuToolsRemTaskView, 22);
			this.mnuToolsRemTaskView.Index = 3;
			this.mnuToolsRemTaskView.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			this.mnuToolsRemTaskView.Text = "&Remote Process Viewer...";
			this.mnuToolsRemTaskView.Click += new System.EventHandler(this.mnuToolsRemTaskView_Click);
			// 
			// mnuToolsRun
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuToolsRun, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuToolsRun, 29);
			this.mnuToolsRun.Index = 4;
			this.mnuToolsRun.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
			this.mnuToolsRun.Text = "Run...";
			this.mnuToolsRun.Click += new System.EventHandler(this.mnuToolsRun_Click);
			// 
			// menuItem15
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem15, true);
			this.menuItem15.Index = 5;
			this.menuItem15.Text = "-";
			// 
			// mnuToolsExplore
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuToolsExplore, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuToolsExplore, 18);
			this.mnuToolsExplore.Index = 6;
			this.mnuToolsExplore.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
			this.mnuToolsExplore.Text = "&Directory Explorer...";
			this.mnuToolsExplore.Click += new System.EventHandler(this.menuItem5_Click_1);
			// 
			// menuItem20
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem20, true);
			this.menuItem20.Index = 7;
			this.menuItem20.Text = "-";
			// 
			// mnuToolsSendmail
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuToolsSendmail, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuToolsSendmail, 5);
			this.mnuToolsSendmail.Index = 8;
			this.mnuToolsSendmail.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.mnuToolsSendmail.Text = "Sendmail...";
			this.mnuToolsSendmail.Click += new System.EventHandler(this.mnuToolsSendmail_Click);
			// 
			// mnuHelp
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuHelp, true);
			this.mnuHelp.Index = 9;
			this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuHelpContents,
																					this.menuItem7,
																					this.mnuHelpWeb,
																					this.mnuHelpMail,
																					this.menuItem8,
																					this.mnuHelpAbout});
			this.mnuHelp.Text = "&Help";
			// 
			// mnuHelpContents
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuHelpContents, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuHelpContents, 6);
			this.mnuHelpContents.Index = 0;
			this.mnuHelpContents.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.mnuHelpContents.Text = "&Contents...";
			this.mnuHelpContents.Click += new System.EventHandler(this.mnuHelpContents_Click);
			// 
			// menuItem7
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem7, true);
			this.menuItem7.Index = 1;
			this.menuItem7.Text = "-";
			// 
			// mnuHelpWeb
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuHelpWeb, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuHelpWeb, 4);
			this.mnuHelpWeb.Index = 2;
			this.mnuHelpWeb.Text = "Giraffe Homepage";
			this.mnuHelpWeb.Click += new System.EventHandler(this.mnuHelpWeb_Click);
			// 
			// mnuHelpMail
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuHelpMail, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuHelpMail, 5);
			this.mnuHelpMail.Index = 3;
			this.mnuHelpMail.Text = "Support";
			this.mnuHelpMail.Click += new System.EventHandler(this.mnuHelpMail_Click);
			// 
			// menuItem8
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem8, true);
			this.menuItem8.Index = 4;
			this.menuItem8.Text = "-";
			// 
			// mnuHelpAbout
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuHelpAbout, true);
			this.mnuHelpAbout.Index = 5;
			this.mnuHelpAbout.Text = "&About Giraffe";
			this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
			// 
			// mainToolbar
			// 
			this.mainToolbar.Buttons.Add(this.toolbarUpdate);
			this.mainToolbar.Buttons.Add(this.toolbarAddNode);
			this.mainToolbar.Buttons.Add(this.toolbarRemoveNode);
			this.mainToolbar.Buttons.Add(this.toolbarAddProcess);
			this.mainToolbar.Buttons.Add(this.toolbarRemoveProcess);
			this.mainToolbar.Buttons.Add(this.toolbarAddDirectory);
			this.mainToolbar.Buttons.Add(this.toolbarRemoveDirectory);
			this.mainToolbar.Buttons.Add(this.toolbarAddFile);
			this.mainToolbar.Buttons.Add(this.toolbarRemoveFiles);
			this.mainToolbar.Buttons.Add(this.toolbarAddWeb);
			this.mainToolbar.Buttons.Add(this.toolbarRemWeb);
			this.mainToolbar.Buttons.Add(this.toolbarVisitHomepage);
			this.mainToolbar.Buttons.Add(this.toolbarSendMail);
			this.mainToolbar.Buttons.Add(this.toolbarHelp);
			this.mainToolbar.Cursor = System.Windows.Forms.Cursors.Default;
			this.mainToolbar.ImageList = this.largeIcons;
			this.mainToolbar.Location = new System.Drawing.Point(0, 0);
			this.mainToolbar.Name = "mainToolbar";
			this.mainToolbar.Size = new System.Drawing.Size(592, 42);
			this.mainToolbar.TabIndex = 5;
			this.mainToolbar.ButtonClick += new DotNetWidgets.DotNetToolbar.ButtonClickEventHandler(this.mainToolbar_ButtonClick);
			// 
			// toolbarUpdate
			// 
			this.toolbarUpdate.ImageIndex = 7;
			this.toolbarUpdate.MenuInvoke = this.mnuViewRefresh;
			this.toolbarUpdate.ToolTipText = "Refresh everything";
			// 
			// toolbarAddNode
			// 
			this.toolbarAddNode.BeginGroup = true;
			this.toolbarAddNode.ImageIndex = 2;
			this.toolbarAddNode.MenuInvoke = this.mnuNodesAdd;
			this.toolbarAddNode.ToolTipText = "Add node";
			// 
			// toolbarRemoveNode
			// 
			this.toolbarRemoveNode.ImageIndex = 3;
			this.toolbarRemoveNode.MenuInvoke = this.mnuNodesRemove;
			this.toolbarRemoveNode.ToolTipText = "Remove node";
			// 
			// toolbarAddProcess
			// 
			this.toolbarAddProcess.BeginGroup = true;
			this.toolbarAddProcess.ImageIndex = 23;
			this.toolbarAddProcess.MenuInvoke = this.mnuProcessesAdd;
			// 
			// toolbarRemoveProcess
			// 
			this.toolbarRemoveProcess.ImageIndex = 24;
			this.toolbarRemoveProcess.MenuInvoke = this.mnuProcessesRemove;
			// 
			// toolbarAddDirectory
			// 
			this.toolbarAddDirectory.BeginGroup = true;
			this.toolbarAddDirectory.ImageIndex = 0;
			this.toolbarAddDirectory.MenuInvoke = this.mnuDirectoriesAdd;
			this.toolbarAddDirectory.ToolTipText = "Add directory";
			// 
			// toolbarRemoveDirectory
			// 
			this.toolbarRemoveDirectory.ImageIndex = 1;
			this.toolbarRemoveDirectory.MenuInvoke = this.mnuDirectoriesRemove;
			this.toolbarRemoveDirectory.ToolTipText = "Remove directory";
			// 
			// toolbarAddFile
			// 
			this.toolbarAddFile.BeginGroup = true;
			this.toolbarAddFile.ImageIndex = 26;
			this.toolbarAddFile.MenuInvoke = this.mnuFilesAdd;
			// 
			// toolbarRemoveFiles
			// 
			this.toolbarRemoveFiles.ImageIndex = 27;
			this.toolbarRemoveFiles.MenuInvoke = this.mnuFilesRemove;
			// 
			// toolbarAddWeb
			// 
			this.toolbarAddWeb.BeginGroup = true;
			this.toolbarAddWeb.ImageIndex = 33;
			this.toolbarAddWeb.MenuInvoke = this.mnuWebsAdd;
			// 
			// toolbarRemWeb
			// 
			this.toolbarRemWeb.ImageIndex = 34;
			this.toolbarRemWeb.MenuInvoke = this.mnuWebsRemove;
			// 
			// toolbarVisitHomepage
			// 
			this.toolbarVisitHomepage.BeginGroup = true;
			this.toolbarVisitHomepage.ImageIndex = 4;
			this.toolbarVisitHomepage.MenuInvoke = this.mnuHelpWeb;
			this.toolbarVisitHomepage.ToolTipText = "Giraffe Homepage";
			// 
			// toolbarSendMail
			// 
			this.toolbarSendMail.ImageIndex = 5;
			this.toolbarSendMail.MenuInvoke = this.mnuHelpMail;
			this.toolbarSendMail.ToolTipText = "Support";
			// 
			// toolbarHelp
			// 
			this.toolbarHelp.BeginGroup = true;
			this.toolbarHelp.ImageIndex = 6;
			this.toolbarHelp.MenuInvoke = this.mnuHelpContents;
			this.toolbarHelp.ToolTipText = "Help me";
			// 
			// largeIcons
			// 
			this.largeIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.largeIcons.ImageSize = new System.Drawing.Size(32, 32);
			this.largeIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("largeIcons.ImageStream")));
			this.largeIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// smallIcons
			// 
			this.smallIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.smallIcons.ImageSize = new System.Drawing.Size(16, 16);
			this.smallIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("smallIcons.ImageStream")));
			this.smallIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// dotNetMenuProvider1
			// 
			this.dotNetMenuProvider1.ImageList = this.smallIcons;
			this.dotNetMenuProvider1.OwnerForm = this;
			// 
			// contextmenuRefreshNode
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.contextmenuRefreshNode, true);
			this.dotNetMenuProvider1.SetImageIndex(this.contextmenuRefreshNode, 7);
			this.contextmenuRefreshNode.Index = 0;
			this.contextmenuRefreshNode.Text = "Refresh node status";
			this.contextmenuRefreshNode.Click += new System.EventHandler(this.contextmenuRefreshNode_Click);
			// 
			// menuItem2
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem2, true);
			this.menuItem2.Index = 2;
			this.menuItem2.Text = "-";
			// 
			// contextmenuAddNode
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.contextmenuAddNode, true);
			this.dotNetMenuProvider1.SetImageIndex(this.contextmenuAddNode, 2);
			this.contextmenuAddNode.Index = 3;
			this.contextmenuAddNode.Text = "Add node...";
			this.contextmenuAddNode.Click += new System.EventHandler(this.mnuNodesAdd_Click);
			// 
			// contextmenuRemoveNode
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.contextmenuRemoveNode, true);
			this.dotNetMenuProvider1.SetImageIndex(this.contextmenuRemoveNode, 3);
			this.contextmenuRemoveNode.Index = 6;
			this.contextmenuRemoveNode.Text = "Remove node...";
			this.contextmenuRemoveNode.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem6
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem6, true);
			this.menuItem6.Index = 7;
			this.menuItem6.Text = "-";
			// 
			// menuItem10
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem10, true);
			this.dotNetMenuProvider1.SetImageIndex(this.menuItem10, 8);
			this.menuItem10.Index = 9;
			this.menuItem10.Text = "Node manager...";
			this.menuItem10.Click += new System.EventHandler(this.mnuNodeManager_Click);
			// 
			// contextClearLog
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.contextClearLog, true);
			this.dotNetMenuProvider1.SetImageIndex(this.contextClearLog, 31);
			this.contextClearLog.Index = 0;
			this.contextClearLog.Text = "Clear log";
			this.contextClearLog.Click += new System.EventHandler(this.contextClearLog_Click);
			// 
			// dirContextmenuRefresh
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.dirContextmenuRefresh, true);
			this.dotNetMenuProvider1.SetImageIndex(this.dirContextmenuRefresh, 7);
			this.dirContextmenuRefresh.Index = 0;
			this.dirContextmenuRefresh.Text = "Refresh directory status";
			this.dirContextmenuRefresh.Click += new System.EventHandler(this.dirContextmenuRefresh_Click);
			// 
			// menuItem12
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem12, true);
			this.menuItem12.Index = 2;
			this.menuItem12.Text = "-";
			// 
			// dirContextmenuAdd
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.dirContextmenuAdd, true);
			this.dotNetMenuProvider1.SetImageIndex(this.dirContextmenuAdd, 0);
			this.dirContextmenuAdd.Index = 3;
			this.dirContextmenuAdd.Text = "Add directory...";
			this.dirContextmenuAdd.Click += new System.EventHandler(this.mnuDirectoriesAdd_Click);
			// 
			// dirContextmenuRemove
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.dirContextmenuRemove, true);
			this.dotNetMenuProvider1.SetImageIndex(this.dirContextmenuRemove, 1);
			this.dirContextmenuRemove.Index = 5;
			this.dirContextmenuRemove.Text = "Remove directory...";
			this.dirContextmenuRemove.Click += new System.EventHandler(this.dirContextmenuRemove_Click);
			// 
			// contextmenuPing
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.contextmenuPing, true);
			this.dotNetMenuProvider1.SetImageIndex(this.contextmenuPing, 16);
			this.contextmenuPing.Index = 1;
			this.contextmenuPing.Text = "Ping node...";
			this.contextmenuPing.Click += new System.EventHandler(this.contextmenuPing_Click);
			// 
			// contextmenuCloneNode
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.contextmenuCloneNode, true);
			this.contextmenuCloneNode.Index = 5;
			this.contextmenuCloneNode.Text = "Clone node";
			this.contextmenuCloneNode.Click += new System.EventHandler(this.contextmenuCloneNode_Click);
			// 
			// dirContextmenuExplore
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.dirContextmenuExplore, true);
			this.dotNetMenuProvider1.SetImageIndex(this.dirContextmenuExplore, 18);
			this.dirContextmenuExplore.Index = 1;
			this.dirContextmenuExplore.Text = "Explore";
			this.dirContextmenuExplore.Click += new System.EventHandler(this.dirContextmenuExplore_Click);
			// 
			// menuItem14
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem14, true);
			this.menuItem14.Index = 6;
			this.menuItem14.Text = "-";
			// 
			// dirContextmenuManage
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.dirContextmenuManage, true);
			this.dotNetMenuProvider1.SetImageIndex(this.dirContextmenuManage, 19);
			this.dirContextmenuManage.Index = 8;
			this.dirContextmenuManage.Text = "Directory manager...";
			this.dirContextmenuManage.Click += new System.EventHandler(this.mnuDirectoriesManager_Click);
			// 
			// dirContextmenuClone
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.dirContextmenuClone, true);
			this.dirContextmenuClone.Index = 4;
			this.dirContextmenuClone.Text = "Clone directory";
			this.dirContextmenuClone.Click += new System.EventHandler(this.dirContextmenuClone_Click);
			// 
			// dirContextmenuExport
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.dirContextmenuExport, true);
			this.dotNetMenuProvider1.SetImageIndex(this.dirContextmenuExport, 32);
			this.dirContextmenuExport.Index = 7;
			this.dirContextmenuExport.Text = "Export...";
			this.dirContextmenuExport.Click += new System.EventHandler(this.dirContextmenuExport_Click);
			// 
			// alarmContextExport
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.alarmContextExport, true);
			this.dotNetMenuProvider1.SetImageIndex(this.alarmContextExport, 32);
			this.alarmContextExport.Index = 6;
			this.alarmContextExport.Text = "Export...";
			this.alarmContextExport.Click += new System.EventHandler(this.alarmContextExport_Click);
			// 
			// nodeContextExport
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.nodeContextExport, true);
			this.dotNetMenuProvider1.SetImageIndex(this.nodeContextExport, 32);
			this.nodeContextExport.Index = 8;
			this.nodeContextExport.Text = "Export...";
			this.nodeContextExport.Click += new System.EventHandler(this.nodeContextExport_Click);
			// 
			// alarmcontextClear
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.alarmcontextClear, true);
			this.dotNetMenuProvider1.SetImageIndex(this.alarmcontextClear, 31);
			this.alarmcontextClear.Index = 3;
			this.alarmcontextClear.Text = "Clear alarms";
			this.alarmcontextClear.Click += new System.EventHandler(this.alarmcontextClear_Click);
			// 
			// menuItem16
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem16, true);
			this.menuItem16.Index = 5;
			this.menuItem16.Text = "-";
			// 
			// procContextRefresh
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.procContextRefresh, true);
			this.dotNetMenuProvider1.SetImageIndex(this.procContextRefresh, 7);
			this.procContextRefresh.Index = 0;
			this.procContextRefresh.Text = "Refresh process status";
			this.procContextRefresh.Click += new System.EventHandler(this.procContextRefresh_Click);
			// 
			// menuItem19
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem19, true);
			this.menuItem19.Index = 1;
			this.menuItem19.Text = "-";
			// 
			// procContextAdd
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.procContextAdd, true);
			this.dotNetMenuProvider1.SetImageIndex(this.procContextAdd, 23);
			this.procContextAdd.Index = 2;
			this.procContextAdd.Text = "Add process...";
			this.procContextAdd.Click += new System.EventHandler(this.mnuProcessesAdd_Click);
			// 
			// procContextClone
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.procContextClone, true);
			this.procContextClone.Index = 3;
			this.procContextClone.Text = "Clone process";
			this.procContextClone.Click += new System.EventHandler(this.mnuProcessesClone_Click);
			// 
			// procContextRemove
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.procContextRemove, true);
			this.dotNetMenuProvider1.SetImageIndex(this.procContextRemove, 24);
			this.procContextRemove.Index = 4;
			this.procContextRemove.Text = "Remove process...";
			this.procContextRemove.Click += new System.EventHandler(this.procContextRemove_Click);
			// 
			// menuItem23
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem23, true);
			this.menuItem23.Index = 5;
			this.menuItem23.Text = "-";
			// 
			// procContextExport
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.procContextExport, true);
			this.dotNetMenuProvider1.SetImageIndex(this.procContextExport, 32);
			this.procContextExport.Index = 6;
			this.procContextExport.Text = "Export...";
			this.procContextExport.Click += new System.EventHandler(this.procContextExport_Click);
			// 
			// procContextManager
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.procContextManager, true);
			this.dotNetMenuProvider1.SetImageIndex(this.procContextManager, 25);
			this.procContextManager.Index = 7;
			this.procContextManager.Text = "Process manager...";
			this.procContextManager.Click += new System.EventHandler(this.mnuProcessesManager_Click);
			// 
			// mnuContextProcessLogClear
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.mnuContextProcessLogClear, true);
			this.dotNetMenuProvider1.SetImageIndex(this.mnuContextProcessLogClear, 31);
			this.mnuContextProcessLogClear.Index = 0;
			this.mnuContextProcessLogClear.Text = "Clear log";
			this.mnuContextProcessLogClear.Click += new System.EventHandler(this.mnuContextProcessLogClear_Click);
			// 
			// fileContextRefresh
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.fileContextRefresh, true);
			this.dotNetMenuProvider1.SetImageIndex(this.fileContextRefresh, 7);
			this.fileContextRefresh.Index = 0;
			this.fileContextRefresh.Text = "Refresh file status";
			this.fileContextRefresh.Click += new System.EventHandler(this.fileContextRefresh_Click);
			// 
			// menuItem22
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem22, true);
			this.menuItem22.Index = 1;
			this.menuItem22.Text = "-";
			// 
			// fileContextAdd
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.fileContextAdd, true);
			this.dotNetMenuProvider1.SetImageIndex(this.fileContextAdd, 26);
			this.fileContextAdd.Index = 2;
			this.fileContextAdd.Text = "Add file...";
			this.fileContextAdd.Click += new System.EventHandler(this.mnuFilesAdd_Click);
			// 
			// fileContextClone
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.fileContextClone, true);
			this.fileContextClone.Index = 3;
			this.fileContextClone.Text = "Clone file";
			this.fileContextClone.Click += new System.EventHandler(this.fileContextClone_Click);
			// 
			// fileContextRemove
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.fileContextRemove, true);
			this.dotNetMenuProvider1.SetImageIndex(this.fileContextRemove, 27);
			this.fileContextRemove.Index = 4;
			this.fileContextRemove.Text = "Remove file";
			this.fileContextRemove.Click += new System.EventHandler(this.fileContextRemove_Click);
			// 
			// menuItem28
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem28, true);
			this.menuItem28.Index = 5;
			this.menuItem28.Text = "-";
			// 
			// fileContextExport
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.fileContextExport, true);
			this.dotNetMenuProvider1.SetImageIndex(this.fileContextExport, 32);
			this.fileContextExport.Index = 6;
			this.fileContextExport.Text = "Export...";
			this.fileContextExport.Click += new System.EventHandler(this.fileContextExport_Click);
			// 
			// fileContextManager
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.fileContextManager, true);
			this.dotNetMenuProvider1.SetImageIndex(this.fileContextManager, 28);
			this.fileContextManager.Index = 7;
			this.fileContextManager.Text = "File manager...";
			this.fileContextManager.Click += new System.EventHandler(this.mnuFilesManager_Click);
			// 
			// alarmContextView
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.alarmContextView, true);
			this.dotNetMenuProvider1.SetImageIndex(this.alarmContextView, 30);
			this.alarmContextView.Index = 0;
			this.alarmContextView.Text = "Alarm details...";
			this.alarmContextView.Click += new System.EventHandler(this.alarmList_DoubleClick);
			// 
			// menuItem24
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem24, true);
			this.menuItem24.Index = 2;
			this.menuItem24.Text = "-";
			// 
			// alarmContextClearInactive
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.alarmContextClearInactive, true);
			this.alarmContextClearInactive.Index = 4;
			this.alarmContextClearInactive.Text = "Clear inactive alarms";
			this.alarmContextClearInactive.Click += new System.EventHandler(this.alarmContextClearInactive_Click);
			// 
			// alarmcontextDeactivate
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.alarmcontextDeactivate, true);
			this.alarmcontextDeactivate.Index = 1;
			this.alarmcontextDeactivate.Text = "Deactivate alarm";
			this.alarmcontextDeactivate.Click += new System.EventHandler(this.alarmcontextDeactivate_Click);
			// 
			// contextmenuAddIpRange
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.contextmenuAddIpRange, true);
			this.contextmenuAddIpRange.Index = 4;
			this.contextmenuAddIpRange.Text = "Add IP range...";
			this.contextmenuAddIpRange.Click += new System.EventHandler(this.mnuNodesAddIpRange_Click);
			// 
			// contextmenuUpdateWeb
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.contextmenuUpdateWeb, true);
			this.dotNetMenuProvider1.SetImageIndex(this.contextmenuUpdateWeb, 7);
			this.contextmenuUpdateWeb.Index = 0;
			this.contextmenuUpdateWeb.Text = "Update web status";
			this.contextmenuUpdateWeb.Click += new System.EventHandler(this.contextmenuUpdateWeb_Click);
			// 
			// contextmenuAddWeb
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.contextmenuAddWeb, true);
			this.dotNetMenuProvider1.SetImageIndex(this.contextmenuAddWeb, 33);
			this.contextmenuAddWeb.Index = 3;
			this.contextmenuAddWeb.Text = "Add web...";
			this.contextmenuAddWeb.Click += new System.EventHandler(this.mnuWebsAdd_Click);
			// 
			// contextmenuCloneWeb
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.contextmenuCloneWeb, true);
			this.contextmenuCloneWeb.Index = 4;
			this.contextmenuCloneWeb.Text = "Clone web";
			this.contextmenuCloneWeb.Click += new System.EventHandler(this.contextmenuCloneWeb_Click);
			// 
			// contextmenuRemoveWeb
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.contextmenuRemoveWeb, true);
			this.dotNetMenuProvider1.SetImageIndex(this.contextmenuRemoveWeb, 34);
			this.contextmenuRemoveWeb.Index = 5;
			this.contextmenuRemoveWeb.Text = "Remove web";
			this.contextmenuRemoveWeb.Click += new System.EventHandler(this.contextmenuRemoveWeb_Click);
			// 
			// menuItem31
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem31, true);
			this.menuItem31.Index = 2;
			this.menuItem31.Text = "-";
			// 
			// contextmenuView
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.contextmenuView, true);
			this.contextmenuView.Index = 1;
			this.contextmenuView.Text = "View web...";
			this.contextmenuView.Click += new System.EventHandler(this.contextmenuView_Click);
			// 
			// contextmenuWebExport
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.contextmenuWebExport, true);
			this.dotNetMenuProvider1.SetImageIndex(this.contextmenuWebExport, 32);
			this.contextmenuWebExport.Index = 7;
			this.contextmenuWebExport.Text = "Export...";
			this.contextmenuWebExport.Click += new System.EventHandler(this.contextmenuWebExport_Click);
			// 
			// contextmenuWebManager
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.contextmenuWebManager, true);
			this.dotNetMenuProvider1.SetImageIndex(this.contextmenuWebManager, 35);
			this.contextmenuWebManager.Index = 8;
			this.contextmenuWebManager.Text = "Web manager...";
			this.contextmenuWebManager.Click += new System.EventHandler(this.mnuWebsManager_Click);
			// 
			// menuItem26
			// 
			this.dotNetMenuProvider1.SetDrawSpecial(this.menuItem26, true);
			this.menuItem26.Index = 6;
			this.menuItem26.Text = "-";
			// 
			// tabControl1
			// 
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.HideTabsMode = Crownwood.Magic.Controls.TabControl.HideTabsModes.ShowAlways;
			this.tabControl1.Location = new System.Drawing.Point(0, 42);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.PositionTop = true;
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.SelectedTab = this.tabPage1;
			this.tabControl1.Size = new System.Drawing.Size(592, 319);
			this.tabControl1.TabIndex = 6;
			this.tabControl1.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[] {
																						  this.tabPage1,
																						  this.tabPage4,
																						  this.tabPage2,
																						  this.tabPage5,
																						  this.tabPage6,
																						  this.tabPage3});
			this.tabControl1.SelectionChanged += new System.EventHandler(this.tabControl1_SelectionChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.nodeAlertTextBox,
																				   this.splitter1,
																				   this.nodePanel});
			this.tabPage1.Location = new System.Drawing.Point(0, 0);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(592, 294);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Title = " Node Monitor";
			// 
			// nodeAlertTextBox
			// 
			this.nodeAlertTextBox.ContextMenu = this.nodeLogContextMenu;
			this.nodeAlertTextBox.DetectUrls = false;
			this.nodeAlertTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nodeAlertTextBox.ForeColor = System.Drawing.Color.Green;
			this.nodeAlertTextBox.Location = new System.Drawing.Point(292, 0);
			this.nodeAlertTextBox.Name = "nodeAlertTextBox";
			this.nodeAlertTextBox.ReadOnly = true;
			this.nodeAlertTextBox.Size = new System.Drawing.Size(300, 294);
			this.nodeAlertTextBox.TabIndex = 3;
			this.nodeAlertTextBox.Text = "";
			this.nodeAlertTextBox.TextChanged += new System.EventHandler(this.nodeAlertTextBox_TextChanged);
			// 
			// nodeLogContextMenu
			// 
			this.nodeLogContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.contextClearLog});
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(288, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 294);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// nodePanel
			// 
			this.nodePanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.nodeTree});
			this.nodePanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.nodePanel.Location = new System.Drawing.Point(0, 0);
			this.nodePanel.Name = "nodePanel";
			this.nodePanel.Size = new System.Drawing.Size(288, 294);
			this.nodePanel.TabIndex = 0;
			// 
			// nodeTree
			// 
			this.nodeTree.ContextMenu = this.nodeContextMenu;
			this.nodeTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nodeTree.ImageIndex = 8;
			this.nodeTree.ImageList = this.smallIcons;
			this.nodeTree.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.nodeTree.Location = new System.Drawing.Point(0, 0);
			this.nodeTree.Name = "nodeTree";
			this.nodeTree.SelectedImageIndex = 8;
			this.nodeTree.Size = new System.Drawing.Size(288, 294);
			this.nodeTree.TabIndex = 0;
			// 
			// nodeContextMenu
			// 
			this.nodeContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.contextmenuRefreshNode,
																							this.contextmenuPing,
																							this.menuItem2,
																							this.contextmenuAddNode,
																							this.contextmenuAddIpRange,
																							this.contextmenuCloneNode,
																							this.contextmenuRemoveNode,
																							this.menuItem6,
																							this.nodeContextExport,
																							this.menuItem10});
			this.nodeContextMenu.Popup += new System.EventHandler(this.nodeContextMenu_Popup);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.processAlertTextBox,
																				   this.splitter2,
																				   this.panel1});
			this.tabPage4.Location = new System.Drawing.Point(0, 0);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Selected = false;
			this.tabPage4.Size = new System.Drawing.Size(592, 294);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Title = " Process Monitor";
			// 
			// processAlertTextBox
			// 
			this.processAlertTextBox.ContextMenu = this.processLogContextMenu;
			this.processAlertTextBox.DetectUrls = false;
			this.processAlertTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.processAlertTextBox.Location = new System.Drawing.Point(292, 0);
			this.processAlertTextBox.Name = "processAlertTextBox";
			this.processAlertTextBox.ReadOnly = true;
			this.processAlertTextBox.Size = new System.Drawing.Size(300, 294);
			this.processAlertTextBox.TabIndex = 2;
			this.processAlertTextBox.Text = "";
			this.processAlertTextBox.TextChanged += new System.EventHandler(this.processAlertTextBox_TextChanged);
			// 
			// processLogContextMenu
			// 
			this.processLogContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.mnuContextProcessLogClear});
			// 
			// splitter2
			// 
			this.splitter2.Location = new System.Drawing.Point(288, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(4, 294);
			this.splitter2.TabIndex = 1;
			this.splitter2.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.processTree});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(288, 294);
			this.panel1.TabIndex = 0;
			// 
			// processTree
			// 
			this.processTree.ContextMenu = this.procContextMenu;
			this.processTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.processTree.ImageIndex = 20;
			this.processTree.ImageList = this.smallIcons;
			this.processTree.Location = new System.Drawing.Point(0, 0);
			this.processTree.Name = "processTree";
			this.processTree.SelectedImageIndex = 20;
			this.processTree.Size = new System.Drawing.Size(288, 294);
			this.processTree.TabIndex = 0;
			// 
			// procContextMenu
			// 
			this.procContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.procContextRefresh,
																							this.menuItem19,
																							this.procContextAdd,
																							this.procContextClone,
																							this.procContextRemove,
																							this.menuItem23,
																							this.procContextExport,
																							this.procContextManager});
			this.procContextMenu.Popup += new System.EventHandler(this.procContextMenu_Popup);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.dirList});
			this.tabPage2.Location = new System.Drawing.Point(0, 0);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Selected = false;
			this.tabPage2.Size = new System.Drawing.Size(592, 294);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Title = " Directory Monitor";
			// 
			// dirList
			// 
			this.dirList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					  this.dirHeader,
																					  this.filesHeader,
																					  this.fileThresholdHeader,
																					  this.sizeHeader,
																					  this.sizeThresholdHeader});
			this.dirList.ContextMenu = this.dirListContextMenu;
			this.dirList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dirList.FullRowSelect = true;
			this.dirList.GridLines = true;
			this.dirList.Location = new System.Drawing.Point(0, 0);
			this.dirList.MultiSelect = false;
			this.dirList.Name = "dirList";
			this.dirList.Size = new System.Drawing.Size(592, 294);
			this.dirList.SmallImageList = this.smallIcons;
			this.dirList.TabIndex = 0;
			this.dirList.View = System.Windows.Forms.View.Details;
			this.dirList.Resize += new System.EventHandler(this.dirList_Resize);
			// 
			// dirHeader
			// 
			this.dirHeader.Text = "Directory";
			this.dirHeader.Width = 348;
			// 
			// filesHeader
			// 
			this.filesHeader.Text = "Files";
			this.filesHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// fileThresholdHeader
			// 
			this.fileThresholdHeader.Text = "Threshold";
			this.fileThresholdHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// sizeHeader
			// 
			this.sizeHeader.Text = "Size";
			this.sizeHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// sizeThresholdHeader
			// 
			this.sizeThresholdHeader.Text = "Threshold";
			this.sizeThresholdHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dirListContextMenu
			// 
			this.dirListContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.dirContextmenuRefresh,
																							   this.dirContextmenuExplore,
																							   this.menuItem12,
																							   this.dirContextmenuAdd,
																							   this.dirContextmenuClone,
																							   this.dirContextmenuRemove,
																							   this.menuItem14,
																							   this.dirContextmenuExport,
																							   this.dirContextmenuManage});
			this.dirListContextMenu.Popup += new System.EventHandler(this.dirListContextMenu_Popup);
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.fileList});
			this.tabPage5.Location = new System.Drawing.Point(0, 0);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Selected = false;
			this.tabPage5.Size = new System.Drawing.Size(592, 294);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Title = " File Monitor";
			// 
			// fileList
			// 
			this.fileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.FileColHead,
																					   this.PresentColHead,
																					   this.Thres1ColHead,
																					   this.SizeColHead,
																					   this.ThresHighColHead});
			this.fileList.ContextMenu = this.fileListContextMenu;
			this.fileList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fileList.FullRowSelect = true;
			this.fileList.GridLines = true;
			this.fileList.Location = new System.Drawing.Point(0, 0);
			this.fileList.Name = "fileList";
			this.fileList.Size = new System.Drawing.Size(592, 294);
			this.fileList.SmallImageList = this.smallIcons;
			this.fileList.TabIndex = 0;
			this.fileList.View = System.Windows.Forms.View.Details;
			this.fileList.SelectedIndexChanged += new System.EventHandler(this.fileList_SelectedIndexChanged);
			// 
			// FileColHead
			// 
			this.FileColHead.Text = "File";
			this.FileColHead.Width = 250;
			// 
			// PresentColHead
			// 
			this.PresentColHead.Text = "Exists";
			this.PresentColHead.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Thres1ColHead
			// 
			this.Thres1ColHead.Text = "Threshold";
			this.Thres1ColHead.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Thres1ColHead.Width = 76;
			// 
			// SizeColHead
			// 
			this.SizeColHead.Text = "Size";
			this.SizeColHead.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ThresHighColHead
			// 
			this.ThresHighColHead.Text = "Threshold";
			this.ThresHighColHead.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// fileListContextMenu
			// 
			this.fileListContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.fileContextRefresh,
																								this.menuItem22,
																								this.fileContextAdd,
																								this.fileContextClone,
																								this.fileContextRemove,
																								this.menuItem28,
																								this.fileContextExport,
																								this.fileContextManager});
			this.fileListContextMenu.Popup += new System.EventHandler(this.fileListContextMenu_Popup);
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.webList});
			this.tabPage6.Location = new System.Drawing.Point(0, 0);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Selected = false;
			this.tabPage6.Size = new System.Drawing.Size(592, 294);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Title = "Web Monitor";
			// 
			// webList
			// 
			this.webList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					  this.columnHeader7,
																					  this.columnHeader8,
																					  this.columnHeader9,
																					  this.columnHeader10});
			this.webList.ContextMenu = this.webContextMenu;
			this.webList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webList.FullRowSelect = true;
			this.webList.GridLines = true;
			this.webList.Location = new System.Drawing.Point(0, 0);
			this.webList.Name = "webList";
			this.webList.Size = new System.Drawing.Size(592, 294);
			this.webList.SmallImageList = this.smallIcons;
			this.webList.TabIndex = 0;
			this.webList.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Web";
			this.columnHeader7.Width = 290;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Reachable";
			this.columnHeader8.Width = 70;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Checksum";
			this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader9.Width = 110;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Expected checksum";
			this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader10.Width = 110;
			// 
			// webContextMenu
			// 
			this.webContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.contextmenuUpdateWeb,
																						   this.contextmenuView,
																						   this.menuItem31,
																						   this.contextmenuAddWeb,
																						   this.contextmenuCloneWeb,
																						   this.contextmenuRemoveWeb,
																						   this.menuItem26,
																						   this.contextmenuWebExport,
																						   this.contextmenuWebManager});
			this.webContextMenu.Popup += new System.EventHandler(this.webContextMenu_Popup);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.alarmList});
			this.tabPage3.Location = new System.Drawing.Point(0, 0);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Selected = false;
			this.tabPage3.Size = new System.Drawing.Size(592, 294);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Title = " Alarms";
			// 
			// alarmList
			// 
			this.alarmList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader6,
																						this.columnHeader1,
																						this.columnHeader2,
																						this.columnHeader5,
																						this.columnHeader3,
																						this.columnHeader4});
			this.alarmList.ContextMenu = this.alarmContextMenu;
			this.alarmList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.alarmList.FullRowSelect = true;
			this.alarmList.GridLines = true;
			this.alarmList.Location = new System.Drawing.Point(0, 0);
			this.alarmList.Name = "alarmList";
			this.alarmList.Size = new System.Drawing.Size(592, 294);
			this.alarmList.SmallImageList = this.alarmIcons;
			this.alarmList.Sorting = System.Windows.Forms.SortOrder.Descending;
			this.alarmList.TabIndex = 0;
			this.alarmList.View = System.Windows.Forms.View.Details;
			this.alarmList.Resize += new System.EventHandler(this.alarmList_Resize);
			this.alarmList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.alarmList_KeyPress);
			this.alarmList.DoubleClick += new System.EventHandler(this.alarmList_DoubleClick);
			this.alarmList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.alarmList_ColumnClick);
			this.alarmList.TabStopChanged += new System.EventHandler(this.alarmList_TabStopChanged);
			this.alarmList.SelectedIndexChanged += new System.EventHandler(this.alarmList_SelectedIndexChanged);
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Active";
			this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader6.Width = 42;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "First alarm";
			this.columnHeader1.Width = 102;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Latest alarm";
			this.columnHeader2.Width = 108;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Alarmer";
			this.columnHeader5.Width = 83;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Specification";
			this.columnHeader3.Width = 235;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Severity";
			// 
			// alarmContextMenu
			// 
			this.alarmContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.alarmContextView,
																							  this.alarmcontextDeactivate,
																							  this.menuItem24,
																							  this.alarmcontextClear,
																							  this.alarmContextClearInactive,
																							  this.menuItem16,
																							  this.alarmContextExport});
			this.alarmContextMenu.Popup += new System.EventHandler(this.alarmContextMenu_Popup);
			// 
			// alarmIcons
			// 
			this.alarmIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.alarmIcons.ImageSize = new System.Drawing.Size(16, 16);
			this.alarmIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("alarmIcons.ImageStream")));
			this.alarmIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 30000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timer2
			// 
			this.timer2.Enabled = true;
			this.timer2.Interval = 30000;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.FileName = "doc1";
			this.saveFileDialog1.Filter = "HTML file (*.html)|*.html|Semi colon delimited file (*.skv)|*.skv|Comma delimited" +
				" file (*.csv)|*.csv|XML file (*.xml)|*.xml";
			this.saveFileDialog1.RestoreDirectory = true;
			// 
			// timer3
			// 
			this.timer3.Enabled = true;
			this.timer3.Interval = 30000;
			this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
			// 
			// timer4
			// 
			//Not active
			this.timer4.Interval = 30000;
			this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
			// 
			// timer5
			// 
			this.timer5.Enabled = true;
			this.timer5.Interval = 30000;
			this.timer5.Tick += new System.EventHandler(this.timer5_Tick);
			// 
			// Giraffe
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 377);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tabControl1,
																		  this.mainToolbar,
																		  this.statusBar1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.MinimumSize = new System.Drawing.Size(384, 272);
			this.Name = "Giraffe";
			this.Text = "Giraffe";
			this.Load += new System.EventHandler(this.Giraffe_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.tabPage1.ResumeLayout(false);
			this.nodePanel.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
