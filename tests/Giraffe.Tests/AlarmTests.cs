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

namespace Giraffe.Tests
{
	public class AlarmTests
	{
		static Giraffe NewGiraffe(string prim, params string[] sec)
		{
			Giraffe g = new Giraffe();
			// Its finalizer would call Dispose, which aborts an arThread that may not exist.
			GC.SuppressFinalize(g);
			Driver.Set(g, "primAlarmPath", prim);
			Driver.Set(g, "secAlarmPaths", sec);
			foreach (string f in new[] { "eventAlarmers", "eventSeveritys", "mailAlarmers", "mailSeveritys", "mailAddresses" })
				Driver.Set(g, f, new string[0]);
			foreach (string f in new[] { "SMTPServer", "SMTPAccount", "SMTPPassword" })
				Driver.Set(g, f, "");
			Driver.Set(g, "activeTimeout", 10);
			Driver.Set(g, "removeTimeout", 60);
			Driver.Set(g, "removeAutomatically", true);
			return g;
		}

		static ListView List(Giraffe g) { return Driver.Get<ListView>(g, "alarmList"); }

		/// <summary>The alarm list with its handle made, as on screen (selection and sorting need it).</summary>
		static ListView Shown(Giraffe g)
		{
			ListView l = List(g);
			Assert.NotEqual(IntPtr.Zero, l.Handle);
			return l;
		}

		static void Until(Func<bool> done)
		{
			for (int i = 0; i < 150 && !done(); i++)
				Thread.Sleep(100);
			Assert.True(done());
		}

		static void StopReader(Giraffe g) { Driver.Get<Thread>(g, "arThread").Abort(); }

		static void WriteAlarm(string dir, string name, string sev, string alarmer, DateTime time, string text)
		{
			File.WriteAllText(Path.Combine(dir, "GIRAFFE_" + name + ".xml"), "<alarm><severity>" + sev + "</severity><alarmer>" + alarmer + "</alarmer><time>" + time + "</time><text>" + text + "</text></alarm>");
		}

		static ListViewItem Row(ListView l, int image, DateTime first, DateTime latest, string alarmer, string text, string sev)
		{
			ListViewItem i = new ListViewItem(new[] { "", first.ToString(), latest.ToString(), alarmer, text, sev });
			i.ImageIndex = image;
			l.Items.Add(i);
			return i;
		}

		static string[] Texts(ListView l) { return l.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).ToArray(); }

		[Fact]
		public void AlarmsFromThePrimaryAndASecondaryFolderAreListedWithTheirColour()
		{
			string prim = Driver.NewFolder(), sec = Driver.NewFolder();
			Driver.Run("AlarmWriter.exe", prim, "NodeChecker", "router : Node not responding", "HIGH");
			Driver.Run("AlarmWriter.exe", sec, "backup", "Backup failed", "medium");
			Driver.Run("AlarmWriter.exe", sec, "disk", "Disk full", "LOW");
			Giraffe g = NewGiraffe(prim, sec);
			Driver.Call(g, "startAlarmReader");
			ListView l = List(g);
			Until(() => l.Items.Count == 3 && Directory.GetFiles(sec).Length == 0);
			StopReader(g);
			Dictionary<string, ListViewItem> rows = l.Items.Cast<ListViewItem>().ToDictionary(i => i.SubItems[5].Text);
			Assert.Equal(Color.Tomato.ToArgb(), rows["HIGH"].SubItems[5].BackColor.ToArgb());
			Assert.Equal(Color.FromArgb(255, 255, 128).ToArgb(), rows["MEDIUM"].SubItems[5].BackColor.ToArgb());
			Assert.Equal(Color.White.ToArgb(), rows["LOW"].SubItems[5].BackColor.ToArgb());
			Assert.Equal("Backup failed", rows["MEDIUM"].SubItems[4].Text);
			Assert.All(rows.Values, r => Assert.Equal(0, r.ImageIndex));
			Assert.Empty(Directory.GetFiles(prim));
			Assert.Equal(l.ClientSize.Width, l.Columns.Cast<ColumnHeader>().Sum(c => c.Width));
		}

