using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Giraffe
{
	public partial class Giraffe : System.Windows.Forms.Form
	{
		private void mnuDirectoriesAdd_Click(object sender, System.EventArgs e)
		{
			if ((Version.version() == "smallbusiness") && (dirNumberOfDirs >= 10))
			{
				MessageBox.Show(this, "This version can only monitor 10 directories", "Giraffe Error Message");
				return;
			}

			if ((Version.version() == "mediumbusiness") && (dirNumberOfDirs >= 25))
			{
				MessageBox.Show(this, "This version can only monitor 25 directories", "Giraffe Error Message");
				return;
			}

			AddDirForm form = new AddDirForm(dirArrayList, dirNumberOfDirs);
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				dirArrayList.Add(form.newDirObj);
				dirNumberOfDirs++;
				addDirRow(form.newDirObj);
			}
		}

		private void dirContextmenuClone_Click(object sender, System.EventArgs e)
		{
			if ((Version.version() == "smallbusiness") && (dirNumberOfDirs >= 10))
			{
				MessageBox.Show(this, "This version can only monitor 10 directories", "Giraffe Error Message");
				return;
			}

			if ((Version.version() == "mediumbusiness") && (dirNumberOfDirs >= 25))
			{
				MessageBox.Show(this, "This version can only monitor 25 directories", "Giraffe Error Message");
				return;
			}

			try
			{
				DirObj d = (DirObj)dirArrayList[dirList.SelectedIndices[0]];
				DirObj newDir = new DirObj(getUniqueDirName(d.DirName), d.DirPath, d.DirThresholdFiles, d.DirThresholdSize, d.DirDepth, d.AlarmOnFiles, d.AlarmOnSize);
				dirArrayList.Add(newDir);
				dirNumberOfDirs++;
				addDirRow(newDir);
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a directory.", "Giraffe Error Message");
			}
		}

		/// <summary>
		/// Returns s + "_clone_" + the lowest N not yet used by a directory, as getUniqueFileName does.
		/// </summary>
		private string getUniqueDirName(string s)
		{
			for (int i = 0; ; i++)
			{
				bool used = false;
				for (int j = 0; j < dirNumberOfDirs; j++)
				{
					if (((DirObj)dirArrayList[j]).DirName == s + "_clone_" + i.ToString())
					{
						used = true;
					}
				}
				if (!used)
				{
					return s + "_clone_" + i.ToString();
				}
			}
		}

		private void mnuDirectoriesRemove_Click(object sender, System.EventArgs e)
		{
			RemoveDirForm form = new RemoveDirForm(dirArrayList, dirNumberOfDirs, dirList);
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				// From the last index down, so the earlier ones stay valid.
				for (int i = form.removeIndex.Length - 1; i >= 0; i--)
				{
					reallyRemoveDir(form.removeIndex[i]);
				}
				revalidateDirList();
			}
		}

		private void reallyRemoveDir(int index)
		{
			// The checker walks dirList and dirArrayList by index, so it must not run while they shrink.
			if (dcThread != null && dcThread.IsAlive)
			{
				dcThread.Abort();
			}
			dirArrayList.RemoveAt(index);
			dirList.Items.RemoveAt(index);
			dirNumberOfDirs--;
		}

		private void dirContextmenuRemove_Click(object sender, System.EventArgs e)
		{
			try
			{
				int selIndex = dirList.SelectedIndices[0];
				if (DialogResult.OK == MessageBox.Show(this, "Really remove '" + ((DirObj)dirArrayList[selIndex]).DirName + "'?", "Confirm directory removal", MessageBoxButtons.OKCancel))
				{
					reallyRemoveDir(selIndex);
					revalidateDirList();
				}
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a directory.", "Giraffe Error Message");
			}
		}

		/// <summary>
		/// Runs the checker on a one-row copy of the selected row, then copies the counts and the
		/// icon back.
		/// </summary>
		private void dirContextmenuRefresh_Click(object sender, System.EventArgs e)
		{
			try
			{
				int selIndex = dirList.SelectedIndices[0];
				ListView one = new ListView();
				one.Items.Add((ListViewItem)dirList.Items[selIndex].Clone());
				new DirChecker(new ArrayList(new object[] {dirArrayList[selIndex]}), one, statusBarPanel3, primAlarmPath).refreshDirs();
				dirList.Items[selIndex].SubItems[1].Text = one.Items[0].SubItems[1].Text;
				dirList.Items[selIndex].SubItems[3].Text = one.Items[0].SubItems[3].Text;
				dirList.Items[selIndex].ImageIndex = one.Items[0].ImageIndex;
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a directory.", "Giraffe Error Message");
			}
		}

		private void mnuViewRefreshDirs_Click(object sender, System.EventArgs e)
		{
			refreshAllDirs();
		}

		private void timer2_Tick(object sender, System.EventArgs e)
		{
			try
			{
				if (arThread.IsAlive == false)
				{
					arThread.Start();
				}
			}
			catch (Exception) { }

			refreshAllDirs();
		}

		/// <summary>
		/// Starts the checker on dcThread, unless the previous run is still going.
		/// </summary>
		private void refreshAllDirs()
		{
			if (dcThread != null && dcThread.IsAlive)
			{
				return;
			}
			DirChecker dc = new DirChecker(dirArrayList, dirList, statusBarPanel3, primAlarmPath);
			dcThread = startCheck(new ThreadStart(dc.refreshDirs));
		}

		private void dirContextmenuExplore_Click(object sender, System.EventArgs e)
		{
			int selIndex;
			try
			{
				selIndex = dirList.SelectedIndices[0];
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a directory.", "Giraffe Error Message");
				return;
			}
			explore(((DirObj)dirArrayList[selIndex]).DirPath);
		}

		private void menuItem5_Click_1(object sender, System.EventArgs e)
		{
			explore(Directory.GetDirectoryRoot(Environment.CurrentDirectory));
		}

		/// <summary>
		/// Hands a folder, page or address to the system's program for it.
		/// </summary>
		private void explore(string path)
		{
			try
			{
				Process.Start(path);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Could not open '" + path + "': " + ex.Message, "Giraffe Error Message");
			}
		}

		private void dirContextmenuExport_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.FileName = "dirStatus";
			if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				if (saveFileDialog1.FileName.EndsWith(".html"))
				{
					HtmlGenerator.generateDirHtml(saveFileDialog1.FileName, dirList);
				}
				else if (saveFileDialog1.FileName.EndsWith(".skv"))
				{
					CsvGenerator.generateDirCsv(saveFileDialog1.FileName, dirList);
				}
				else if (saveFileDialog1.FileName.EndsWith(".xml"))
				{
					XmlGenerator.generateDirXml(saveFileDialog1.FileName, dirList);
				}
				else if (saveFileDialog1.FileName.EndsWith(".csv"))
				{
					CsvGenerator.generateDirCsv(saveFileDialog1.FileName, dirList);
				}
			}
		}

		/// <summary>
		/// Keeps the five columns at the constructor's 230 : 70 : 70 : 110 : 95 of the list's width.
		/// </summary>
		private void dirList_Resize(object sender, System.EventArgs e)
		{
			int w = dirList.ClientSize.Width;
			dirHeader.Width = w * 230 / 575;
			filesHeader.Width = w * 70 / 575;
			fileThresholdHeader.Width = w * 70 / 575;
			sizeHeader.Width = w * 110 / 575;
			sizeThresholdHeader.Width = w * 95 / 575;
		}

		private void mnuDirectoriesManager_Click(object sender, System.EventArgs e)
		{
			// timer2 counts milliseconds, the manager whole seconds.
			DirManager form = new DirManager(timer2.Interval / 1000, timer2.Enabled, dirArrayList, dirNumberOfDirs);
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				timer2.Enabled = form.autoUpdateEnabled;
				timer2.Interval = form.updateInterval * 1000;
				revalidateDirList();
			}
		}

		/// <summary>
		/// Rewrites every row from dirArrayList: the name, the thresholds (blank while their alarm
		/// is off) and the alternating row colours.
		/// </summary>
		private void revalidateDirList()
		{
			for (int i = 0; i < dirList.Items.Count; i++)
			{
				DirObj d = (DirObj)dirArrayList[i];
				dirList.Items[i].SubItems[0].Text = d.ToString();
				dirList.Items[i].SubItems[2].Text = d.AlarmOnFiles ? d.DirThresholdFiles.ToString() : "";
				dirList.Items[i].SubItems[4].Text = d.AlarmOnSize ? byteFormat(d.DirThresholdSize) : "";
				dirList.Items[i].BackColor = (i % 2 == 0) ? Color.White : Color.BlanchedAlmond;
			}
		}

		/// <summary>Adds the list row of a directory that is already in dirArrayList.</summary>
		private void addDirRow(DirObj dir)
		{
			ListViewItem item = new ListViewItem(new string[] {dir.ToString(), "Unknown", "", "Unknown", ""});
			// Image 20 marks a row not yet checked, as for new file and web rows.
			item.ImageIndex = 20;
			dirList.Items.Add(item);
			revalidateDirList();
			item.EnsureVisible();
		}
	}
}
