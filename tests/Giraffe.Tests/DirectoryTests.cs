/*
 * Exercises the directory-watching side of the main window. It works on the DirObj entries in
 * dirArrayList, the dirList rows built from them, and the add, clone, remove, refresh, manager,
 * export and explore handlers, answering each modal dialog through Driver. Add keeps the array,
 * the dirNumberOfDirs count and the list rows in step, which are the three things the handler
 * results are checked on. Folders are made with a known number of 100-byte files, so counts and
 * sizes can be checked exactly. The last tests call DirObj.update and FindDirForm directly.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Giraffe.Tests
{
	public class DirectoryTests
	{
		/// <summary>
		/// A window with no directories and a fresh primary alarm folder, so threshold alarms from
		/// a refresh land where the test can find them.
		/// </summary>
		static Giraffe NewGiraffe()
		{
			Giraffe g = Driver.NewGiraffe();
			Driver.Set(g, "dirArrayList", new ArrayList());
			Driver.Set(g, "primAlarmPath", Driver.NewFolder());
			return g;
		}

		static string Folder(int files)
		{
			string dir = Driver.NewFolder();
			for (int i = 0; i < files; i++)
				File.WriteAllText(Path.Combine(dir, "f" + i), new string('x', 100));
			return dir;
		}

		/// <summary>
		/// Adds a directory without the add form. The counter grows with the array, and addDirRow
		/// makes its list row.
		/// </summary>
		static void Add(Giraffe g, DirObj d)
		{
			Driver.Get<ArrayList>(g, "dirArrayList").Add(d);
			Driver.Set(g, "dirNumberOfDirs", Driver.Get<int>(g, "dirNumberOfDirs") + 1);
			Driver.Call(g, "addDirRow", d);
		}

		// Fills the add or change form and presses OK.
		static void Fill(Form f, string name, string path)
		{
			Driver.Get<TextBox>(f, "dirName").Text = name;
			Driver.Get<TextBox>(f, "dirPath").Text = path;
			Driver.Get<Button>(f, "OK").PerformClick();
		}

		// SelectedIndices under Mono needs the list's window handle.
		static void Select(Giraffe g, int i)
		{
			// Reading Handle creates the list's window handle; the value itself is not used.
			IntPtr h = List(g).Handle;
			List(g).Items[i].Selected = true;
		}

		static ListView List(Giraffe g) { return Driver.Get<ListView>(g, "dirList"); }
		static DirObj Dir(Giraffe g, int i) { return (DirObj)Driver.Get<ArrayList>(g, "dirArrayList")[i]; }

		[Fact]
		public void AddCloneAndRemoveDirectories()
		{
			Giraffe g = NewGiraffe();
			string a = Folder(3), b = Folder(0);
			Driver.Answer(f => Fill(f, "A", a));
			Driver.Click(g, "mnuDirectoriesAdd_Click");
			Driver.Answer(f => Fill(f, "B", b));
			Driver.Click(g, "mnuDirectoriesAdd_Click");
			// a duplicate name and a missing path are refused with a message, the form stays open
			foreach (string[] bad in new[] { new[] { "A", b }, new[] { "C", a + "-missing" } })
			{
				Driver.Answer(f => { Fill(f, bad[0], bad[1]); Driver.Close(f, DialogResult.Cancel); });
				Driver.Answer(f => Driver.Close(f, DialogResult.OK));
				Driver.Click(g, "mnuDirectoriesAdd_Click");
			}
			Assert.Equal(2, Driver.Get<int>(g, "dirNumberOfDirs"));
			// The stored path gains a trailing separator.
			Assert.Equal(a + Path.DirectorySeparatorChar, Dir(g, 0).DirPath);
			// The row text is the name, " - ", then the stored path.
			Assert.Equal("A - " + Dir(g, 0).DirPath, List(g).Items[0].Text);

			Select(g, 0);
			Driver.Click(g, "dirContextmenuClone_Click");
			// The clone of A is named A_clone_0 and appended as the third entry.
			Assert.Equal("A_clone_0", Dir(g, 2).DirName);
			Assert.Equal(3, List(g).Items.Count);

			// Removing through the context menu asks for confirmation and takes the selected A,
			// leaving B and A_clone_0.
			Driver.Answer(f => Driver.Close(f, DialogResult.OK));
			Driver.Click(g, "dirContextmenuRemove_Click");
			Assert.Equal("Confirm directory removal", Driver.Captions[Driver.Captions.Count - 1]);
			// Entry 1 in the remove dialog is now A_clone_0, so only B is left.
			Driver.Answer(f => { Driver.Get<ListBox>(f, "dirList").SetSelected(1, true); Driver.Get<Button>(f, "Remove").PerformClick(); });
			Driver.Click(g, "mnuDirectoriesRemove_Click");
			Assert.Equal(1, Driver.Get<int>(g, "dirNumberOfDirs"));
			Assert.Equal("B", Dir(g, 0).DirName);
			Assert.Single(List(g).Items);
		}

		[Fact]
		public void RefreshShowsCountsAlarmsAndGoneFolders()
		{
			Giraffe g = NewGiraffe();
			string big = Folder(3), small = Folder(1);
			// big has 3 files against a file threshold of 2; small has 1 against 10. Neither comes
			// near the 1048576-byte size threshold.
			Add(g, new DirObj("big", big, 2, 1048576, 0, true, true));
			Add(g, new DirObj("small", small, 10, 1048576, 0, true, true));
			Driver.Click(g, "mnuViewRefreshDirs_Click");
			// The refresh runs on dcThread, and Join pumps messages while it waits so the thread's
			// row updates get through.
			Driver.Join(Driver.Get<Thread>(g, "dcThread"));
			// 3 files of 100 bytes show as "300 B", and 1 file as "100 B".
			Assert.Equal(new[] { "3", "300 B", "1", "100 B" }, new[] { List(g).Items[0].SubItems[1].Text, List(g).Items[0].SubItems[3].Text, List(g).Items[1].SubItems[1].Text, List(g).Items[1].SubItems[3].Text });
			Assert.Equal(11, List(g).Items[0].ImageIndex);
			Assert.Equal(10, List(g).Items[1].ImageIndex);
			string[] alarms = Directory.GetFiles(Driver.Get<string>(g, "primAlarmPath"), "GIRAFFE_*.xml");
			// Only big is over a threshold, so there is exactly one alarm file.
			Assert.Contains("big : File count exceeds threshold", File.ReadAllText(Assert.Single(alarms)));

			// After its folder is deleted, refreshing the selected row marks it gone and shows 0
			// files.
			Directory.Delete(small, true);
			Select(g, 1);
			Driver.Click(g, "dirContextmenuRefresh_Click");
			Assert.True(Dir(g, 1).dirIsGone);
			Assert.Equal("0", List(g).Items[1].SubItems[1].Text);
			Assert.Equal(20, List(g).Items[1].ImageIndex);
		}

		[Fact]
		public void ManagerChangesThresholdsDepthFlagsAndInterval()
		{
			Giraffe g = NewGiraffe();
			string dir = Folder(1);
			Add(g, new DirObj("d", dir, 10, 1048576, 0, true, true));
			// In the manager, dirChange on the first entry opens the change form, answered by the
			// next action. Path-only display and an interval of 60 are set afterwards.
			Driver.Answer(f =>
			{
				Driver.Get<ListBox>(f, "dirListBox").SelectedIndex = 0;
				Driver.Get<Button>(f, "dirChange").PerformClick();
				Driver.Get<RadioButton>(f, "pathOnly").Checked = true;
				Driver.Get<NumericUpDown>(f, "intervalValue").Value = 60;
				Driver.Get<Button>(f, "OK").PerformClick();
			});
			Driver.Answer(f =>
			{
				Driver.Get<NumericUpDown>(f, "dirThresholdFiles").Value = 5;
				Driver.Get<NumericUpDown>(f, "dirThresholdSize").Value = 2;
				// A size of 2 with byteCombo index 1 is expected to be stored as 2048 bytes.
				Driver.Get<ComboBox>(f, "byteCombo").SelectedIndex = 1;
				Driver.Get<NumericUpDown>(f, "dirSearchDepth").Value = 2;
				Driver.Get<Button>(f, "OK").PerformClick();
			});
			try
			{
				Driver.Click(g, "mnuDirectoriesManager_Click");
				DirObj d = Dir(g, 0);
				Assert.Equal(new long[] { 5, 2048, 2 }, new long[] { d.DirThresholdFiles, d.DirThresholdSize, d.DirDepth });
				Assert.Equal(d.DirPath, List(g).Items[0].Text);
				Assert.Equal("5", List(g).Items[0].SubItems[2].Text);
				// An interval of 60 ends up as 60000 on timer2.
				Assert.Equal(60000, Driver.Get<System.Windows.Forms.Timer>(g, "timer2").Interval);
			}
			finally
			{
				// pathOnly sets static display flags, reset here so later tests show name and path
				// again.
				DirObj.showPath = false;
				DirObj.showPathAndName = true;
			}
		}

		[Fact]
		public void ExportsDirectoryStatusInFourFormats()
		{
			Giraffe g = NewGiraffe();
			Add(g, new DirObj("exported", Folder(1), 10, 1048576, 0, true, true));
			string outDir = Driver.NewFolder();
			foreach (string ext in new[] { ".html", ".skv", ".csv", ".xml" })
			{
				string file = Path.Combine(outDir, "dirs" + ext);
				// Driver answers a dialog form once, and a SaveFileDialog keeps its form: use a new one each time.
				SaveFileDialog sfd = new SaveFileDialog();
				sfd.Filter = Driver.Get<SaveFileDialog>(g, "saveFileDialog1").Filter;
				Driver.Set(g, "saveFileDialog1", sfd);
				// The save dialog is answered as a form by filling its file name box and pressing
				// its save button.
				Driver.Answer(f => { Driver.Get<ComboBox>(sfd, "fileNameComboBox").Text = file; Driver.Get<Button>(sfd, "openSaveButton").PerformClick(); });
				Driver.Click(g, "dirContextmenuExport_Click");
				Assert.Contains("exported", File.ReadAllText(file));
			}
		}

		[Fact]
		public void ExploreNeedsASelectionAndReportsAFolderItCannotOpen()
		{
			Giraffe g = NewGiraffe();
			string dir = Folder(0);
			Add(g, new DirObj("d", dir, 10, 1048576, 0, true, true));
			string text = null;
			// The message text is read from the message box form's own field.
			Driver.Answer(f => { text = Driver.Get<string>(f, "msgbox_text"); Driver.Close(f, DialogResult.OK); });
			Driver.Click(g, "dirContextmenuExplore_Click");
			Assert.Equal("You must select a directory.", text);
			// no file browser is installed here, so the system cannot open the folder
			Select(g, 0);
			Driver.Answer(f => { text = Driver.Get<string>(f, "msgbox_text"); Driver.Close(f, DialogResult.OK); });
			Driver.Click(g, "dirContextmenuExplore_Click");
			Assert.StartsWith("Could not open '" + dir + "'", text);
		}

		[Fact]
		public void UpdateCountsDownToTheDepthAndComparesWithTheThresholds()
		{
			// The tree: 2 files of 100 bytes at the top, sub/s of 5 bytes, sub/deeper/d of 1 byte.
			// The thresholds are 2 files and 205 bytes.
			string dir = Folder(2);
			string sub = Path.Combine(dir, "sub");
			Directory.CreateDirectory(Path.Combine(sub, "deeper"));
			File.WriteAllText(Path.Combine(sub, "s"), "12345");
			File.WriteAllText(Path.Combine(sub, "deeper", "d"), "1");
			DirObj d = new DirObj("d", dir, 2, 205, 0, true, true);
			d.update();
			// Depth 0 counts only the top: 2 files, 200 bytes. Neither threshold is exceeded,
			// because a threshold counts only when passed, not when equalled.
			Assert.Equal(new long[] { 2, 200 }, new long[] { d.DirFiles, d.DirSize });
			Assert.False(d.exceedsFileThreshold || d.exceedsSizeThreshold);
			d.DirDepth = 1;
			d.update();
			// Depth 1 adds sub: 3 files, 205 bytes. The file threshold (3 > 2) is exceeded, but
			// 205 is not over 205.
			Assert.Equal(new long[] { 3, 205 }, new long[] { d.DirFiles, d.DirSize });
			Assert.True(d.exceedsFileThreshold);
			Assert.False(d.exceedsSizeThreshold);
			d.DirDepth = 2;
			d.update();
			// Depth 2 adds deeper: 4 files and 206 bytes, now over the size threshold as well.
			Assert.Equal(4, d.DirFiles);
			Assert.True(d.exceedsSizeThreshold);
			Assert.False(d.dirIsGone);
			Directory.Delete(dir, true);
			// Once the folder is gone, update sets dirIsGone and the file count falls to 0.
			d.update();
			Assert.True(d.dirIsGone);
			Assert.Equal(0, d.DirFiles);
		}

		[Fact]
		public void FolderBrowserOpensAtTheStartOrAtTheRoot()
		{
			string dir = Driver.NewFolder();
			// An existing folder is taken with a trailing separator.
			Assert.Equal(dir + Path.DirectorySeparatorChar, new FindDirForm(dir).dir);
			// A drive root, which does not exist here, gives "/".
			Assert.Equal("/", new FindDirForm("c:\\").dir);
		}
	}
}
