using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public partial class Giraffe : System.Windows.Forms.Form
	{
		private void fileContextRefresh_Click(object sender, System.EventArgs e)
		{
			try
			{
				int selIndex = fileList.SelectedIndices[0];
				startFileChecker(selIndex);
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a file.", "Giraffe Error Message");
			}
		}

		private void mnuFilesAdd_Click(object sender, System.EventArgs e)
		{
			if ((Version.version() == "smallbusiness") && (fileNumberOfFiles >= 10))
			{
				MessageBox.Show(this, "This version can only monitor 10 files", "Giraffe Error Message");
				return;
			}
			if ((Version.version() == "mediumbusiness") && (fileNumberOfFiles >= 25))
			{
				MessageBox.Show(this, "This version can only monitor 25 files", "Giraffe Error Message");
				return;
			}
			AddFileForm form = new AddFileForm(fileArrayList, fileNumberOfFiles);
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				fileArrayList.Add(form.newFileObj);
				fileNumberOfFiles++;
				addFileRow(form.newFileObj);
			}
		}

		private void fileList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void updateFileStatusAll()
		{
			startFileChecker(-1);
		}

		/// <summary>
		/// Checks row index, or every row when index is -1, on fcThread.
		/// </summary>
		private void startFileChecker(int index)
		{
			if (fcThread != null && fcThread.IsAlive)
			{
				fcThread.Abort();
			}
			FileChecker fc = new FileChecker(fileArrayList, fileList, statusBarPanel5, primAlarmPath, index);
			fcThread = startCheck(new System.Threading.ThreadStart(fc.refreshFiles));
		}

		/// <summary>
		/// Sizes read the same in every list: DirChecker's rule.
		/// </summary>
		internal static string byteFormat(long l)
		{
			return DirChecker.byteFormat(l);
		}

		/// <summary>
		/// The texts of a file row (name, Exists, rule, Size, size threshold), as
		/// fileContextClone_Click writes them.
		/// </summary>
		internal static string[] fileRowText(FileObj file)
		{
			string[] str = new string[] { file.ToString(), "Unknown", "", byteFormat(file.size), byteFormat(file.thresholdOnSize) };
			if (file.alarmIfExists)
			{
				str[2] = "Cannot exist";
			}
			if (file.alarmIfNotExists)
			{
				str[2] = "Must exist";
			}
			if (!file.alarmOnSize)
			{
				str[4] = "";
			}
			return str;
		}

		/// <summary>Adds the list row of a file that is already in fileArrayList.</summary>
		private void addFileRow(FileObj file)
		{
			ListViewItem item = new ListViewItem(fileRowText(file));
			item.ImageIndex = 20;
			fileList.Items.Add(item);
			for (int i = 1; i < fileList.Items.Count; i += 2)
			{
				fileList.Items[i].BackColor = System.Drawing.Color.BlanchedAlmond;
			}
			SendMessage(fileList.Handle, 0x115, 7, 0);
		}
	}
}
