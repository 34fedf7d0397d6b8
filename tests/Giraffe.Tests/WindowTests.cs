/*
 * Tests for the Giraffe main window, driven through the Driver helper, which reads private fields
 * and controls by name, invokes handlers by name and pumps messages. SavedSettingsComeBackAtStart
 * serializes a Config to the shared Giraffe.configFile, then starts a window and checks that the
 * settings reappear. The other tests look at the splash screen, thread affinity, exit, the toolbar
 * and mail. Callbacks passed to Driver.Answer are set up before the click that opens a form, and
 * Driver.Captions is checked afterwards for the captions that were shown. The config file and the
 * static severity fields are shared, so each is deleted or restored.
 */
using System.Collections;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Giraffe.Tests
{
	public class WindowTests
	{
		[Fact]
		public void SavedSettingsComeBackAtStart()
		{
			// This folder is both the primary alarm path and the directory that the single DirObj
			// watches.
			string alarms = Driver.NewFolder();
			Config c = new Config();
			c.width = 700; c.height = 500; c.top = 10; c.left = 20;
			c.nodeArrayList = new ArrayList { new NodeObj("127.0.0.1", "loop", true, false), new NodeObj("127.0.0.2", "loop2", false, false) };
			c.nodeNumberOfNodes = 2;
			c.NODE_OK = 8; c.NODE_NOK = 9;
			c.nodeAutoUpdateInterval = 45000; c.nodeSplitPos = 200;
			c.procArrayList = new ArrayList { new ProcObj("mono", "localhost", true) };
			c.procNumberOfProcs = 1;
			c.procAutoUpdate = true; c.procAutoUpdateInterval = 50000; c.procSplitPos = 200;
			c.dirArrayList = new ArrayList { new DirObj("tmp", alarms, 5, 1024, 1, true, false) };
			c.dirNumberOfDirs = 1;
			c.dirAutoUpdateInterval = 55000;
			c.fileArrayList = new ArrayList { new FileObj("log", "/tmp/giraffe.log", false, true, 0, false) };
			c.fileNumberOfFiles = 1;
			c.fileAutoUpdate = true; c.fileAutoUpdateInterval = 60000;
			c.webArrayList = new ArrayList { new WebObj("local", "http://127.0.0.1:1/", 0, true, false) };
			c.webNumberOfWebs = 1;
			c.webAutoUpdateInterval = 65000;
			c.showIp = true; c.showPathAndName = true; c.fileShowPathAndName = true; c.webShowNameAndUrl = true;
			// The static severity is saved here and restored in the finally block, because loading
			// the config overwrites it with "HIGH", as asserted below.
			string nodeDownSeverity = NodeObj.nodeDownSeverity;
			c.nodeDownSev = "HIGH"; c.procNotRespSev = ProcObj.procDownSeverity;
			c.dirFileCountExceeded = DirChecker.dirFileCountExceeded; c.dirFileSizeExceeded = DirChecker.dirFileSizeExceeded; c.dirAllExceeded = DirChecker.dirAllExceeded;
			c.fileMissingSev = FileObj.fileMissingSev; c.filePresentSev = FileObj.filePresentSev; c.fileExceedsSev = FileObj.fileExceedsSev;
			c.webGoneSev = WebObj.notReachableSev; c.webChangedSev = WebObj.chksumChangedSev;
			c.lvwColSorter = new ListViewColumnSorter();
			c.activeTimeout = 7; c.removeTimeout = 9; c.removeTimeoutEnabled = true;
			c.primAlarmPath = alarms;
			c.secAlarmPaths = new[] { Driver.NewFolder() };
			c.usingBigToolbar = false; c.selectedTab = 2;
			c.eventAlarmers = new[] { "NodeChecker" }; c.eventSeveritys = new[] { "HIGH" };
			c.mailAlarmers = new string[0]; c.mailSeveritys = new string[0]; c.mailAddresses = new string[0];
			c.SMTPServer = "127.0.0.1";
			// The window loads this file when it is shown, so it must be written before Show.
			c.Serializer(Giraffe.configFile);
			Giraffe g = Driver.NewGiraffe();
			try
			{
				Driver.Show(g);
			}
			finally
			{
				// The file is deleted even if startup fails, since
				// ExitClosesAndThisEditionSavesNothing expects no config file to exist.
				File.Delete(Giraffe.configFile);
			}
			try
			{
				Assert.Equal(2, Driver.Get<int>(g, "nodeNumberOfNodes"));
				Assert.Equal(2, Driver.Get<TreeView>(g, "nodeTree").Nodes.Count);
				Assert.Single(Driver.Get<TreeView>(g, "processTree").Nodes);
				Assert.Single(Driver.Get<ListView>(g, "dirList").Items);
				Assert.Single(Driver.Get<ListView>(g, "fileList").Items);
				Assert.Single(Driver.Get<ListView>(g, "webList").Items);
				Assert.Equal("loop2", ((NodeObj)g.nodeArrayList[1]).NodeName);
				// Each expected value pairs with a config field: timer1 has the node interval
				// 45000, timer2 the dir interval 55000, timer3 the proc interval 50000, timer4 the
				// file interval 60000 and timer5 the web interval 65000.
				Assert.Equal(new[] { 45000, 55000, 50000, 60000, 65000 }, new[] { "timer1", "timer2", "timer3", "timer4", "timer5" }.Select(t => Driver.Get<Timer>(g, t).Interval));
				// Only fileAutoUpdate and procAutoUpdate were set, and this checks that the file
				// timer was started from it.
				Assert.True(Driver.Get<Timer>(g, "timer4").Enabled);
				Assert.Equal(alarms, Driver.Get<string>(g, "primAlarmPath"));
				Assert.Equal(c.secAlarmPaths, Driver.Get<string[]>(g, "secAlarmPaths"));
				Assert.Equal("127.0.0.1", Driver.Get<string>(g, "SMTPServer"));
				Assert.Equal(new[] { "NodeChecker" }, Driver.Get<string[]>(g, "eventAlarmers"));
				Assert.Equal(9, Driver.Get<int>(g, "removeTimeout"));
				Assert.Equal("HIGH", NodeObj.nodeDownSeverity);
				Assert.Equal(2, Driver.Get<Crownwood.Magic.Controls.TabControl>(g, "tabControl1").SelectedIndex);
				// usingBigToolbar was false, so the small-toolbar menu item should come back
				// checked.
				Assert.True(Driver.Get<MenuItem>(g, "mnuViewToolbarSmall").Checked);
				Assert.True(Driver.Get<System.Threading.Thread>(g, "arThread").IsAlive);
			}
			finally
			{
				NodeObj.nodeDownSeverity = nodeDownSeverity;
				// Closing through the exit handler here stops the window from staying open into
				// later tests.
				Driver.Click(g, "mnuFileExit_Click");
			}
		}

		[Fact]
		public void TheSplashShowsTheEditionOnTheWindowsThreadAndClosesItself()
		{
			Giraffe g = new Giraffe();
			// This form is never closed, so its finalizer is suppressed.
			System.GC.SuppressFinalize(g);
			SplashScreen s = Driver.Splashes(g).Single();
			Assert.True(s.Visible);
			// The splash screen must belong to the test thread, which is the thread that created
			// the window.
			Assert.False(s.InvokeRequired);
			Assert.Equal("Version: demo", Driver.Get<Label>(s, "versionLabel").Text);
			// Messages are pumped for up to 3000 ms so the splash can close itself.
			Driver.Pump(3000, () => s.IsDisposed);
			Assert.True(s.IsDisposed);
		}

		[Fact]
		public void ChecksAndTheAlarmReaderChangeControlsOnlyOnTheWindowsThread()
		{
			string alarms = Driver.NewFolder();
			Giraffe g = Driver.NewGiraffe();
			Driver.Set(g, "primAlarmPath", alarms);
			Driver.Show(g);
			g.nodeArrayList.Add(new NodeObj("127.0.0.1", "loop", true, false));
			g.nodeNumberOfNodes++;
			// The node was added after Show, so its tree row is added by calling addNodeRow
			// directly.
			Driver.Call(g, "addNodeRow", g.nodeArrayList[0]);
			ArrayList threads = new ArrayList();
			// Each control change records the thread that raised it, so the assertion at the end
			// can check which threads touched controls.
			Driver.Get<StatusBar>(g, "statusBar1").Invalidated += delegate { threads.Add(System.Threading.Thread.CurrentThread); };
			Driver.Get<RichTextBox>(g, "nodeAlertTextBox").TextChanged += delegate { threads.Add(System.Threading.Thread.CurrentThread); };
			((NodeObj)g.nodeArrayList[0]).IsUpAndRunning = false;
			Driver.Click(g, "mnuViewRefreshNodes_Click");
			// Waits for the node-check thread to finish before the alarm reader is tested.
			Driver.Join(Driver.Get<System.Threading.Thread>(g, "ncThread"));
			new AlarmWriter(alarms).writeAlarm("backup", "HIGH", "Backup failed");
			ListView list = Driver.Get<ListView>(g, "alarmList");
			// Messages are pumped for up to 8000 ms, which lets the alarm reader deliver the
			// written alarm to the list.
			Driver.Pump(8000, () => list.Items.Count > 0);
			Assert.Single(list.Items);
			Assert.Contains("'loop' responding", Driver.Get<RichTextBox>(g, "nodeAlertTextBox").Text);
			Assert.NotEmpty(threads);
			// Every recorded control change must have happened on the test thread, which is the
			// windows thread.
			Assert.All(threads.Cast<System.Threading.Thread>(), t => Assert.Same(System.Threading.Thread.CurrentThread, t));
		}

		[Fact]
		public void ExitClosesAndThisEditionSavesNothing()
		{
			File.Delete(Giraffe.configFile);
			Giraffe g = Driver.NewGiraffe();
			Driver.Set(g, "primAlarmPath", Driver.NewFolder());
			Driver.Show(g);
			Assert.True(Driver.Get<System.Threading.Thread>(g, "arThread").IsAlive);

			Driver.Click(g, "mnuFileExit_Click");

			Assert.True(g.IsDisposed);
			Assert.False(File.Exists(Giraffe.configFile));
		}

		[Fact]
		public void ToolbarSizeSwitchesAndAButtonPerformsItsMenuItem()
		{
			Giraffe g = Driver.NewGiraffe();
			DotNetWidgets.DotNetToolbar bar = Driver.Get<DotNetWidgets.DotNetToolbar>(g, "mainToolbar");
			Driver.Click(g, "mnuViewToolbarSmall_Click");
			Assert.Same(Driver.Get<ImageList>(g, "smallIcons"), bar.ImageList);
			Driver.Click(g, "mnuViewToolbarLarge_Click");
			Assert.Same(Driver.Get<ImageList>(g, "largeIcons"), bar.ImageList);
			Assert.False(Driver.Get<MenuItem>(g, "mnuViewToolbarSmall").Checked);

			bool clicked = false;
			Driver.Get<MenuItem>(g, "mnuHelpAbout").Click += delegate { clicked = true; };
			// A bare button with its MenuInvoke set lets OnButtonClick be tested without any real
			// toolbar button.
			DotNetWidgets.DotNetToolbarButtonItem button = new DotNetWidgets.DotNetToolbarButtonItem();
			button.MenuInvoke = Driver.Get<MenuItem>(g, "mnuHelpAbout");
			// The About dialog opened by the menu item is closed with OK.
			Driver.Answer(f => Driver.Close(f, DialogResult.OK));
			Driver.Call(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(button));
			Assert.True(clicked);
			Assert.Equal("About Giraffe", Driver.Captions[Driver.Captions.Count - 1]);
		}

		[Fact]
		public void SendmailDeliversToTheSmtpServerAndRefusesAnEmptyRecipient()
		{
			Giraffe g = Driver.NewGiraffe();
			Driver.Set(g, "SMTPServer", "127.0.0.1");
			SmtpSink sink = new SmtpSink();
			// The first Send_Click runs with an empty recipient and should show an error box,
			// which the nested Answer closes; then the fields are filled in and the mail is sent.
			Driver.Answer(f =>
			{
				Driver.Answer(box => Driver.Close(box, DialogResult.OK));
				Driver.Click(f, "Send_Click");
				Driver.Get<TextBox>(f, "toBox").Text = "ops@example.com";
				Driver.Get<TextBox>(f, "subjectBox").Text = "Hello from a test";
				Driver.Get<TextBox>(f, "textBox").Text = "The body";
				Driver.Click(f, "Send_Click");
			});
			Driver.Click(g, "mnuToolsSendmail_Click");

			Assert.Contains("Giraffe Error Message", Driver.Captions);
			string mail = sink.Received();
			// The search starts at the RCPT command, so a match counts only when the address was
			// sent as a recipient.
			Assert.Contains("ops@example.com", mail.Substring(mail.IndexOf("RCPT")));
			Assert.Contains("Subject: Hello from a test", mail);
			Assert.Contains("The body", mail);
		}
	}
}