		[Fact]
		public void RepeatsOfActiveAlarmsMergeAndTimeoutsDeactivateAndRemove()
		{
			string prim = Driver.NewFolder(), sec = Driver.NewFolder();
			DateTime now = DateTime.Now;
			Giraffe g = NewGiraffe(prim, sec);
			ListView l = List(g);
			Row(l, 1, now.AddMinutes(-20), now.AddMinutes(-20), "v", "again", "LOW");
			WriteAlarm(prim, "1", "HIGH", "x", now.AddMinutes(-5), "Disk full");
			WriteAlarm(prim, "2", "LOW", "y", now.AddMinutes(-30), "stale");
			WriteAlarm(sec, "3", "high", "X", now.AddMinutes(-1), "DISK FULL");
			WriteAlarm(sec, "4", "LOW", "v", now, "again");
			WriteAlarm(sec, "5", "LOW", "z", now.AddHours(-2), "old");
			WriteAlarm(sec, "6", "LOW", "w", now.AddHours(-3), "older");
			Driver.Call(g, "startAlarmReader");
			Until(() => l.Items.Count == 4 && Directory.GetFiles(sec).Length == 0);
			StopReader(g);
			ListViewItem disk = l.Items.Cast<ListViewItem>().Single(i => i.SubItems[3].Text == "x");
			Assert.Equal(now.AddMinutes(-5).ToString(), disk.SubItems[1].Text);
			Assert.Equal(now.AddMinutes(-1).ToString(), disk.SubItems[2].Text);
			Assert.Equal(0, disk.ImageIndex);
			Assert.Equal(1, l.Items.Cast<ListViewItem>().Single(i => i.SubItems[3].Text == "y").ImageIndex);
			Assert.Equal(new[] { 0, 1 }, l.Items.Cast<ListViewItem>().Where(i => i.SubItems[3].Text == "v").Select(i => i.ImageIndex).OrderBy(i => i));
		}

		[Fact]
		public void DetailsDeactivateClearInactiveAndClearAll()
		{
			Giraffe g = NewGiraffe(Driver.NewFolder());
			ListView l = Shown(g);
			DateTime t = new DateTime(2026, 1, 2, 9, 30, 0);
			Row(l, 0, t, t.AddMinutes(5), "backup", "Backup failed", "MEDIUM").Selected = true;
			Row(l, 0, t, t, "disk", "Disk full", "LOW");
			string[] shown = null;
			Driver.Answer(f =>
			{
				shown = new[] { "firstAlarm", "latestAlarm", "alarmer", "severity", "activeLabel" }.Select(c => Driver.Get<Label>(f, c).Text).Concat(new[] { Driver.Get<TextBox>(f, "alarmText").Text }).ToArray();
				Driver.Close(f, DialogResult.Cancel);
			});
			Driver.Click(g, "alarmList_DoubleClick");
			Assert.Equal(new[] { t.ToString(), t.AddMinutes(5).ToString(), "backup", "MEDIUM", "Yes", "Backup failed" }, shown);

			Driver.Answer(f => Driver.Close(f, DialogResult.Yes));
			Driver.Click(g, "alarmcontextDeactivate_Click");
			Driver.Answer(f => { shown = new[] { Driver.Get<Label>(f, "activeLabel").Text }; Driver.Close(f, DialogResult.Cancel); });
			Driver.Call(g, "alarmList_KeyPress", l, new KeyPressEventArgs('\r'));
			Assert.Equal(new[] { "No" }, shown);

			Driver.Answer(f => Driver.Close(f, DialogResult.OK));
			Driver.Click(g, "alarmContextClearInactive_Click");
			Assert.Equal(new[] { "Disk full" }, Texts(l));
			Driver.Answer(f => Driver.Close(f, DialogResult.Cancel));
			Driver.Click(g, "alarmcontextClear_Click");
			Assert.Single(l.Items);
			Driver.Answer(f => Driver.Close(f, DialogResult.OK));
			Driver.Click(g, "alarmcontextClear_Click");
			Assert.Empty(l.Items);
			Assert.Equal(new[] { "Alarm details", "Giraffe Question", "Alarm details", "Confirm alarm clearing", "Confirm alarm clearing", "Confirm alarm clearing" }, Driver.Captions.Skip(Driver.Captions.Count - 6));
		}

