/*
 * Exercises the alarm side of the main window through Driver's reflection helpers. Alarms written
 * as GIRAFFE_*.xml files, by the AlarmWriter program or by WriteAlarm, are picked up once
 * startAlarmReader runs; each test pumps messages until the list fills, then aborts the reader
 * thread. Other tests add rows straight to the list and drive the details, deactivate, clear, sort
 * and export handlers. Each modal dialog a handler opens is answered by an action queued
 * beforehand with Answer, in the order the dialogs open. The settings tests fill the settings and
 * filter forms and read back the arrays and static severities they write, restoring the statics
 * afterwards. The last test points SMTP at a local sink to catch the mails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static Giraffe.Tests.Driver;

namespace Giraffe.Tests
{
	public class AlarmTests
	{
		/// <summary>
		/// Builds a window whose alarm settings come only from the arguments. Every filter array
		/// starts empty and every SMTP string blank, so nothing is logged or mailed unless a test
		/// sets them. With these timeouts the second test expects an alarm 5 minutes old to stay
		/// active, one 30 minutes old to be deactivated, and ones 2 or 3 hours old to be dropped.
		/// </summary>
		static Giraffe NewGiraffe(string prim, params string[] sec)
		{
			Giraffe g = Driver.NewGiraffe();
			Set(g, "primAlarmPath", prim);
			Set(g, "secAlarmPaths", sec);
			// The SMTP fields take strings and the others string arrays; the cast to object lets
			// the conditional hold both types.
			foreach (string f in new[] { "eventAlarmers", "eventSeveritys", "mailAlarmers", "mailSeveritys", "mailAddresses", "SMTPServer", "SMTPAccount", "SMTPPassword" })
				Set(g, f, f.StartsWith("SMTP") ? (object)"" : new string[0]);
			Set(g, "activeTimeout", 10);
			Set(g, "removeTimeout", 60);
			Set(g, "removeAutomatically", true);
			return g;
		}

		static ListView List(Giraffe g) { return Get<ListView>(g, "alarmList"); }

		/// <summary>The alarm list with its handle made, as on screen (selection and sorting need it).</summary>
		static ListView Shown(Giraffe g) { ListView l = List(g); Assert.NotEqual(IntPtr.Zero, l.Handle); return l; }

		/// <summary>
		/// Pump returns the same way whether done held or the 15 seconds ran out, so done is
		/// asserted again and a timeout fails the test instead of letting it go on with a
		/// half-filled list.
		/// </summary>
		static void Until(Func<bool> done)
		{
			// The reader hands its list changes to this thread.
			Pump(15000, done);
			Assert.True(done());
		}

		/// <summary>
		/// Callers abort the reader once the list holds what they waited for, so the assertions
		/// after it read a list that no longer changes.
		/// </summary>
		static void StopReader(Giraffe g) { Get<Thread>(g, "arThread").Abort(); }

		/// <summary>
		/// Writes an alarm file by hand with a time the test chooses, in the element order that
		/// AlarmWriterTests checks. The time goes in through DateTime.ToString, so the file carries
		/// the current culture's format.
		/// </summary>
		static void WriteAlarm(string dir, string name, string sev, string alarmer, DateTime time, string text)
		{
			File.WriteAllText(Path.Combine(dir, "GIRAFFE_" + name + ".xml"), "<alarm><severity>" + sev + "</severity><alarmer>" + alarmer + "</alarmer><time>" + time + "</time><text>" + text + "</text></alarm>");
		}

		/// <summary>
		/// Adds a row without the reader. Columns are an empty column 0, then first time, latest
		/// time, alarmer, text and severity, read back as SubItems 1 to 5. The tests treat image 0
		/// as an active alarm and image 1 as an inactive one.
		/// </summary>
		static ListViewItem Row(ListView l, int image, DateTime first, DateTime latest, string alarmer, string text, string sev)
		{
			ListViewItem i = new ListViewItem(new[] { "", first.ToString(), latest.ToString(), alarmer, text, sev });
			i.ImageIndex = image;
			l.Items.Add(i);
			return i;
		}

		static IEnumerable<ListViewItem> Rows(ListView l) { return l.Items.Cast<ListViewItem>(); }

		/// <summary>
		/// Alarm texts in list order; the sort and clear tests compare these.
		/// </summary>
		static string[] Texts(ListView l) { return Rows(l).Select(i => i.SubItems[4].Text).ToArray(); }

		[Fact]
		public void AlarmsFromThePrimaryAndASecondaryFolderAreListedWithTheirColour()
		{
			// Folder names that hold backslashes, as the default C:\GiraffeAlarms\ does here.
			string prim = Directory.CreateDirectory(Path.Combine(NewFolder(), @"C:\GiraffeAlarms")).FullName;
			string sec = Directory.CreateDirectory(Path.Combine(NewFolder(), @"D:\More")).FullName;
			// AlarmWriter runs as its own process and Run waits for it to exit, so all three files
			// exist before the reader starts. The severities are written in mixed case.
			Run("AlarmWriter.exe", prim, "NodeChecker", "router : Node not responding", "HIGH");
			Run("AlarmWriter.exe", sec, "backup", "Backup failed", "medium");
			Run("AlarmWriter.exe", sec, "disk", "Disk full", "LOW");
			Giraffe g = NewGiraffe(prim, sec);
			Call(g, "startAlarmReader");
			ListView l = List(g);
			// The wait also covers the secondary folder becoming empty, which the test expects of
			// files the reader has taken from it.
			Until(() => l.Items.Count == 3 && Directory.GetFiles(sec).Length == 0);
			StopReader(g);
			// Keying rows by severity also checks that "medium" is shown upper-cased and that no
			// two rows share a severity (ToDictionary throws on a duplicate key).
			Dictionary<string, ListViewItem> rows = Rows(l).ToDictionary(i => i.SubItems[5].Text);
			// Colours are compared by ARGB value, because Color equality also compares names, and
			// a named colour is not equal to the same colour built from numbers.
			Assert.Equal(new[] { Color.Tomato, Color.FromArgb(255, 255, 128), Color.White }.Select(c => c.ToArgb()), new[] { "HIGH", "MEDIUM", "LOW" }.Select(v => rows[v].SubItems[5].BackColor.ToArgb()));
			Assert.All(rows.Values, r => Assert.Equal(0, r.ImageIndex));
			// The column widths are expected to add up to exactly the list's client width.
			Assert.Equal(l.ClientSize.Width, l.Columns.Cast<ColumnHeader>().Sum(c => c.Width));
		}

		[Fact]
		public void RepeatsOfActiveAlarmsMergeAndTimeoutsDeactivateAndRemove()
		{
			string prim = NewFolder(), sec = NewFolder();
			DateTime now = DateTime.Now;
			Giraffe g = NewGiraffe(prim, sec);
			ListView l = List(g);
			// An existing inactive row for alarmer v. File 4, with the same alarmer and text, is
			// expected to add a second, active row rather than merge into this one.
			Row(l, 1, now.AddMinutes(-20), now.AddMinutes(-20), "v", "again", "LOW");
			// Files 1 and 3 differ only in the case of severity, alarmer and text. They are
			// expected to merge into one row that keeps file 1's time as first and file 3's as
			// latest.
			WriteAlarm(prim, "1", "HIGH", "x", now.AddMinutes(-5), "Disk full");
			// 30 minutes old, so it is expected to be listed but inactive.
			WriteAlarm(prim, "2", "LOW", "y", now.AddMinutes(-30), "stale");
			WriteAlarm(sec, "3", "high", "X", now.AddMinutes(-1), "DISK FULL");
			WriteAlarm(sec, "4", "LOW", "v", now, "again");
			// Files 5 and 6 are expected not to be listed. The wait for 4 rows counts x, y and the
			// two v rows.
			WriteAlarm(sec, "5", "LOW", "z", now.AddHours(-2), "old");
			WriteAlarm(sec, "6", "LOW", "w", now.AddHours(-3), "older");
			Call(g, "startAlarmReader");
			// The reader posts its list changes to this thread, so Until must pump messages for
			// the rows to appear.
			Until(() => l.Items.Count == 4 && Directory.GetFiles(sec).Length == 0);
			StopReader(g);
			ListViewItem disk = Rows(l).Single(i => i.SubItems[3].Text == "x");
			// The merged row: first time from file 1, latest time from file 3, image 0 (still
			// active).
			Assert.Equal(new[] { now.AddMinutes(-5).ToString(), now.AddMinutes(-1).ToString(), "0" }, new[] { disk.SubItems[1].Text, disk.SubItems[2].Text, disk.ImageIndex.ToString() });
			Assert.Equal(1, Rows(l).Single(i => i.SubItems[3].Text == "y").ImageIndex);
			Assert.Equal(new[] { 0, 1 }, Rows(l).Where(i => i.SubItems[3].Text == "v").Select(i => i.ImageIndex).OrderBy(i => i));
		}

		[Fact]
		public void DetailsDeactivateClearInactiveAndClearAll()
		{
			Giraffe g = NewGiraffe(NewFolder());
			ListView l = Shown(g);
			DateTime t = new DateTime(2026, 1, 2, 9, 30, 0);
			// Selected, so the double-click and deactivate handlers act on this row. Shown made
			// the handle, which selection needs.
			Row(l, 0, t, t.AddMinutes(5), "backup", "Backup failed", "MEDIUM").Selected = true;
			Row(l, 0, t, t, "disk", "Disk full", "LOW");
			string[] shown = null;
			// The details form is answered by reading its labels and text box, then cancelling it.
			Answer(f =>
			{
				shown = new[] { "firstAlarm", "latestAlarm", "alarmer", "severity", "activeLabel" }.Select(c => Get<Label>(f, c).Text).Concat(new[] { Get<TextBox>(f, "alarmText").Text }).ToArray();
				Close(f, DialogResult.Cancel);
			});
			Click(g, "alarmList_DoubleClick");
			Assert.Equal(new[] { t.ToString(), t.AddMinutes(5).ToString(), "backup", "MEDIUM", "Yes", "Backup failed" }, shown);

			// Yes in the confirmation is expected to deactivate the selected row.
			Answer(f => Close(f, DialogResult.Yes));
			Click(g, "alarmcontextDeactivate_Click");
			Answer(f => { shown = new[] { Get<Label>(f, "activeLabel").Text }; Close(f, DialogResult.Cancel); });
			// Enter in the list opens the same details form as a double click, and it now shows No
			// for the row deactivated above.
			Call(g, "alarmList_KeyPress", l, new KeyPressEventArgs('\r'));
			Assert.Equal(new[] { "No" }, shown);

			// Confirming "clear inactive" leaves only the disk row, which is still active.
			Answer(f => Close(f, DialogResult.OK));
			Click(g, "alarmContextClearInactive_Click");
			Assert.Equal(new[] { "Disk full" }, Texts(l));
			// Cancelling the clear-all confirmation keeps the row; the OK below removes it.
			Answer(f => Close(f, DialogResult.Cancel));
			Click(g, "alarmcontextClear_Click");
			Assert.Single(l.Items);
			Answer(f => Close(f, DialogResult.OK));
			Click(g, "alarmcontextClear_Click");
			Assert.Empty(l.Items);
		}

		[Fact]
		public void SortsByEachColumnDatesAsDatesTextIgnoringCase()
		{
			Giraffe g = NewGiraffe(NewFolder());
			ListView l = Shown(g);
			Row(l, 1, new DateTime(2025, 12, 1, 10, 0, 0), new DateTime(2026, 1, 2, 9, 0, 0), "Beta", "A-Zeta", "HIGH");
			Row(l, 0, new DateTime(2026, 1, 2, 9, 0, 0), new DateTime(2025, 12, 1, 10, 0, 0), "alpha", "B-eta", "MEDIUM");
			Row(l, 0, new DateTime(2026, 3, 1, 8, 0, 0), new DateTime(2025, 11, 15, 8, 0, 0), "gamma", "C-theta", "LOW");
			// Expected order after the first click on columns 1 to 5 (first time, latest time,
			// alarmer, text, severity); a second click reverses it. For the alarmer column, alpha,
			// Beta, gamma gives B-eta, A-Zeta, C-theta, so case is ignored. Severity goes HIGH,
			// LOW, MEDIUM, which is alphabetical order and not the order of levels.
			string[][] ascending = {
				new[] { "A-Zeta", "B-eta", "C-theta" }, new[] { "C-theta", "B-eta", "A-Zeta" }, new[] { "B-eta", "A-Zeta", "C-theta" },
				new[] { "A-Zeta", "B-eta", "C-theta" }, new[] { "A-Zeta", "C-theta", "B-eta" } };
			for (int c = 1; c <= 5; c++)
			{
				Call(g, "alarmList_ColumnClick", l, new ColumnClickEventArgs(c));
				Assert.Equal(ascending[c - 1], Texts(l));
				Call(g, "alarmList_ColumnClick", l, new ColumnClickEventArgs(c));
				Assert.Equal(ascending[c - 1].Reverse(), Texts(l));
			}
			// Column 0 is empty in every row. A-Zeta is last after the reversed severity sort and
			// is expected to stay last.
			Call(g, "alarmList_ColumnClick", l, new ColumnClickEventArgs(0));
			Assert.Equal("A-Zeta", Texts(l).Last());
		}

		[Fact]
		public void ExportsAlarmStatusInAllFourFormats()
		{
			Giraffe g = NewGiraffe(NewFolder());
			Row(List(g), 0, DateTime.Now, DateTime.Now, "backup", "Backup failed", "HIGH");
			string dir = NewFolder();
			foreach (string ext in new[] { "html", "skv", "csv", "xml" })
			{
				// Mono reuses a dialog's form, which Driver answers once: a new dialog each time.
				SaveFileDialog d = new SaveFileDialog();
				// The new dialog takes over the window's filter list, so its file types stay the
				// same.
				d.Filter = Get<SaveFileDialog>(g, "saveFileDialog1").Filter;
				Set(g, "saveFileDialog1", d);
				// The dialog is answered as a form: the path goes into its file name box and its
				// accept button is pressed.
				Answer(f => { Get<ComboBox>(d, "fileNameComboBox").Text = Path.Combine(dir, "a." + ext); ((Button)f.AcceptButton).PerformClick(); });
				Click(g, "alarmContextExport_Click");
			}
			// Carriage returns are stripped, so the check on the Active cell holds whatever line
			// ending the HTML uses.
			Assert.Contains("<td>True</td>\n<td>", File.ReadAllText(Path.Combine(dir, "a.html")).Replace("\r", ""));
			// The .skv file is expected to separate fields with ';'.
			Assert.Contains(";backup;Backup failed;HIGH;", File.ReadAllText(Path.Combine(dir, "a.skv")));
			// From the fourth line on, the .csv file is expected to match the .skv file line for
			// line.
			Assert.Equal(File.ReadAllLines(Path.Combine(dir, "a.skv")).Skip(3), File.ReadAllLines(Path.Combine(dir, "a.csv")).Skip(3));
			XmlDocument x = new XmlDocument();
			x.Load(Path.Combine(dir, "a.xml"));
			// The XML holds one element per row, named alarm_id0 for the first.
			Assert.Equal("HIGH", x.SelectSingleNode("//alarm_id0/Severity").InnerText);
			Assert.Equal("True", x.SelectSingleNode("//alarm_id0/Active").InnerText);
		}

		/// <summary>
		/// Fills the add filter form that FilterAddButton_Click opens. severity is the combo index,
		/// and the mail box is ticked only when an address is given.
		/// </summary>
		static void AddFilter(Form settings, string alarmer, int severity, bool toEvent, string mail)
		{
			Answer(a =>
			{
				Get<TextBox>(a, "alarmerTextBox").Text = alarmer;
				Get<ComboBox>(a, "severityCombo").SelectedIndex = severity;
				Get<CheckBox>(a, "eventCheck").Checked = toEvent;
				Get<CheckBox>(a, "mailCheck").Checked = mail != "";
				Get<TextBox>(a, "mailTextBox").Text = mail;
				Click(a, "OK_Click");
			});
			Click(settings, "FilterAddButton_Click");
		}

		static void PickDir(Form settings, string handler, string dir)
		{
			// The folder browser is answered by setting its dir field directly and closing it with
			// OK.
			Answer(d => { Set(d, "dir", dir); Close(d, DialogResult.OK); });
			Click(settings, handler);
		}

		[Fact]
		public void GeneralSettingsSetFoldersSeveritiesAndFiltersAndRestartTheReader()
		{
			string oldPrim = NewFolder(), prim = NewFolder(), sec1 = NewFolder(), sec2 = NewFolder();
			// The settings dialog writes these statics, so they are saved here and restored in
			// finally for the other tests.
			string[] saved = { NodeObj.nodeDownSeverity, ProcObj.procDownSeverity, DirChecker.dirAllExceeded };
			Giraffe g = NewGiraffe(oldPrim, sec1);
			bool refusedOpen = false;
			string browsed = null;
			Answer(f =>
			{
				// a browsed folder shows in the text box, and one typed over it is the one taken
				PickDir(f, "browsePrimary_Click", sec1);
				browsed = Get<TextBox>(f, "primAlarmPathTextBox").Text;
				Get<TextBox>(f, "primAlarmPathTextBox").Text = prim;
				PickDir(f, "browseSecondary_Click", sec2);
				Get<ListBox>(f, "secAlarmPathsListBox").SelectedIndex = 0;
				Click(f, "removeSecondary_Click");
				Get<ComboBox>(f, "nodeDownSevCombo").Text = "HIGH";
				Get<ComboBox>(f, "procNotRespSev").Text = "LOW";
				Get<ComboBox>(f, "dirFileSizeSev").Text = "HIGH";
				// Combo index 1 ends up as MEDIUM and index 0 as HIGH in the saved arrays.
				AddFilter(f, "backup", 1, true, "");
				AddFilter(f, "web", 0, true, "ops@example.org");
				// Removing the event part of the second filter leaves web only in the mail arrays,
				// as the flattened assertion shows: backup, MEDIUM, web, HIGH, then the address.
				Get<ListBox>(f, "listBox1").SelectedIndex = 1;
				Click(f, "filterRemoveEventButton_Click");
				// The first OK is refused with a message box, answered here, and the form stays
				// visible. After textBox1 is set, the second OK is accepted.
				Answer(m => Close(m, DialogResult.OK));
				Click(f, "OK_Click");
				refusedOpen = f.Visible;
				Get<TextBox>(f, "textBox1").Text = "127.0.0.1";
				Click(f, "OK_Click");
			});
			try
			{
				Click(g, "mnuSettingsGeneral_Click");
				Assert.True(refusedOpen);
				Assert.Equal(sec1, browsed);
				// Captions holds the refusing message box's caption.
				Assert.Contains("Giraffe message", Captions);
				Assert.Equal(new[] { sec2 }, Get<string[]>(g, "secAlarmPaths"));
				Assert.Equal(new[] { "backup", "MEDIUM", "web", "HIGH", "ops@example.org" }, new[] { "eventAlarmers", "eventSeveritys", "mailAlarmers", "mailSeveritys", "mailAddresses" }.SelectMany(m => Get<string[]>(g, m)));
				Assert.Equal(new[] { "HIGH", "LOW" }, new[] { NodeObj.nodeDownSeverity, ProcObj.procDownSeverity });

				// Two files of 2 bytes each, over the DirObj's thresholds of 1 file and 1 byte.
				string full = NewFolder();
				File.WriteAllText(Path.Combine(full, "a"), "12");
				File.WriteAllText(Path.Combine(full, "b"), "34");
				// A one-row list for the checker to write its counts into.
				ListView dirs = new ListView();
				dirs.Items.Add(new ListViewItem(new[] { "", "", "", "" }));
				// Over both thresholds, so the alarm carries the "both" severity, into the new primary folder.
				new DirChecker(new System.Collections.ArrayList { new DirObj("full", full, 1, 1, 0, true, true) }, dirs, new StatusBarPanel(), prim).refreshDirs();
				// Written into the new secondary folder. Both alarms are expected as rows, which
				// shows the reader was restarted on the new folders.
				Run("AlarmWriter.exe", sec2, "backup", "Backup failed", "LOW");
				ListView l = List(g);
				// asserted once the reader has had its passes, as a stop in the middle of one shows a message
				Until(() => l.Items.Count == 2);
				Assert.Equal(prim, Get<string>(g, "primAlarmPath"));
				// HIGH is the value given to dirFileSizeSev, which the test expects for an alarm
				// over both thresholds.
				Assert.Equal("HIGH", Rows(l).Single(i => i.SubItems[3].Text == "DirChecker").SubItems[5].Text);
			}
			finally
			{
				// In finally, so a failing assertion leaves no reader running.
				StopReader(g);
				NodeObj.nodeDownSeverity = saved[0];
				ProcObj.procDownSeverity = saved[1];
				DirChecker.dirAllExceeded = saved[2];
			}
		}

		[Fact]
		public void AddFilterRefusesNoTargetAndMailWithoutAnAddress()
		{
			AddFilterForm a = new AddFilterForm();
			Get<TextBox>(a, "alarmerTextBox").Text = "backup";
			// Neither event nor mail is ticked, so OK is refused with a message box.
			Answer(m => Close(m, DialogResult.OK));
			Click(a, "OK_Click");
			// Mail ticked with no address is refused too: DialogResult stays None and fAlarmer is
			// not set.
			Get<CheckBox>(a, "mailCheck").Checked = true;
			Answer(m => Close(m, DialogResult.OK));
			Click(a, "OK_Click");
			Assert.Equal(DialogResult.None, a.DialogResult);
			Assert.Null(a.fAlarmer);
			Get<TextBox>(a, "mailTextBox").Text = "ops@example.org";
			Click(a, "OK_Click");
			Assert.Equal(DialogResult.OK, a.DialogResult);
			// With no severity chosen the filter defaults to HIGH, and the event box stays
			// unticked.
			Assert.Equal(new object[] { "backup", "HIGH", false, true, "ops@example.org" }, new object[] { a.fAlarmer, a.fSeverity, a.fEvent, a.fEmail, a.fEmails });
			a.Dispose();
		}

		/// <summary>An SMTP sink: every command gets 250, DATA keeps the lines up to ".".</summary>
		static void Sink(TcpListener l, List<string> mails)
		{
			try
			{
				while (true)
					using (TcpClient c = l.AcceptTcpClient())
					{
						StreamReader r = new StreamReader(c.GetStream());
						// SMTP lines end in CRLF. AutoFlush sends each reply at once, because the
						// client waits for it before its next command.
						StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
						w.WriteLine("220 sink");
						// The session ends on QUIT or when the client closes the connection
						// (ReadLine returns null).
						for (string line = r.ReadLine(); line != null && !line.StartsWith("QUIT"); line = r.ReadLine())
						{
							if (line.StartsWith("DATA"))
							{
								w.WriteLine("354 go on");
								string mail = "";
								for (line = r.ReadLine(); line != "."; line = r.ReadLine())
									mail += line + "\n";
								// Locked because the test thread reads mails while this thread
								// adds to it.
								lock (mails) mails.Add(mail);
							}
							// After DATA, this 250 acknowledges the whole message.
							w.WriteLine("250 ok");
						}
						w.WriteLine("221 bye");
					}
			}
			catch (Exception)
			{
				// the listener was stopped
			}
		}

		[Fact]
		public void NewAlarmsGoToTheEventLogAndByMailWhenAFilterTakesTheirAlarmerAndLevel()
		{
			string log = NewFolder(), prim = NewFolder();
			// Event log entries go to files under log, one file per entry, which the test counts.
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + log);
			List<string> mails = new List<string>();
			TcpListener sink = new TcpListener(IPAddress.Parse("127.0.0.25"), 25);
			sink.Start();
			new Thread(() => Sink(sink, mails)) { IsBackground = true }.Start();
			Giraffe g = NewGiraffe(prim);
			Set(g, "SMTPServer", "127.0.0.25");
			// Event filters pair alarmer and severity by index. A LOW alarm matches only the
			// BACKUP/LOW filter, MEDIUM matches two filters and HIGH all three, giving the
			// expected 1, 2 and 3 entries. This shows the alarmer match ignores case and a filter
			// takes its level and above.
			Set(g, "eventAlarmers", new[] { "backup", "backup", "BACKUP" });
			Set(g, "eventSeveritys", new[] { "HIGH", "MEDIUM", "LOW" });
			string[] levels = { "LOW", "MEDIUM", "HIGH" };
			Set(g, "mailAlarmers", new[] { "backup" });
			// One mail filter at MEDIUM, so the MEDIUM and HIGH alarms are mailed and the LOW one
			// is not: two mails.
			Set(g, "mailSeveritys", new[] { "MEDIUM" });
			Set(g, "mailAddresses", new[] { "ops@example.org" });
			foreach (string s in levels)
				Run("AlarmWriter.exe", prim, "backup", "Backup " + s + " with free < 5%", s);
			// disk matches no filter, so the 6 log files are the backup entries alone.
			Run("AlarmWriter.exe", prim, "disk", "Disk full", "HIGH");
			Call(g, "startAlarmReader");
			string dir = Path.Combine(log, "GiraffeLog");
			Until(() => Directory.Exists(dir) && Directory.GetFiles(dir).Length == 6 && mails.Count == 2);
			StopReader(g);
			sink.Stop();
			string[] entries = Directory.GetFiles(dir).Select(File.ReadAllText).ToArray();
			Assert.Equal(new[] { 1, 2, 3 }, levels.Select(s => entries.Count(e => e.Contains("Backup " + s))));
			Assert.Equal(new[] { 0, 1, 1 }, levels.Select(s => mails.Count(m => m.Contains("Backup " + s))));
			Assert.All(mails, m => Assert.Contains("To: <ops@example.org>", m));
			// the alarm's text reads in the mail as it stands in the file
			Assert.All(mails, m => Assert.Contains("with free &lt; 5%</b>", m));
		}
	}
}
