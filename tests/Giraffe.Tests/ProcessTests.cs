/*
 * Tests the process-watch part of Giraffe, where each entry is a process name at a host, shown as
 * name@host. NewGiraffe gives a window an empty list and its own alarm folder, and adds any given
 * entries to the list, the counter and the tree. The tests add, clone and remove entries through
 * dialogs answered ahead by Driver, and refresh entries against the processes really running on
 * this machine. They also use the manager and export dialogs and the remote process viewer. The
 * test runner's own process name serves as one that is running.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Giraffe.Tests
{
	public class ProcessTests
	{
		static readonly string running = Process.GetCurrentProcess().ProcessName;

		static Giraffe NewGiraffe(string alarms, params ProcObj[] procs)
		{
			Giraffe g = Driver.NewGiraffe();
			Driver.Set(g, "procArrayList", new ArrayList());
			Driver.Set(g, "primAlarmPath", alarms);
			foreach (ProcObj p in procs)
			{
				Driver.Get<ArrayList>(g, "procArrayList").Add(p);
				Driver.Set(g, "procNumberOfProcs", Driver.Get<int>(g, "procNumberOfProcs") + 1);
				Driver.Call(g, "addProcRow", p);
			}
			return g;
		}

		static TreeView Tree(Giraffe g) { return Driver.Get<TreeView>(g, "processTree"); }

		static string Log(Giraffe g) { return Driver.Get<RichTextBox>(g, "processAlertTextBox").Text; }

		static void FillProc(Form f, string name, string host)
		{
			// Fills the process dialog and presses OK without closing it. A test can then press OK
			// again after a refusal, or close the dialog itself.
			Driver.Get<TextBox>(f, "procName").Text = name;
			Driver.Get<TextBox>(f, "procHost").Text = host;
			Driver.Call(f, "OK_Click", null, EventArgs.Empty);
		}

		static void Ok(Form f) { Driver.Close(f, DialogResult.OK); }

		[Fact]
		public void AddCloneAndRemoveProcesses()
		{
			Giraffe g = NewGiraffe(Driver.NewFolder());
			Driver.Answer(f => FillProc(f, running, "localhost"));
			Driver.Click(g, "mnuProcessesAdd_Click");
			Driver.Answer(f => FillProc(f, "giraffe_missing", "localhost"));
			Driver.Click(g, "mnuProcessesAdd_Click");
			// The clone of giraffe_missing is appended as entry 2. Entry 0, the running process,
			// is removed from the context menu after its confirmation. The manager then removes
			// index 1, which by then is the clone.
			Tree(g).SelectedNode = Tree(g).Nodes[1];
			Driver.Click(g, "mnuProcessesClone_Click");
			Driver.Answer(Ok);
			Tree(g).SelectedNode = Tree(g).Nodes[0];
			Driver.Click(g, "procContextRemove_Click");
			Driver.Answer(f => { Driver.Get<ListBox>(f, "procList").SetSelected(1, true); Driver.Call(f, "Remove_Click", null, EventArgs.Empty); Driver.Close(f, DialogResult.OK); });
			Driver.Click(g, "mnuProcessesRemove_Click");

			Assert.Equal(1, Driver.Get<int>(g, "procNumberOfProcs"));
			Assert.Equal("giraffe_missing@localhost", Tree(g).Nodes[0].Text);
			Assert.Equal("giraffe_missing@localhost", Driver.Get<ArrayList>(g, "procArrayList")[0].ToString());
		}

		[Fact]
		public void EmptyNameOrHostIsRefused()
		{
			Giraffe g = NewGiraffe(Driver.NewFolder());
			Driver.Captions.Clear();
			// OK with an empty name, then OK with an empty host, each raise an error box. The two
			// queued OK answers handle these before the dialog is cancelled with nothing added.
			Driver.Answer(f => { FillProc(f, "", "localhost"); FillProc(f, "x", ""); Driver.Close(f, DialogResult.Cancel); });
			Driver.Answer(Ok);
			Driver.Answer(Ok);
			Driver.Click(g, "mnuProcessesAdd_Click");
			Assert.Equal(0, Driver.Get<int>(g, "procNumberOfProcs"));
			Assert.Equal(new[] { "Add process", "Giraffe Error Message", "Giraffe Error Message" }, Driver.Captions.ToArray());

			// The change form, built directly, refuses an empty host the same way and leaves
			// newHost null.
			using (ChangeProcForm change = new ChangeProcForm("a", "localhost", true, new ProcObj[0], 0))
			{
				Driver.Answer(Ok);
				FillProc(change, "a", "");
				Assert.Null(change.newHost);
			}
		}

		[Fact]
		public void RefreshAllAndOneSetIconsLinesAndAlarms()
		{
			string alarms = Driver.NewFolder();
			// A copy of /bin/sleep under a name nothing else uses gives a process that exists only
			// while the test runs it.
			string exe = Path.Combine(Driver.NewFolder(), "giraffesleep5");
			File.Copy("/bin/sleep", exe);
			Giraffe g = NewGiraffe(alarms, new ProcObj(running.ToUpper(), "127.0.0.1", true), new ProcObj("giraffesleep5", "localhost", true), new ProcObj("giraffe_quiet", "localhost", false));

			Driver.Click(g, "mnuViewRefreshProcs_Click");
			Driver.Join(Driver.Get<System.Threading.Thread>(g, "pcThread"));
			// Image 10 marks a found process and 11 a missing one. Both missing entries are
			// logged, but only giraffesleep5, whose third argument is true, writes an alarm file.
			Assert.Equal(new[] { 10, 11, 11 }, new[] { Tree(g).Nodes[0].ImageIndex, Tree(g).Nodes[1].ImageIndex, Tree(g).Nodes[2].ImageIndex });
			Assert.Contains("'giraffesleep5@localhost' not responding", Log(g));
			Assert.Contains("'giraffe_quiet@localhost' not responding", Log(g));
			Assert.DoesNotContain(running.ToUpper(), Log(g));
			string[] files = Directory.GetFiles(alarms, "GIRAFFE_*.xml");
			Assert.Single(files);
			Assert.Contains("giraffesleep5@localhost : Process not responding", File.ReadAllText(files[0]));

			// sleep 30 keeps the copy alive during the single-entry refresh. It is killed in
			// finally so that no process is left behind.
			Process sleeper = Process.Start(exe, "30");
			try
			{
				Tree(g).SelectedNode = Tree(g).Nodes[1];
				Driver.Click(g, "procContextRefresh_Click");
			}
			finally { sleeper.Kill(); }
			Assert.Equal(10, Tree(g).Nodes[1].ImageIndex);
			Assert.Contains("'giraffesleep5@localhost' responding", Log(g));
			Assert.Equal("  ProcChecker done", Driver.Get<StatusBarPanel>(g, "statusBarPanel4").Text);
		}

		[Fact]
		public void ARunningProcessStaysFoundWhileOthersEnd()
		{
			ProcObj p = new ProcObj(running, "localhost", true);
			// bash starts 3000 short-lived processes while update is called 100 times. Every call
			// must still find the test's own process, even though others end during each listing.
			using (Process churn = Process.Start("bash", "-c \"for i in $(seq 1 3000); do /bin/true; done\""))
			{
				for (int i = 0; i < 100; i++)
					Assert.True(p.update());
				churn.Kill();
			}
		}

		[Fact]
		public void ManagerChangesAProcessAndTheInterval()
		{
			Giraffe g = NewGiraffe(Driver.NewFolder(), new ProcObj("a", "localhost", true), new ProcObj("b", "localhost", true));
			Driver.Answer(f =>
			{
				// The manager picks entry 1 and calls procChange_Click, whose change dialog takes
				// the second queued answer, c at 127.0.0.1. The manager then sets 60 seconds with
				// updates off.
				Driver.Get<ListBox>(f, "procListBox").SelectedIndex = 1;
				Driver.Call(f, "procChange_Click", null, EventArgs.Empty);
				Driver.Get<NumericUpDown>(f, "intervalValue").Value = 60;
				Driver.Get<CheckBox>(f, "autoUpdatesEnabled").Checked = false;
				Driver.Call(f, "OK_Click", null, EventArgs.Empty);
				Driver.Close(f, DialogResult.OK);
			});
			Driver.Answer(f => FillProc(f, "c", "127.0.0.1"));
			Driver.Click(g, "mnuProcessesManager_Click");

			Assert.Equal(new[] { "a@localhost", "c@127.0.0.1" }, new[] { Tree(g).Nodes[0].Text, Tree(g).Nodes[1].Text });
			Assert.Equal("c", ((ProcObj)Driver.Get<ArrayList>(g, "procArrayList")[1]).processName);
			// The 60 seconds are stored as 60000 ms on timer3, which stays disabled.
			Timer t = Driver.Get<Timer>(g, "timer3");
			Assert.Equal(60000, t.Interval);
			Assert.False(t.Enabled);
		}

		[Fact]
		public void ExportWritesAllFourFormats()
		{
			string dir = Driver.NewFolder();
			foreach (string ext in new[] { ".html", ".skv", ".csv", ".xml" })
			{
				// A save dialog reuses its window, which the driver answers once, so each format
				// gets its own window.
				Giraffe g = NewGiraffe(Driver.NewFolder(), new ProcObj("giraffe_missing", "localhost", true));
				Driver.Answer(f =>
				{
					// Only the save form's top-level controls are searched. The combo box showing
					// processStatus is its file name box, and the extension of the path chooses
					// the writer.
					foreach (Control c in f.Controls)
						if (c is ComboBox && c.Text == "processStatus")
							c.Text = Path.Combine(dir, "procs" + ext);
					foreach (Control c in f.Controls)
						if (c is Button && c.Text == "Save")
							((Button)c).PerformClick();
				});
				Driver.Click(g, "procContextExport_Click");
			}
			// HTML puts the name in a table cell and XML in a process element; skv and csv get the
			// same semicolon-separated line.
			Assert.Contains("<td>giraffe_missing</td>", File.ReadAllText(Path.Combine(dir, "procs.html")));
			Assert.Contains("True;giraffe_missing;localhost", File.ReadAllText(Path.Combine(dir, "procs.skv")));
			Assert.Contains("True;giraffe_missing;localhost", File.ReadAllText(Path.Combine(dir, "procs.csv")));
			Assert.Contains("<process>giraffe_missing</process>", File.ReadAllText(Path.Combine(dir, "procs.xml")));
		}

		[Fact]
		public void ClearLogEmptiesIt()
		{
			Giraffe g = NewGiraffe(Driver.NewFolder());
			Driver.Get<RichTextBox>(g, "processAlertTextBox").AppendText("line\n");
			Driver.Click(g, "mnuContextProcessLogClear_Click");
			Assert.Equal("", Log(g));
		}

		[Fact]
		public void RemoteViewerListsLocalhostAndRefusesEmptyOrUnreadableHosts()
		{
			Giraffe g = NewGiraffe(Driver.NewFolder());
			ArrayList names = new ArrayList();
			Driver.Captions.Clear();
			Driver.Answer(f =>
			{
				foreach (string host in new[] { "localhost", "", "127.0.0.2" })
				{
					Driver.Get<TextBox>(f, "hostName").Text = host;
					Driver.Call(f, "listButton_Click", null, EventArgs.Empty);
					if (host == "localhost")
						foreach (ListViewItem item in Driver.Get<ListView>(f, "procList").Items)
							names.Add(item.Text);
				}
				Driver.Close(f, DialogResult.Cancel);
			});
			Driver.Answer(Ok);
			Driver.Answer(Ok);
			Driver.Click(g, "mnuToolsRemTaskView_Click");
			Assert.Contains(running, names.ToArray());
			Assert.Equal(new[] { "Remote Process Viewer", "Giraffe Error Message", "Giraffe Error Message" }, Driver.Captions.ToArray());
		}
	}
}