		[Fact]
		public void SortsByEachColumnDatesAsDatesTextIgnoringCase()
		{
			Giraffe g = NewGiraffe(Driver.NewFolder());
			ListView l = Shown(g);
			Row(l, 1, new DateTime(2025, 12, 1, 10, 0, 0), new DateTime(2026, 1, 2, 9, 0, 0), "Beta", "A-Zeta", "HIGH");
			Row(l, 0, new DateTime(2026, 1, 2, 9, 0, 0), new DateTime(2025, 12, 1, 10, 0, 0), "alpha", "B-eta", "MEDIUM");
			Row(l, 0, new DateTime(2026, 3, 1, 8, 0, 0), new DateTime(2025, 11, 15, 8, 0, 0), "gamma", "C-theta", "LOW");
			string[][] ascending = {
				new[] { "A-Zeta", "B-eta", "C-theta" }, new[] { "C-theta", "B-eta", "A-Zeta" }, new[] { "B-eta", "A-Zeta", "C-theta" },
				new[] { "A-Zeta", "B-eta", "C-theta" }, new[] { "A-Zeta", "C-theta", "B-eta" } };
			for (int c = 1; c <= 5; c++)
			{
				Driver.Call(g, "alarmList_ColumnClick", l, new ColumnClickEventArgs(c));
				Assert.Equal(ascending[c - 1], Texts(l));
				Driver.Call(g, "alarmList_ColumnClick", l, new ColumnClickEventArgs(c));
				Assert.Equal(ascending[c - 1].Reverse(), Texts(l));
			}
			Driver.Call(g, "alarmList_ColumnClick", l, new ColumnClickEventArgs(0));
			Assert.Equal("A-Zeta", Texts(l).Last());
		}

		[Fact]
		public void ExportsAlarmStatusInAllFourFormats()
		{
			Giraffe g = NewGiraffe(Driver.NewFolder());
			Row(List(g), 0, DateTime.Now, DateTime.Now, "backup", "Backup failed", "HIGH");
			string dir = Driver.NewFolder();
			foreach (string ext in new[] { "html", "skv", "csv", "xml" })
			{
				// Mono reuses a dialog's form, which Driver answers once, so each export gets a new
				// dialog like the designer's; its name is typed into the file name box, then Save.
				SaveFileDialog d = new SaveFileDialog();
				d.Filter = Driver.Get<SaveFileDialog>(g, "saveFileDialog1").Filter;
				Driver.Set(g, "saveFileDialog1", d);
				Driver.Answer(f => { Driver.Get<ComboBox>(d, "fileNameComboBox").Text = Path.Combine(dir, "a." + ext); ((Button)f.AcceptButton).PerformClick(); });
				Driver.Click(g, "alarmContextExport_Click");
			}
			Assert.Contains("<td>True</td>\n<td>", File.ReadAllText(Path.Combine(dir, "a.html")).Replace("\r", ""));
			Assert.Contains(";backup;Backup failed;HIGH;", File.ReadAllText(Path.Combine(dir, "a.skv")));
			Assert.Equal(File.ReadAllLines(Path.Combine(dir, "a.skv")).Skip(3), File.ReadAllLines(Path.Combine(dir, "a.csv")).Skip(3));
			XmlDocument x = new XmlDocument();
			x.Load(Path.Combine(dir, "a.xml"));
			Assert.Equal("HIGH", x.SelectSingleNode("//alarm_id0/Severity").InnerText);
			Assert.Equal("True", x.SelectSingleNode("//alarm_id0/Active").InnerText);
		}

