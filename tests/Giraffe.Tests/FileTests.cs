/*
 * Drives the file-watch part of the Giraffe window through its menu handlers and dialogs, with
 * Driver answering each dialog before the click that opens it. NewGiraffe gives each test an empty
 * file list and its own alarm folder. Add, Select, Run and Row then add entries, pick rows, start
 * a refresh and wait for its worker thread, and read a row's cells. The tests cover adding,
 * cloning and removing entries, refresh results and the alarm XML they write, the file manager
 * dialog, the export writers, and a round trip of the configuration through XmlSerializer.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Giraffe.Tests
{
	public class FileTests
	{
		/// <summary>
		/// Replaces the list and the alarm path so each test starts with no entries and a folder of
		/// its own, where refresh writes its GIRAFFE_*.xml alarm files.
		/// </summary>
		private static Giraffe NewGiraffe(string alarms)
		{
			Giraffe g = Driver.NewGiraffe();
			Driver.Set(g, "fileArrayList", new ArrayList());
			Driver.Set(g, "primAlarmPath", alarms);
			return g;
		}

		/// <summary>Adds a file through Files > Add file; check names the alarm box to tick.</summary>
		private static void Add(object g, string name, string path, string check, int threshold = 0, int unit = 0)
		{
			// The answer is queued before the click because the dialog opens inside
			// mnuFilesAdd_Click. The unit is the byteCombo index: index 1 turns a threshold of 1
			// into 1024 B, as the first test shows.
			Driver.Answer(f =>
			{
				Driver.Get<TextBox>(f, "fileName").Text = name;
				Driver.Get<TextBox>(f, "filePath").Text = path;
				Driver.Get<CheckBox>(f, check).Checked = true;
				Driver.Get<NumericUpDown>(f, "fileThresholdSize").Value = threshold;
				Driver.Get<ComboBox>(f, "byteCombo").SelectedIndex = unit;
				Driver.Get<Button>(f, "OK").PerformClick();
			});
			Driver.Click(g, "mnuFilesAdd_Click");
		}

		private static ListView List(object g)
		{
			return Driver.Get<ListView>(g, "fileList");
		}

		/// <summary>
		/// Sets exactly one row selected and clears every other, so a context-menu handler sees
		/// just that row.
		/// </summary>
		private static void Select(object g, int row)
		{
			foreach (ListViewItem item in List(g).Items)
				item.Selected = item.Index == row;
		}

		/// <summary>
		/// Refresh handlers do their work on the thread stored in fcThread, so the test joins it
		/// before reading the list.
		/// </summary>
		private static void Run(object g, string handler)
		{
			Driver.Click(g, handler);
			Driver.Join(Driver.Get<Thread>(g, "fcThread"));
		}

		/// <summary>
		/// Returns each cell text of a row. As the asserts use them, these are name and path,
		/// whether the file exists, the rule, the size and the size threshold.
		/// </summary>
		private static string[] Row(object g, int row)
		{
			return List(g).Items[row].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
		}

		[Fact]
		public void AddCloneAndRemoveFilesAndRefuseEmptyOrDuplicateNames()
		{
			string dir = Driver.NewFolder();
			Giraffe g = NewGiraffe(dir);
			Add(g, "must", Path.Combine(dir, "a"), "alarmMissingCheck");
			Add(g, "cannot", Path.Combine(dir, "b"), "alarmPresentCheck");
			Add(g, "big", Path.Combine(dir, "c"), "alarmSizeCheck", 1, 1);
			// Before any refresh, the existence cell reads Unknown and the size reads 0 B. Without
			// a size rule the threshold cell stays empty. The size rule with 1 at unit index 1
			// shows 1024 B, while its rule cell is empty.
			Assert.Equal(new[] { "must - " + Path.Combine(dir, "a"), "Unknown", "Must exist", "0 B", "" }, Row(g, 0));
			Assert.Equal("Cannot exist", Row(g, 1)[2]);
			Assert.Equal(new[] { "", "1024 B" }, new[] { Row(g, 2)[2], Row(g, 2)[4] });

			// The first OK, with an empty name, and the second, with the taken name "must", each
			// raise an error box. The two queued OK answers handle these in order before the add
			// dialog is cancelled. The captions and the unchanged count of 3 show that nothing was
			// added.
			int before = Driver.Captions.Count;
			Driver.Answer(f =>
			{
				Driver.Get<Button>(f, "OK").PerformClick();
				Driver.Get<TextBox>(f, "fileName").Text = "must";
				Driver.Get<Button>(f, "OK").PerformClick();
				Driver.Close(f, DialogResult.Cancel);
			});
			Driver.Answer(f => Driver.Close(f, DialogResult.OK));
			Driver.Answer(f => Driver.Close(f, DialogResult.OK));
			Driver.Click(g, "mnuFilesAdd_Click");
			Assert.Equal(new[] { "Add file", "Giraffe Error Message", "Giraffe Error Message" }, Driver.Captions.Skip(before));
			Assert.Equal(3, List(g).Items.Count);

			// Cloning appends a copy with the suffix _clone_0 and the same path.
			Select(g, 2);
			Driver.Click(g, "fileContextClone_Click");
			Assert.Equal("big_clone_0 - " + Path.Combine(dir, "c"), Row(g, 3)[0]);

			// Row 0 is removed through the context menu after its confirmation box. The manager
			// then removes list index 1, which by then is "big". That leaves "cannot" and the
			// clone in the list, the view and the counter alike.
			Select(g, 0);
			Driver.Answer(f => Driver.Close(f, DialogResult.OK));
			Driver.Click(g, "fileContextRemove_Click");
			Driver.Answer(f =>
			{
				Driver.Get<ListBox>(f, "fileList").SetSelected(1, true);
				Driver.Get<Button>(f, "Remove").PerformClick();
			});
			Driver.Click(g, "mnuFilesRemove_Click");
			Assert.Equal(new[] { "cannot", "big_clone_0" }, Driver.Get<ArrayList>(g, "fileArrayList").Cast<FileObj>().Select(o => o.fileName));
			Assert.Equal(2, List(g).Items.Count);
			Assert.Equal(2, Driver.Get<int>(g, "fileNumberOfFiles"));
		}

		[Fact]
		public void RefreshShowsStatusRaisesAlarmsWithTheirSeverityAndTurnsBack()
		{
			string dir = Driver.NewFolder();
			string alarms = Driver.NewFolder();
			File.WriteAllText(Path.Combine(dir, "b"), "x");
			File.WriteAllBytes(Path.Combine(dir, "c"), new byte[2000]);
			Giraffe g = NewGiraffe(alarms);
			Add(g, "must", Path.Combine(dir, "a"), "alarmMissingCheck");
			Add(g, "cannot", Path.Combine(dir, "b"), "alarmPresentCheck");
			Add(g, "big", Path.Combine(dir, "c"), "alarmSizeCheck", 1, 1);
			// The severities are static fields shared by every FileObj, so they are set only for
			// this refresh and put back to MEDIUM in finally. Each alarm file must carry the
			// severity of its own rule.
			FileObj.fileMissingSev = "HIGH";
			FileObj.fileExceedsSev = "LOW";
			FileObj.filePresentSev = "MEDIUM";
			try
			{
				Run(g, "mnuViewRefreshFiles_Click");
			}
			finally
			{
				FileObj.fileMissingSev = FileObj.fileExceedsSev = "MEDIUM";
			}
			// The missing file shows No and 0 B. The 2000-byte file shows Yes and 2 kB, which is
			// over its 1024-byte threshold. Every row carries icon 11, because each of the three
			// rules is broken.
			Assert.Equal(new[] { "No", "0 B" }, new[] { Row(g, 0)[1], Row(g, 0)[3] });
			Assert.Equal(new[] { "Yes", "2 kB" }, new[] { Row(g, 2)[1], Row(g, 2)[3] });
			Assert.All(List(g).Items.Cast<ListViewItem>(), i => Assert.Equal(11, i.ImageIndex));
			// The alarm files are read back and sorted, so their order on disk does not matter.
			// Each holds alarmer, severity and text under an alarm root.
			var found = Directory.GetFiles(alarms, "GIRAFFE_*.xml").Select(f =>
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(f);
				return doc["alarm"]["alarmer"].InnerText + "|" + doc["alarm"]["severity"].InnerText + "|" + doc["alarm"]["text"].InnerText;
			}).OrderBy(s => s);
			Assert.Equal(new[] { "FileChecker|HIGH|must : File is missing", "FileChecker|LOW|big : File size exceeds threshold", "FileChecker|MEDIUM|cannot : File is present" }, found);

			// Each fault is now cleared: a exists, b is gone, and c is exactly 1024 bytes, which
			// is not over the threshold. Refreshing only row 0 turns just its icon to 10, and row
			// 1 keeps 11 until the full refresh. The folder still holds only the first three
			// alarms, so a cleared state writes none.
			File.WriteAllText(Path.Combine(dir, "a"), "x");
			File.Delete(Path.Combine(dir, "b"));
			File.WriteAllBytes(Path.Combine(dir, "c"), new byte[1024]);
			Select(g, 0);
			Run(g, "fileContextRefresh_Click");
			Assert.Equal(new[] { 10, 11 }, new[] { List(g).Items[0].ImageIndex, List(g).Items[1].ImageIndex });
			Assert.Equal("Yes", Row(g, 0)[1]);
			Run(g, "mnuViewRefreshFiles_Click");
			Assert.All(List(g).Items.Cast<ListViewItem>(), i => Assert.Equal(10, i.ImageIndex));
			Assert.Equal(3, Directory.GetFiles(alarms).Length);
		}

		[Fact]
		public void AFileWithNoRuleOrAnEmptyPathGivesNoAlarmButIsShownMissing()
		{
			string alarms = Driver.NewFolder();
			Giraffe g = NewGiraffe(alarms);
			// The entry is built directly, with an empty path and no rule, and skips the add
			// dialog, so addFileRow is called by hand to give it a row.
			FileObj none = new FileObj("none", "", false, false, 0, false);
			Driver.Get<ArrayList>(g, "fileArrayList").Add(none);
			Driver.Call(g, "addFileRow", none);
			Run(g, "mnuViewRefreshFiles_Click");
			// After refresh the row reads No with an empty rule cell and icon 20, and no alarm
			// file appears.
			Assert.Equal(new[] { "none - ", "No", "", "0 B", "" }, Row(g, 0));
			Assert.Equal(20, List(g).Items[0].ImageIndex);
			Assert.Empty(Directory.GetFiles(alarms));
		}

		[Fact]
		public void FileManagerChangesAFileTheDisplayAndTheTimer()
		{
			string dir = Driver.NewFolder();
			Giraffe g = NewGiraffe(dir);
			Add(g, "a", Path.Combine(dir, "a"), "alarmSizeCheck", 1024, 0);
			decimal shown = 0;
			// The manager answer picks entry 0 and clicks fileChange, which opens the change
			// dialog; the next queued handler answers that dialog. Back in the manager, the answer
			// sets name-only display and a 45-second update interval.
			Driver.Answer(f =>
			{
				Driver.Get<ListBox>(f, "fileListBox").SelectedIndex = 0;
				Driver.Get<Button>(f, "fileChange").PerformClick();
				Driver.Get<RadioButton>(f, "nameOnly").Checked = true;
				Driver.Get<CheckBox>(f, "autoUpdatesEnabled").Checked = true;
				Driver.Get<NumericUpDown>(f, "intervalValue").Value = 45;
				Driver.Get<Button>(f, "OK").PerformClick();
			});
			Driver.Answer(f =>
			{
				// The change dialog shows the stored threshold in bytes: 1024 for the entry added
				// with unit index 0. A value of 3 at unit index 2 is stored as 3 × 1024 × 1024 =
				// 3145728.
				shown = Driver.Get<NumericUpDown>(f, "fileThresholdSize").Value;
				Driver.Get<TextBox>(f, "fileName").Text = "b";
				Driver.Get<CheckBox>(f, "alarmMissingCheck").Checked = true;
				Driver.Get<NumericUpDown>(f, "fileThresholdSize").Value = 3;
				Driver.Get<ComboBox>(f, "byteCombo").SelectedIndex = 2;
				Driver.Get<Button>(f, "OK").PerformClick();
			});
			try
			{
				Driver.Click(g, "mnuFilesManager_Click");
			}
			finally
			{
				// The display flags are static and shared, so they are restored whatever happens
				// in the click.
				FileObj.fileShowName = false;
				FileObj.fileShowPathAndName = true;
			}
			// The timer is switched off right after it is checked, so it cannot start a refresh
			// later. The 45 seconds appear as an Interval of 45000 ms.
			System.Windows.Forms.Timer timer = Driver.Get<System.Windows.Forms.Timer>(g, "timer4");
			Assert.True(timer.Enabled);
			timer.Enabled = false;
			Assert.Equal(45000, timer.Interval);
			Assert.Equal(1024, shown);
			// With name-only display the row shows just "b", now with the Must exist rule and a 3
			// MB threshold.
			Assert.Equal(new[] { "b", "Unknown", "Must exist", "0 B", "3 MB" }, Row(g, 0));
			Assert.Equal(3145728, ((FileObj)Driver.Get<ArrayList>(g, "fileArrayList")[0]).thresholdOnSize);
		}

		[Fact]
		public void ExportWritesFileStatusInAllFourFormats()
		{
			string dir = Driver.NewFolder();
			Giraffe g = NewGiraffe(dir);
			Add(g, "must", Path.Combine(dir, "a"), "alarmMissingCheck");
			// Mono's save dialog cannot be answered from a test; these are the calls
			// fileContextExport_Click makes for the four extensions.
			string[] files = new[] { "s.html", "s.skv", "s.xml", "s.csv" }.Select(n => Path.Combine(dir, n)).ToArray();
			// The skv and csv extensions both go to the CSV writer, so two of the four calls
			// differ only in the file name. Each output must contain the row's rule text.
			HtmlGenerator.generateFileHtml(files[0], List(g));
			CsvGenerator.generateFileCsv(files[1], List(g));
			XmlGenerator.generateFileXml(files[2], List(g));
			CsvGenerator.generateFileCsv(files[3], List(g));
			Assert.All(files, f => Assert.Contains("Must exist", File.ReadAllText(f)));
		}

		[Fact]
		public void ConfigKeepsAFileThroughXmlSerializer()
		{
			string path = Path.Combine(Driver.NewFolder(), "config.xml");
			Config c = new Config();
			c.fileArrayList = new ArrayList { new FileObj("log", "/var/x.log", true, false, 2048, true) };
			c.Serializer(path);
			FileObj back = (FileObj)Config.DeSerializer(path).fileArrayList[0];
			// The FileObj is written by Serializer and read back by DeSerializer. The threshold
			// comes back as a long, hence 2048L, and all six fields must survive unchanged.
			Assert.Equal(new object[] { "log", "/var/x.log", true, false, 2048L, true }, new object[] { back.fileName, back.filePath, back.alarmIfExists, back.alarmIfNotExists, back.thresholdOnSize, back.alarmOnSize });
		}
	}
}
