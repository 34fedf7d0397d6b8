/*
 * Builds and tears down the main window: a Windows Forms form holding the designer's controls,
 * five ArrayList collections (nodes, directories, processes, files, webs) with matching counters,
 * alarm and mail settings, and fields for six worker threads plus a splash thread. The constructor
 * calls InitializeComponent first, because every later step sets widths or sorters on controls
 * that call creates. It then starts the splash screen on its own thread, zeroes the counters, and
 * sets the alarm defaults. Dispose aborts the worker threads, saves settings unless the build
 * reports demo, and only then disposes the components and the base form. A Win32 SendMessage
 * import with two scroll constants lets a text box be scrolled to its end.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Microsoft.VisualBasic;
using System.Runtime.InteropServices;
using System.Diagnostics.Eventing;
using System.Web;

namespace Giraffe
{
	public partial class Giraffe : Form
	{
		#region "---------- VARIABLE DECLARATIONS -------------"

		#region "SCROLLING HELPER"
		// used to scroll trough nodeAlertTextBox
		[DllImport("User32.dll")] 
		public static extern int SendMessage (IntPtr hWnd, uint msg, int wparam, int lparam);
		/// <summary>
		/// WM_VSCROLL is the standard Win32 vertical-scroll message. Passed to SendMessage with the
		/// control's handle, it scrolls the control as if its scroll bar had been used.
		/// </summary>
		private const int WM_VSCROLL=0x0115;
		/// <summary>
		/// SB_BOTTOM goes in wparam with WM_VSCROLL (lparam 0) and scrolls to the very end, so the
		/// newest appended text is visible.
		/// </summary>
		private const int SB_BOTTOM=7;
		#endregion

		#region "INTERFACE VARIABLES"
		/// <summary>
		/// The four status bar panels here and the two declared further down (statusBarPanel4
		/// through 6) all sit on statusBar1.
		/// </summary>
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;
		private System.Windows.Forms.StatusBarPanel statusBarPanel3;

		/// <summary>
		/// The main menu's top-level items and their children are wired to this form in
		/// InitializeComponent. The separators and unnamed entries keep their numbered designer
		/// names.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem mnuFile;
		private System.Windows.Forms.MenuItem mnuFileExit;
		private System.Windows.Forms.MenuItem mnuNodes;
		private System.Windows.Forms.MenuItem mnuNodesAdd;
		private System.Windows.Forms.MenuItem mnuNodesRemove;
		private System.Windows.Forms.MenuItem mnuNodeManager;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem mnuDirectories;
		private System.Windows.Forms.MenuItem mnuDirectoriesAdd;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private DotNetWidgets.DotNetMenuProvider dotNetMenuProvider1;
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.MenuItem mnuHelpContents;
		private System.Windows.Forms.MenuItem mnuHelpWeb;
		private System.Windows.Forms.MenuItem mnuHelpMail;
		private System.Windows.Forms.MenuItem mnuHelpAbout;
		private System.Windows.Forms.MenuItem mnuDirectoriesRemove;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem mnuDirectoriesManager;
		private System.Windows.Forms.MenuItem mnuView;
		private System.Windows.Forms.MenuItem mnuViewToolbar;
		private System.Windows.Forms.MenuItem mnuViewToolbarLarge;
		private System.Windows.Forms.MenuItem mnuViewToolbarSmall;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.ContextMenu nodeContextMenu;
		private System.Windows.Forms.MenuItem contextmenuAddNode;
		private System.Windows.Forms.MenuItem contextmenuRemoveNode;
		private System.Windows.Forms.ContextMenu nodeLogContextMenu;
		private System.Windows.Forms.MenuItem contextClearLog;
		private System.Windows.Forms.MenuItem contextmenuRefreshNode;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem mnuToolsNSLookup;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem mnuViewRefresh;
		private System.Windows.Forms.ContextMenu dirListContextMenu;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem dirContextmenuAdd;
		private System.Windows.Forms.MenuItem dirContextmenuRemove;
		private System.Windows.Forms.MenuItem contextmenuPing;
		private System.Windows.Forms.MenuItem contextmenuCloneNode;
		private System.Windows.Forms.MenuItem mnuNodesClone;
		private System.Windows.Forms.MenuItem dirContextmenuExplore;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem mnuViewRefreshNodes;
		private System.Windows.Forms.MenuItem mnuViewRefreshDirs;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem dirContextmenuManage;
		private System.Windows.Forms.MenuItem dirContextmenuClone;
		private System.Windows.Forms.MenuItem mnuDirectoriesClone;
		private System.Windows.Forms.MenuItem mnuToolsExplore;
		private System.Windows.Forms.MenuItem dirContextmenuExport;
		private System.Windows.Forms.MenuItem mnuFileExport;
		private System.Windows.Forms.MenuItem mnuFileExportDir;
		private System.Windows.Forms.ContextMenu alarmContextMenu;
		private System.Windows.Forms.MenuItem alarmContextExport;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem nodeContextExport;
		private System.Windows.Forms.MenuItem mnuFileExportNode;
		private System.Windows.Forms.MenuItem mnuSettings;
		private System.Windows.Forms.MenuItem mnuSettingsGeneral;
		private System.Windows.Forms.MenuItem dirContextmenuRefresh;
		private System.Windows.Forms.MenuItem alarmcontextClear;
		private System.Windows.Forms.MenuItem menuItem16;
		private DotNetWidgets.DotNetToolbarButtonItem toolbarAddNode;
		private DotNetWidgets.DotNetToolbarButtonItem toolbarRemoveNode;
		private DotNetWidgets.DotNetToolbarButtonItem toolbarVisitHomepage;
		private DotNetWidgets.DotNetToolbarButtonItem toolbarSendMail;
		private DotNetWidgets.DotNetToolbarButtonItem toolbarHelp;
		private DotNetWidgets.DotNetToolbarButtonItem toolbarAddDirectory;
		private DotNetWidgets.DotNetToolbarButtonItem toolbarRemoveDirectory;
		private DotNetWidgets.DotNetToolbarButtonItem toolbarUpdate;
		private DotNetWidgets.DotNetToolbar mainToolbar;
		/// <summary>
		/// Each of the six tab pages is a page of this one Crownwood tab control.
		/// </summary>
		private Crownwood.Magic.Controls.TabControl tabControl1;
		private Crownwood.Magic.Controls.TabPage tabPage1;
		private Crownwood.Magic.Controls.TabPage tabPage2;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel nodePanel;
		private System.Windows.Forms.TreeView nodeTree;
		private System.Windows.Forms.RichTextBox nodeAlertTextBox;
		private System.Windows.Forms.ColumnHeader dirHeader;
		private System.Windows.Forms.ColumnHeader filesHeader;
		private System.Windows.Forms.ColumnHeader fileThresholdHeader;
		private System.Windows.Forms.ColumnHeader sizeHeader;
		private System.Windows.Forms.ListView dirList;
		private System.Windows.Forms.ColumnHeader sizeThresholdHeader;
		private Crownwood.Magic.Controls.TabPage tabPage3;
		private System.Windows.Forms.ListView alarmList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ImageList largeIcons;
		private System.Windows.Forms.ImageList smallIcons;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Six worker thread fields; Dispose aborts exactly these six, and splashThread is not
		/// among them.
		/// </summary>
		private System.Threading.Thread ncThread;
		private System.Threading.Thread dcThread;
		private System.Threading.Thread pcThread;
		private System.Threading.Thread arThread;
		private System.Threading.Thread fcThread;
		private System.Threading.Thread wcThread;
		private System.Threading.Thread splashThread;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem mnuToolsRemTaskView;
		private Crownwood.Magic.Controls.TabPage tabPage4;
        private System.Windows.Forms.MenuItem mnuProcesses;
        private System.Windows.Forms.MenuItem mnuProcessesAdd;
        private System.Windows.Forms.MenuItem menuItem18;
        private System.Windows.Forms.MenuItem mnuProcessesClone;
        private System.Windows.Forms.MenuItem mnuProcessesRemove;
        private System.Windows.Forms.MenuItem mnuProcessesManager;
		private DotNetWidgets.DotNetToolbarButtonItem toolbarAddProcess;
		private DotNetWidgets.DotNetToolbarButtonItem toolbarRemoveProcess;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.TreeView processTree;
		private System.Windows.Forms.RichTextBox processAlertTextBox;
		private System.Windows.Forms.ContextMenu procContextMenu;
		private System.Windows.Forms.MenuItem procContextRefresh;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem procContextAdd;
		private System.Windows.Forms.MenuItem procContextClone;
        private System.Windows.Forms.MenuItem procContextRemove;
		private System.Windows.Forms.MenuItem menuItem23;
		private System.Windows.Forms.MenuItem procContextExport;
		private System.Windows.Forms.MenuItem procContextManager;
		private System.Windows.Forms.StatusBarPanel statusBarPanel4;
		private System.Windows.Forms.MenuItem mnuViewRefreshProcs;
		private System.Windows.Forms.Timer timer3;
		private System.Windows.Forms.MenuItem mnuFileExportProc;
		private System.Windows.Forms.ContextMenu processLogContextMenu;
		private System.Windows.Forms.MenuItem mnuContextProcessLogClear;
		private System.Windows.Forms.MenuItem mnuToolsRun;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem mnuToolsSendmail;
		private Crownwood.Magic.Controls.TabPage tabPage5;
        private DotNetWidgets.DotNetToolbarButtonItem toolbarAddFile;
        private DotNetWidgets.DotNetToolbarButtonItem toolbarRemoveFiles;
		private System.Windows.Forms.MenuItem mnuFilesAdd;
        private System.Windows.Forms.MenuItem mnuFilesClone;
        private System.Windows.Forms.MenuItem mnuFilesRemove;
        private System.Windows.Forms.MenuItem mnuFilesManager;
		private System.Windows.Forms.MenuItem menuItem27;
        private System.Windows.Forms.MenuItem mnuFiles;
        private System.Windows.Forms.ColumnHeader FileColHead;
        private System.Windows.Forms.ColumnHeader PresentColHead;
        private System.Windows.Forms.ColumnHeader Thres1ColHead;
        private System.Windows.Forms.ColumnHeader SizeColHead;
        private System.Windows.Forms.ColumnHeader ThresHighColHead;
        private System.Windows.Forms.ListView fileList;
        private System.Windows.Forms.ContextMenu fileListContextMenu;
        private System.Windows.Forms.MenuItem fileContextRefresh;
        private System.Windows.Forms.MenuItem menuItem22;
        private System.Windows.Forms.MenuItem fileContextAdd;
        private System.Windows.Forms.MenuItem fileContextClone;
        private System.Windows.Forms.MenuItem fileContextRemove;
        private System.Windows.Forms.MenuItem menuItem28;
        private System.Windows.Forms.MenuItem fileContextExport;
        private System.Windows.Forms.MenuItem fileContextManager;
        private System.Windows.Forms.MenuItem mnuFileExportFile;
		private System.Windows.Forms.StatusBarPanel statusBarPanel5;
		private System.Windows.Forms.Timer timer4;
		private System.Windows.Forms.MenuItem mnuViewRefreshFiles;
		private System.Windows.Forms.MenuItem alarmContextView;
		private System.Windows.Forms.MenuItem menuItem24;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ImageList alarmIcons;
		private System.Windows.Forms.MenuItem alarmContextClearInactive;
		private System.Windows.Forms.MenuItem alarmcontextDeactivate;
		private Crownwood.Magic.Controls.TabPage tabPage6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.MenuItem mnuWebs;
        private System.Windows.Forms.MenuItem mnuWebsAdd;
        private System.Windows.Forms.MenuItem mnuWebsClone;
        private System.Windows.Forms.MenuItem mnuWebsRemove;
        private System.Windows.Forms.MenuItem menuItem29;
        private System.Windows.Forms.MenuItem mnuWebsManager;
		private DotNetWidgets.DotNetToolbarButtonItem toolbarAddWeb;
		private DotNetWidgets.DotNetToolbarButtonItem toolbarRemWeb;
		private System.Windows.Forms.MenuItem mnuNodesAddIpRange;
		private System.Windows.Forms.MenuItem contextmenuAddIpRange;
        private System.Windows.Forms.ListView webList;
        private System.Windows.Forms.ContextMenu webContextMenu;
        private System.Windows.Forms.MenuItem contextmenuUpdateWeb;
        private System.Windows.Forms.MenuItem contextmenuAddWeb;
        private System.Windows.Forms.MenuItem contextmenuCloneWeb;
        private System.Windows.Forms.MenuItem contextmenuRemoveWeb;
        private System.Windows.Forms.MenuItem menuItem31;
		private System.Windows.Forms.MenuItem contextmenuView;
		private System.Windows.Forms.MenuItem contextmenuWebManager;
		private System.Windows.Forms.MenuItem menuItem26;
		private System.Windows.Forms.StatusBarPanel statusBarPanel6;
		private System.Windows.Forms.MenuItem mnuViewRefreshWebs;
		private System.Windows.Forms.Timer timer5;
		private System.Windows.Forms.MenuItem contextmenuWebExport;
		private System.Windows.Forms.MenuItem menuItem21;
		private IContainer components;
		#endregion

		#region "VARIABLES"
		/// <summary>
		/// Each list is paired with the counter of the same kind below. The fields are public, so
		/// code outside this class can read and change them.
		/// </summary>
		public ArrayList nodeArrayList;
		public ArrayList dirArrayList;
		public ArrayList procArrayList;
        public ArrayList fileArrayList;
        public ArrayList webArrayList;
		/// <summary>
		/// All five counters are set to 0 in the constructor, before any list entries could be
		/// counted.
		/// </summary>
		public int nodeNumberOfNodes;
		public int dirNumberOfDirs;
		public int procNumberOfProcs;
        public int fileNumberOfFiles;
        public int webNumberOfWebs;
		/// <summary>
		/// Set to 8 and 9 in the constructor and not changed in this class.
		/// </summary>
		private int NODE_OK; //icons
		private int NODE_NOK;
        /// <summary>
        /// Fixed in the constructor to a directory path that ends in a backslash.
        /// </summary>
        private string primAlarmPath;
        /// <summary>
        /// Starts as an empty array, not null, so its Length is 0 until something assigns real
        /// paths.
        /// </summary>
        private string[] secAlarmPaths;
		private string[] eventAlarmers;
		private string[] eventSeveritys;
		private string[] mailAlarmers;
		private string[] mailSeveritys;
		private string[] mailAddresses;

        /// <summary>
        /// The mail server settings are held as plain fields; the constructor does not set them, so
        /// they keep the default null and false until assigned.
        /// </summary>
        private string SMTPServer;
        private string SMTPAccount;
        private string SMTPPassword;
		private bool SMTPAuthenticate;
		/// <summary>
		/// One sorter instance is created in the constructor and attached to alarmList as its item
		/// sorter.
		/// </summary>
		private ListViewColumnSorter lvwColumnSorter;
		/// <summary>
		/// The two timeouts and the auto-remove flag are not set in the constructor, so they start
		/// at 0 and false.
		/// </summary>
		private int activeTimeout;
		private int removeTimeout;
		private bool removeAutomatically;
		private AlarmReader ar;
		#endregion
		#endregion

		/// <summary>
		/// The order here matters: the controls must exist before their widths or sorter can be
		/// set, so InitializeComponent has to come first.
		/// </summary>
		public Giraffe()
		{
            SplashScreen splash;
            // Zero-length array used only to give secAlarmPaths a non-null starting value.
            string[] tmpPaths = new string[0];
			//
			// Required for Windows Form Designer support.
			//
			InitializeComponent();

            // The splash object is created on this thread, but its splash method runs on the new
            // thread started below.
            splash = new SplashScreen();
            // The splash screen's thread hands it back to this thread, which shows it once the
            // window's message loop runs. The thread is kept in a field rather than a local.
            splashThread = new Thread(new ThreadStart(splash.splash));
            // Start returns at once, so the constructor keeps setting up the form while the splash
            // method is still running.
            splashThread.Start();

            //initial vars
            nodeNumberOfNodes = 0;
			// Like the node counter above, each of these starts at zero.
			dirNumberOfDirs = 0;
			procNumberOfProcs = 0;
            fileNumberOfFiles = 0;
            webNumberOfWebs = 0;
			// The icon values are assigned here, because field declarations carry no initializers
			// in this class.
			NODE_OK = 8;
			NODE_NOK = 9;
			// A verbatim string, so the backslashes are literal path separators.
			primAlarmPath = @"C:\GiraffeAlarms\";
            secAlarmPaths = tmpPaths;

			#region "----CONSTRUCTOR-----"

			#region "NODE LIST"
			//set the column widths to the correct proportions
			nodeTree.Width = 240;
			#endregion
			#region "DIR LIST"
			// The list is made one pixel narrower than the width InitializeComponent gave it.
			dirList.Width = dirList.Width -1;
			// The five directory columns add up to 575 pixels (230 + 70 + 70 + 110 + 95).
			dirHeader.Width = 230;
			filesHeader.Width = 70;
			fileThresholdHeader.Width = 70;
			sizeHeader.Width = 110;
			sizeThresholdHeader.Width = 95;
			#endregion

            #endregion
            #region "ALARM LIST"
            // A single sorter for the alarm list, kept in a field so it can be reached again
            // later.
            lvwColumnSorter = new ListViewColumnSorter();
            // Once ListViewItemSorter is set, the ListView orders its items through this comparer
            // whenever it sorts.
            this.alarmList.ListViewItemSorter = lvwColumnSorter;
			#endregion
		}

        /// <summary>
        /// The threads are aborted and settings saved whether disposing is true or false. Only the
        /// release of the components depends on the flag.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
            // stop checking alarms
            arThread.Abort();

			// stop checking nodes
			try
			{
                // A single catch covers all five calls, so if one call throws, the calls after it
                // in this list are skipped.
                ncThread.Abort();
				dcThread.Abort();
                fcThread.Abort();
				wcThread.Abort();
                pcThread.Abort();
			}
			catch
			{
				//the theads were not running
			}				                        

			#region "SAVE SETTINGS - DIR EXPLORE"

            // Settings are saved only when Version.version() returns something other than "demo".
            if (Version.version() != "demo")
            {
                // Runs before components and the base form are disposed, so the form's controls
                // are still alive at this point.
                saveSettings();
            }

            #endregion

            // disposing is true on an explicit Dispose call. Only then are the managed components
            // released here.
            if( disposing )
			{
                if (components != null)
                {
                    // Disposing the container also disposes every component that was added to it.
                    components.Dispose();
                }
			}
			// The base form is disposed last, after the threads are stopped and the settings are
			// saved.
			base.Dispose( disposing );
		}
	}
}