		static void AddFilter(Form settings, string alarmer, int severity, bool toEvent, string mail)
		{
			Driver.Answer(a =>
			{
				Driver.Get<TextBox>(a, "alarmerTextBox").Text = alarmer;
				Driver.Get<ComboBox>(a, "severityCombo").SelectedIndex = severity;
				Driver.Get<CheckBox>(a, "eventCheck").Checked = toEvent;
				Driver.Get<CheckBox>(a, "mailCheck").Checked = mail != "";
				Driver.Get<TextBox>(a, "mailTextBox").Text = mail;
				Driver.Click(a, "OK_Click");
			});
			Driver.Click(settings, "FilterAddButton_Click");
		}

		static void PickDir(Form settings, string handler, string dir)
		{
			Driver.Answer(d => { Driver.Set(d, "dir", dir); Driver.Close(d, DialogResult.OK); });
			Driver.Click(settings, handler);
		}

		[Fact]
		public void GeneralSettingsSetFoldersSeveritiesAndFiltersAndRestartTheReader()
		{
			string oldPrim = Driver.NewFolder(), prim = Driver.NewFolder(), sec1 = Driver.NewFolder(), sec2 = Driver.NewFolder();
			string[] saved = { NodeObj.nodeDownSeverity, ProcObj.procDownSeverity, DirChecker.dirAllExceeded };
			Giraffe g = NewGiraffe(oldPrim, sec1);
			bool refusedOpen = false;
			// Each step runs from the settings dialog's own loop, so that the dialogs it opens are answered.
			Driver.Answer(f => f.BeginInvoke((Action)(() =>
			{
				PickDir(f, "browsePrimary_Click", prim);
				PickDir(f, "browseSecondary_Click", sec2);
				Driver.Get<ListBox>(f, "secAlarmPathsListBox").SelectedIndex = 0;
				Driver.Click(f, "removeSecondary_Click");
				Driver.Get<ComboBox>(f, "nodeDownSevCombo").Text = "HIGH";
				Driver.Get<ComboBox>(f, "procNotRespSev").Text = "LOW";
				Driver.Get<ComboBox>(f, "dirFileSizeSev").Text = "HIGH";
				AddFilter(f, "backup", 1, true, "");
				AddFilter(f, "web", 0, true, "ops@example.org");
				Driver.Get<ListBox>(f, "listBox1").SelectedIndex = 1;
				Driver.Click(f, "filterRemoveEventButton_Click");
				Driver.Answer(m => Driver.Close(m, DialogResult.OK));
				Driver.Click(f, "OK_Click");
				refusedOpen = f.Visible;
				Driver.Get<TextBox>(f, "textBox1").Text = "127.0.0.1";
				Driver.Click(f, "OK_Click");
			})));
			try
			{
				Driver.Click(g, "mnuSettingsGeneral_Click");
				Assert.True(refusedOpen);
				Assert.Contains("Giraffe message", Driver.Captions);
				Assert.Equal(prim, Driver.Get<string>(g, "primAlarmPath"));
				Assert.Equal(new[] { sec2 }, Driver.Get<string[]>(g, "secAlarmPaths"));
				Assert.Equal(new[] { "backup", "MEDIUM" }, Driver.Get<string[]>(g, "eventAlarmers").Concat(Driver.Get<string[]>(g, "eventSeveritys")));
				Assert.Equal(new[] { "web", "HIGH", "ops@example.org" }, new[] { "mailAlarmers", "mailSeveritys", "mailAddresses" }.SelectMany(m => Driver.Get<string[]>(g, m)));
				Assert.Equal("127.0.0.1", Driver.Get<string>(g, "SMTPServer"));
				Assert.Equal(new[] { "HIGH", "LOW" }, new[] { NodeObj.nodeDownSeverity, ProcObj.procDownSeverity });

				string full = Driver.NewFolder();
				File.WriteAllText(Path.Combine(full, "a"), "12");
				File.WriteAllText(Path.Combine(full, "b"), "34");
				ListView dirs = new ListView();
				dirs.Items.Add(new ListViewItem(new[] { "", "", "", "" }));
				new DirChecker(new System.Collections.ArrayList { new DirObj("full", full, 1, 1, 0, true, true) }, dirs, new StatusBarPanel(), prim).refreshDirs();
				Driver.Run("AlarmWriter.exe", sec2, "backup", "Backup failed", "LOW");
				ListView l = List(g);
				Until(() => l.Items.Count == 2);
				Assert.Equal("HIGH", l.Items.Cast<ListViewItem>().Single(i => i.SubItems[3].Text == "DirChecker").SubItems[5].Text);
			}
			finally
			{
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
			Driver.Get<TextBox>(a, "alarmerTextBox").Text = "backup";
			Driver.Answer(m => Driver.Close(m, DialogResult.OK));
			Driver.Click(a, "OK_Click");
			Driver.Get<CheckBox>(a, "mailCheck").Checked = true;
			Driver.Answer(m => Driver.Close(m, DialogResult.OK));
			Driver.Click(a, "OK_Click");
			Assert.Equal(DialogResult.None, a.DialogResult);
			Assert.Null(a.fAlarmer);
			Driver.Get<TextBox>(a, "mailTextBox").Text = "ops@example.org";
			Driver.Click(a, "OK_Click");
			Assert.Equal(DialogResult.OK, a.DialogResult);
			Assert.Equal(new object[] { "backup", "HIGH", false, true, "ops@example.org" }, new object[] { a.fAlarmer, a.fSeverity, a.fEvent, a.fEmail, a.fEmails });
			a.Dispose();
		}

		static void Sink(TcpListener l, List<string> mails)
		{
			try
			{
				while (true)
					using (TcpClient c = l.AcceptTcpClient())
					{
						StreamReader r = new StreamReader(c.GetStream());
						StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
						w.WriteLine("220 sink");
						string line, mail = null;
						while ((line = r.ReadLine()) != null && !line.StartsWith("QUIT"))
						{
							if (mail != null && line != ".")
							{
								mail += line + "\n";
								continue;
							}
							if (line == ".")
							{
								lock (mails) mails.Add(mail);
								mail = null;
							}
							if (line.StartsWith("DATA"))
								mail = "";
							w.WriteLine(mail == "" ? "354 go on" : "250 ok");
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
			string log = Driver.NewFolder(), prim = Driver.NewFolder();
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + log);
			List<string> mails = new List<string>();
			TcpListener sink = new TcpListener(IPAddress.Parse("127.0.0.25"), 25);
			sink.Start();
			new Thread(() => Sink(sink, mails)) { IsBackground = true }.Start();
			Giraffe g = NewGiraffe(prim);
			Driver.Set(g, "SMTPServer", "127.0.0.25");
			Driver.Set(g, "eventAlarmers", new[] { "backup", "backup", "BACKUP" });
			Driver.Set(g, "eventSeveritys", new[] { "HIGH", "MEDIUM", "LOW" });
			Driver.Set(g, "mailAlarmers", new[] { "backup" });
			Driver.Set(g, "mailSeveritys", new[] { "MEDIUM" });
			Driver.Set(g, "mailAddresses", new[] { "ops@example.org" });
			foreach (string s in new[] { "LOW", "MEDIUM", "HIGH" })
				Driver.Run("AlarmWriter.exe", prim, "backup", "Backup " + s, s);
			Driver.Run("AlarmWriter.exe", prim, "disk", "Disk full", "HIGH");
			Driver.Call(g, "startAlarmReader");
			string dir = Path.Combine(log, "GiraffeLog");
			Until(() => Directory.Exists(dir) && Directory.GetFiles(dir).Length == 6 && mails.Count == 2);
			StopReader(g);
			sink.Stop();
			string[] entries = Directory.GetFiles(dir).Select(File.ReadAllText).ToArray();
			Assert.Equal(new[] { 1, 2, 3 }, new[] { "LOW", "MEDIUM", "HIGH" }.Select(s => entries.Count(e => e.Contains("Backup " + s))));
			Assert.Equal(new[] { 0, 1, 1 }, new[] { "LOW", "MEDIUM", "HIGH" }.Select(s => mails.Count(m => m.Contains("Backup " + s))));
			Assert.All(mails, m => Assert.Contains("To: <ops@example.org>", m));
		}
	}
}
