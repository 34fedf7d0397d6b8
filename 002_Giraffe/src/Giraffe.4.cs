/*
 * Starts the program and keeps its settings. Main runs the form, and its Load handler restores a
 * saved Config from beside the executable: window geometry, timers, column widths, static display
 * and severity fields, alarm filters and every watched object. Each object is added back to its
 * list and its grid. saveSettings writes the same fields into a new Config and serializes it.
 * startAlarmReader replaces the background alarm thread with one built from the current fields,
 * and onWindowThread lets worker threads change controls on the window's own thread. The remaining
 * handlers switch toolbar icons, open help and start typed commands.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Giraffe
{
	public partial class Giraffe : System.Windows.Forms.Form
	{
		/// <summary>
		/// The saved settings live beside the program.
		/// </summary>
		public static string configFile = Path.Combine(Path.GetDirectoryName(typeof(Giraffe).Assembly.Location), "GiraffeConfig.xml");

		/// <summary>
		/// Windows Forms needs a single-threaded apartment for common dialogs and the clipboard.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new Giraffe());
		}

		/// <summary>
		/// Restores everything a saved Config holds, or starts empty with defaults, then starts the
		/// alarm reader.
		/// </summary>
		private void Giraffe_Load(object sender, System.EventArgs e)
		{
			Config c = null;
			// Without a saved file, c stays null and only the defaults below apply.
			if (File.Exists(configFile))
			{
				c = Config.DeSerializer(configFile);
			}
			// The lists and arrays are created before restoring, so a first run leaves them empty
			// rather than null.
			nodeArrayList = new System.Collections.ArrayList();
			dirArrayList = new System.Collections.ArrayList();
			procArrayList = new System.Collections.ArrayList();
			fileArrayList = new System.Collections.ArrayList();
			webArrayList = new System.Collections.ArrayList();
			eventAlarmers = new string[0];
			eventSeveritys = new string[0];
			mailAlarmers = new string[0];
			mailSeveritys = new string[0];
			mailAddresses = new string[0];
			SMTPServer = "";
			SMTPAccount = "";
			SMTPPassword = "";
			activeTimeout = 60;
			removeTimeout = 60;
			if (c != null)
			{
				// Size and position are set while the window is still normal, before WindowState
				// is applied.
				this.Width = c.width;
				this.Height = c.height;
				this.Top = c.top;
				this.Left = c.left;
				this.WindowState = c.formWindowState;

				NODE_OK = c.NODE_OK;
				NODE_NOK = c.NODE_NOK;
				NodeObj.ShowIP = c.showIp;
				timer1.Enabled = c.nodeAutoUpdate;
				timer1.Interval = c.nodeAutoUpdateInterval;
				nodePanel.Width = c.nodeSplitPos;

				DirObj.showPathAndName = c.showPathAndName;
				DirObj.showPath = c.showPath;
				DirObj.showName = c.showName;
				timer2.Enabled = c.dirAutoUpdate;
				timer2.Interval = c.dirAutoUpdateInterval;
				dirHeader.Width = c.dircol0;
				filesHeader.Width = c.dircol1;
				fileThresholdHeader.Width = c.dircol2;
				sizeHeader.Width = c.dircol3;
				sizeThresholdHeader.Width = c.dircol4;

				timer3.Enabled = c.procAutoUpdate;
				timer3.Interval = c.procAutoUpdateInterval;
				panel1.Width = c.procSplitPos;

				FileObj.fileShowPathAndName = c.fileShowPathAndName;
				FileObj.fileShowName = c.fileShowName;
				FileObj.fileShowPath = c.fileShowPath;
				timer4.Enabled = c.fileAutoUpdate;
				timer4.Interval = c.fileAutoUpdateInterval;
				FileColHead.Width = c.filecol0;
				PresentColHead.Width = c.filecol1;
				Thres1ColHead.Width = c.filecol2;
				SizeColHead.Width = c.filecol3;
				ThresHighColHead.Width = c.filecol4;

				WebObj.showName = c.webShowName;
				WebObj.showUrl = c.webShowUrl;
				WebObj.showNameAndUrl = c.webShowNameAndUrl;
				timer5.Enabled = c.webAutoUpdate;
				timer5.Interval = c.webAutoUpdateInterval;
				columnHeader7.Width = c.webcol0;
				columnHeader8.Width = c.webcol1;
				columnHeader9.Width = c.webcol2;
				columnHeader10.Width = c.webcol3;

				NodeObj.nodeDownSeverity = c.nodeDownSev;
				DirChecker.dirFileCountExceeded = c.dirFileCountExceeded;
				DirChecker.dirFileSizeExceeded = c.dirFileSizeExceeded;
				DirChecker.dirAllExceeded = c.dirAllExceeded;
				ProcObj.procDownSeverity = c.procNotRespSev;
				FileObj.fileMissingSev = c.fileMissingSev;
				FileObj.filePresentSev = c.filePresentSev;
				FileObj.fileExceedsSev = c.fileExceedsSev;
				WebObj.notReachableSev = c.webGoneSev;
				WebObj.chksumChangedSev = c.webChangedSev;

				columnHeader1.Width = c.alarmcol0;
				columnHeader3.Width = c.alarmcol1;
				columnHeader4.Width = c.alarmcol2;
				columnHeader5.Width = c.alarmcol3;
				// The saved sorter is also attached to the list, so the saved sort order holds
				// again.
				lvwColumnSorter = c.lvwColSorter;
				alarmList.ListViewItemSorter = lvwColumnSorter;
				activeTimeout = c.activeTimeout;
				removeTimeout = c.removeTimeout;
				removeAutomatically = c.removeTimeoutEnabled;
				primAlarmPath = c.primAlarmPath;
				secAlarmPaths = c.secAlarmPaths;
				eventAlarmers = c.eventAlarmers;
				eventSeveritys = c.eventSeveritys;
				mailAlarmers = c.mailAlarmers;
				mailSeveritys = c.mailSeveritys;
				mailAddresses = c.mailAddresses;
				SMTPServer = c.SMTPServer;
				SMTPAccount = c.SMTPAccount;
				SMTPPassword = c.SMTPPassword;
				SMTPAuthenticate = c.SMTPAuthenticate;

				// The loop reads exactly the saved count of entries. Each counter grows together
				// with its list, so both match what saveSettings writes back, and each object also
				// gets its row in the grid.
				for (int i = 0; i < c.nodeNumberOfNodes; i++)
				{
					nodeArrayList.Add(c.nodeArrayList[i]);
					nodeNumberOfNodes++;
					addNodeRow((NodeObj)c.nodeArrayList[i]);
				}
				for (int i = 0; i < c.procNumberOfProcs; i++)
				{
					procArrayList.Add(c.procArrayList[i]);
					procNumberOfProcs++;
					addProcRow((ProcObj)c.procArrayList[i]);
				}
				for (int i = 0; i < c.dirNumberOfDirs; i++)
				{
					dirArrayList.Add(c.dirArrayList[i]);
					dirNumberOfDirs++;
					addDirRow((DirObj)c.dirArrayList[i]);
				}
				for (int i = 0; i < c.fileNumberOfFiles; i++)
				{
					fileArrayList.Add(c.fileArrayList[i]);
					fileNumberOfFiles++;
					addFileRow((FileObj)c.fileArrayList[i]);
				}
				for (int i = 0; i < c.webNumberOfWebs; i++)
				{
					webArrayList.Add(c.webArrayList[i]);
					webNumberOfWebs++;
					addWebRow((WebObj)c.webArrayList[i]);
				}

				// A saved large toolbar needs no change; only the small one is switched to here.
				if (!c.usingBigToolbar)
				{
					mnuViewToolbarSmall_Click(this, EventArgs.Empty);
				}
				// The tab is chosen after all rows are in place.
				tabControl1.SelectedIndex = c.selectedTab;
			}
			// Mono does not draw text that a log box was given before its window was made, and the
			// checkers may write to a log whose tab has not been shown yet.
			IntPtr logWindow = nodeAlertTextBox.Handle;
			// Reading Handle forces the window to be created; the value is thrown away.
			logWindow = processAlertTextBox.Handle;
			// Runs whether or not a config was found, so the reader always starts with the
			// settings in effect.
			startAlarmReader();
		}

		/// <summary>
		/// Writes every setting that Giraffe_Load restores.
		/// </summary>
		private void saveSettings()
		{
			// Mirrors Giraffe_Load field for field. A field added to one must be added to the
			// other, or it will not survive a restart.
			Config c = new Config();
			c.width = this.Width;
			c.height = this.Height;
			c.top = this.Top;
			c.left = this.Left;
			c.formWindowState = this.WindowState;

			c.nodeArrayList = nodeArrayList;
			// Each count is saved with its list because Giraffe_Load reads exactly that many
			// entries.
			c.nodeNumberOfNodes = nodeNumberOfNodes;
			c.NODE_OK = NODE_OK;
			c.NODE_NOK = NODE_NOK;
			c.nodeAutoUpdate = timer1.Enabled;
			c.nodeAutoUpdateInterval = timer1.Interval;
			c.showIp = NodeObj.ShowIP;
			c.nodeSplitPos = nodePanel.Width;

			c.dirArrayList = dirArrayList;
			c.dirNumberOfDirs = dirNumberOfDirs;
			c.showPathAndName = DirObj.showPathAndName;
			c.showPath = DirObj.showPath;
			c.showName = DirObj.showName;
			c.dirAutoUpdate = timer2.Enabled;
			c.dirAutoUpdateInterval = timer2.Interval;
			c.dircol0 = dirHeader.Width;
			c.dircol1 = filesHeader.Width;
			c.dircol2 = fileThresholdHeader.Width;
			c.dircol3 = sizeHeader.Width;
			c.dircol4 = sizeThresholdHeader.Width;

			c.procArrayList = procArrayList;
			c.procNumberOfProcs = procNumberOfProcs;
			c.procAutoUpdate = timer3.Enabled;
			c.procAutoUpdateInterval = timer3.Interval;
			c.procSplitPos = panel1.Width;

			c.fileArrayList = fileArrayList;
			c.fileNumberOfFiles = fileNumberOfFiles;
			c.fileAutoUpdate = timer4.Enabled;
			c.fileAutoUpdateInterval = timer4.Interval;
			c.fileShowPathAndName = FileObj.fileShowPathAndName;
			c.fileShowName = FileObj.fileShowName;
			c.fileShowPath = FileObj.fileShowPath;
			c.filecol0 = FileColHead.Width;
			c.filecol1 = PresentColHead.Width;
			c.filecol2 = Thres1ColHead.Width;
			c.filecol3 = SizeColHead.Width;
			c.filecol4 = ThresHighColHead.Width;

			c.webArrayList = webArrayList;
			c.webNumberOfWebs = webNumberOfWebs;
			c.webAutoUpdate = timer5.Enabled;
			c.webAutoUpdateInterval = timer5.Interval;
			c.webShowName = WebObj.showName;
			c.webShowUrl = WebObj.showUrl;
			c.webShowNameAndUrl = WebObj.showNameAndUrl;
			c.webcol0 = columnHeader7.Width;
			c.webcol1 = columnHeader8.Width;
			c.webcol2 = columnHeader9.Width;
			c.webcol3 = columnHeader10.Width;

			c.nodeDownSev = NodeObj.nodeDownSeverity;
			c.dirFileCountExceeded = DirChecker.dirFileCountExceeded;
			c.dirFileSizeExceeded = DirChecker.dirFileSizeExceeded;
			c.dirAllExceeded = DirChecker.dirAllExceeded;
			c.procNotRespSev = ProcObj.procDownSeverity;
			c.fileMissingSev = FileObj.fileMissingSev;
			c.filePresentSev = FileObj.filePresentSev;
			c.fileExceedsSev = FileObj.fileExceedsSev;
			c.webGoneSev = WebObj.notReachableSev;
			c.webChangedSev = WebObj.chksumChangedSev;

			c.alarmcol0 = columnHeader1.Width;
			c.alarmcol1 = columnHeader3.Width;
			c.alarmcol2 = columnHeader4.Width;
			c.alarmcol3 = columnHeader5.Width;
			c.lvwColSorter = lvwColumnSorter;
			c.activeTimeout = activeTimeout;
			c.removeTimeout = removeTimeout;
			c.removeTimeoutEnabled = removeAutomatically;
			c.primAlarmPath = primAlarmPath;
			c.secAlarmPaths = secAlarmPaths;
			// The menu check marks record the toolbar size, and the two toolbar handlers keep them
			// in step.
			c.usingBigToolbar = mnuViewToolbarLarge.Checked;
			c.selectedTab = tabControl1.SelectedIndex;
			c.eventAlarmers = eventAlarmers;
			c.eventSeveritys = eventSeveritys;
			c.mailAlarmers = mailAlarmers;
			c.mailSeveritys = mailSeveritys;
			c.mailAddresses = mailAddresses;
			c.SMTPServer = SMTPServer;
			c.SMTPAccount = SMTPAccount;
			c.SMTPPassword = SMTPPassword;
			c.SMTPAuthenticate = SMTPAuthenticate;
			// Writes to configFile, beside the executable, where Giraffe_Load looks for it.
			c.Serializer(configFile);
		}

		/// <summary>
		/// (Re)starts the alarm reader on arThread with the current folders, SMTP settings and
		/// timeouts, and hands it the event and mail filters.
		/// </summary>
		private void startAlarmReader()
		{
			// A running reader is aborted before ar is replaced with a new one.
			if (arThread != null && arThread.IsAlive)
			{
				arThread.Abort();
			}
			ar = new AlarmReader(primAlarmPath, secAlarmPaths, alarmList, SMTPServer, SMTPAccount, SMTPPassword, SMTPAuthenticate, statusBarPanel2, activeTimeout, removeAutomatically, removeTimeout);
			// The filters are set through static methods, so they belong to the AlarmReader class
			// rather than to this instance.
			AlarmReader.setAlarmConditions(eventAlarmers, eventSeveritys);
			AlarmReader.setEmailConditions(mailAlarmers, mailSeveritys, mailAddresses);
			arThread = new System.Threading.Thread(new System.Threading.ThreadStart(ar.readAlarms));
			// As a background thread, it does not keep the process alive after the main form
			// closes.
			arThread.IsBackground = true;
			arThread.Start();
		}

		/// <summary>
		/// Starts check on its own background thread and returns the thread to the caller.
		/// </summary>
		private System.Threading.Thread startCheck(System.Threading.ThreadStart check)
		{
			System.Threading.Thread t = new System.Threading.Thread(check);
			t.IsBackground = true;
			t.Start();
			return t;
		}

		/// <summary>
		/// Runs update on the thread of c's window and waits for it, as Mono's text layout fails
		/// when another thread changes or draws controls. Outside a window, or on the window's own
		/// thread, update runs at once.
		/// </summary>
		internal static void onWindowThread(Control c, MethodInvoker update)
		{
			// FindForm returns null for a control not placed on a form; update then runs on the
			// calling thread.
			Form window = c.FindForm();
			if (window == null || !window.InvokeRequired)
			{
				update();
				return;
			}
			try
			{
				// Invoke blocks until update has finished on the window's thread.
				// ExceptionDispatchInfo rethrows the inner exception with its own stack trace.
				window.Invoke(update);
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				// Mono wraps what update threw; the caller sees it as it was thrown.
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		private void mnuFileExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Refreshes every tab in turn: nodes, processes, folders, files, then web pages.
		/// </summary>
		private void mnuViewRefresh_Click(object sender, System.EventArgs e)
		{
			mnuViewRefreshNodes_Click(sender, e);
			mnuViewRefreshProcs_Click(sender, e);
			mnuViewRefreshDirs_Click(sender, e);
			mnuViewRefreshFiles_Click(sender, e);
			mnuViewRefreshWebs_Click(sender, e);
		}

		private void mnuViewToolbarLarge_Click(object sender, System.EventArgs e)
		{
			// The two check marks are kept opposite, and saveSettings reads the large one.
			mainToolbar.ImageList = largeIcons;
			mnuViewToolbarLarge.Checked = true;
			mnuViewToolbarSmall.Checked = false;
		}

		private void mnuViewToolbarSmall_Click(object sender, System.EventArgs e)
		{
			mainToolbar.ImageList = smallIcons;
			mnuViewToolbarLarge.Checked = false;
			mnuViewToolbarSmall.Checked = true;
		}

		/// <summary>
		/// The toolbar itself performs the menu item of the clicked button.
		/// </summary>
		private void mainToolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
		}

		private void tabControl1_SelectionChanged(object sender, System.EventArgs e)
		{
		}

		private void mnuHelpContents_Click(object sender, System.EventArgs e)
		{
			// The help page is looked for in the program's folder, the same place as the config.
			explore(Path.Combine(Path.GetDirectoryName(configFile), "help.html"));
		}

		private void mnuHelpWeb_Click(object sender, System.EventArgs e)
		{
			explore("http://www.giraffe.example/");
		}

		private void mnuHelpMail_Click(object sender, System.EventArgs e)
		{
			explore("mailto:support@giraffe.example");
		}

		private void mnuHelpAbout_Click(object sender, System.EventArgs e)
		{
			// The version text comes from Version.version().
			MessageBox.Show(this, "Giraffe\nVersion: " + Version.version(), "About Giraffe");
		}

		/// <summary>
		/// Starts a typed command line: the program, then its arguments after the first space.
		/// </summary>
		private void mnuToolsRun_Click(object sender, System.EventArgs e)
		{
			// InputBox returns an empty string on Cancel, and Trim makes a line of blanks empty
			// too, so both end at the next check.
			string line = Interaction.InputBox("Type the name of a program to start.", "Run", "", -1, -1).Trim();
			if (line == "")
			{
				return;
			}
			// Example: "notepad C:\a.txt" starts "notepad" with the argument "C:\a.txt". A line
			// with no space is started as one program name.
			int space = line.IndexOf(' ');
			try
			{
				if (space < 0)
				{
					Process.Start(line);
				}
				else
				{
					Process.Start(line.Substring(0, space), line.Substring(space + 1));
				}
			}
			catch (Exception ex)
			{
				// A failed start shows the typed line and the exception message instead of
				// stopping the program.
				MessageBox.Show(this, "Could not start '" + line + "': " + ex.Message, "Giraffe Error Message");
			}
		}

		private void mnuToolsSendmail_Click(object sender, System.EventArgs e)
		{
			// The mail form gets the current SMTP settings, including the authentication flag.
			SendmailForm form = new SendmailForm(SMTPServer, SMTPAccount, SMTPPassword, SMTPAuthenticate);
			form.ShowDialog(this);
		}
	}
}
