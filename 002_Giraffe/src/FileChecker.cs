using System;
using System.Windows.Forms;
using System.Collections;

namespace Giraffe
{
	public class FileChecker
	{
		public ArrayList fileArr;
		public ListView lview;
		public StatusBarPanel sbp;
		private string primAlarmDir;
		private int index;
		/// <summary>
		/// index is the one row to check, or -1 for every row.
		/// </summary>
		public FileChecker(ArrayList fileArr, ListView lview, StatusBarPanel sbp, string primAlarmDir, int index)
		{
			this.fileArr = fileArr;
			this.lview = lview;
			this.sbp = sbp;
			this.primAlarmDir = primAlarmDir;
			this.index = index;
		}

		/// <summary>
		/// Rows of lview and entries of fileArr are matched by index, as in DirChecker.
		/// </summary>
		public void refreshFiles()
		{
			setStatus("FileChecker running...");
			for(int i=0;i<lview.Items.Count;i++)
			{
				if(index == -1 | index == i)
				{
					checkFile(i);
				}
			}
			setStatus("FileChecker done");
		}

		private void checkFile(int i)
		{
			FileObj fo = (FileObj) fileArr[i];
			ListViewItem item = lview.Items[i];
			fo.update();
			Giraffe.onWindowThread(lview, delegate
			{
				item.SubItems[1].Text = fo.exists ? "Yes" : "No";
				item.SubItems[3].Text = Giraffe.byteFormat(fo.size);
				// 20 marks a file with no rule to watch, 10 one that keeps its rules, 11 an alarm.
				item.ImageIndex = (fo.alarmIfExists | fo.alarmIfNotExists | fo.alarmOnSize) ? 10 : 20;
				if(fo.alarmIfNotExists & !fo.exists)
				{
					alarm(item, FileObj.fileMissingSev, fo.fileName + " : File is missing");
				}
				if(fo.alarmIfExists & fo.exists)
				{
					alarm(item, FileObj.filePresentSev, fo.fileName + " : File is present");
				}
				if(fo.alarmOnSize & fo.size > fo.thresholdOnSize)
				{
					alarm(item, FileObj.fileExceedsSev, fo.fileName + " : File size exceeds threshold");
				}
			});
		}

		private void alarm(ListViewItem item, string severity, string text)
		{
			item.ImageIndex = 11;
			AlarmWriter aw = new AlarmWriter(primAlarmDir);
			aw.writeAlarm("FileChecker", severity, text);
		}

		private void setStatus(string s)
		{
			Giraffe.onWindowThread(lview, delegate { sbp.Text = "  " + s; });
		}
	}
}
