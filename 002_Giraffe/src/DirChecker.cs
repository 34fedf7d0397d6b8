/*
 * Refreshes monitored directories and turns threshold breaches into alarms. refreshDirs walks the
 * list view's rows and calls update on the DirObj at the same index. Then, on the window's thread,
 * it writes the file count and formatted size into that row, sets the row's image index and writes
 * alarms through a new AlarmWriter for the primary alarm directory. The three static severity
 * strings are shared by all instances.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace Giraffe
{
	public class DirChecker
	{
		/// <summary>
		/// The severities of the three directory alarms, set from General settings.
		/// </summary>
		public static string dirFileCountExceeded = "low";
		public static string dirFileSizeExceeded = "low";
		public static string dirAllExceeded = "medium";
		public ArrayList dirArr;
		public ListView lview;
		public StatusBarPanel sbp;
		private string primAlarmDir;
		/// <summary>
		/// dirArr must hold one DirObj per row of lview, in the same order, since rows are matched
		/// to objects by index alone.
		/// </summary>
		public DirChecker(ArrayList dirArr, ListView lview, StatusBarPanel sbp, string primAlarmDir)
		{
			this.dirArr = dirArr;
			this.lview = lview;
			this.sbp = sbp;
			this.primAlarmDir = primAlarmDir;
		}

		public void refreshDirs()
		{
			setStatus("DirChecker running...");
			for(int i=0;i<lview.Items.Count;i++)
			{
				bool fileEx = ((DirObj) dirArr[i]).exceedsFileThreshold;
				bool sizeEx = ((DirObj) dirArr[i]).exceedsSizeThreshold;
				((DirObj) dirArr[i]).update();
				// The folder is walked on this thread; the window's thread shows the result.
				Giraffe.onWindowThread(lview, delegate
				{
				lview.Items[i].SubItems[1].Text = ((DirObj) dirArr[i]).DirFiles.ToString();
				lview.Items[i].SubItems[3].Text = byteFormat(((DirObj) dirArr[i]).DirSize);
				lview.Items[i].ImageIndex = 10;

				// When both limits are crossed and both alarms are on, this raises one alarm at
				// dirAllExceeded instead of two.
				if(((DirObj) dirArr[i]).exceedsSizeThreshold & ((DirObj) dirArr[i]).AlarmOnSize & ((DirObj) dirArr[i]).exceedsFileThreshold & ((DirObj) dirArr[i]).AlarmOnFiles)
				{
					lview.Items[i].ImageIndex = 11;
					AlarmWriter aw = new AlarmWriter(primAlarmDir);
					aw.writeAlarm("DirChecker", dirAllExceeded, ((DirObj) dirArr[i]).DirName + " : Directory size and file count exceeds thresholds");

				} else 
				{
					if((((DirObj) dirArr[i]).exceedsSizeThreshold & ((DirObj) dirArr[i]).AlarmOnSize))
					{
						lview.Items[i].ImageIndex = 11;
						AlarmWriter aw = new AlarmWriter(primAlarmDir);
						aw.writeAlarm("DirChecker", dirFileSizeExceeded, ((DirObj) dirArr[i]).DirName + " : Directory size exceeds threshold");
					}
					if((((DirObj) dirArr[i]).exceedsFileThreshold & ((DirObj) dirArr[i]).AlarmOnFiles))
					{
						lview.Items[i].ImageIndex = 11;
						AlarmWriter aw = new AlarmWriter(primAlarmDir);
						aw.writeAlarm("DirChecker", dirFileCountExceeded, ((DirObj) dirArr[i]).DirName + " : File count exceeds threshold");
					}
					// Because & binds tighter than |, this reads as (no alarm enabled) or
					// (directory gone); image 20 then replaces any 11 set just above.
					if(!((DirObj) dirArr[i]).AlarmOnFiles & !((DirObj) dirArr[i]).AlarmOnSize | ((DirObj) dirArr[i]).dirIsGone == true)
					{
						lview.Items[i].ImageIndex = 20;
					}
				}
				});
			}
			setStatus("DirChecker done");
		}

		private void setStatus(string s)
		{
			Giraffe.onWindowThread(lview, delegate { sbp.Text = "  " + s; });
		}

		/// <summary>
		/// Divides by 1024 while the value exceeds 1024, then rounds to one decimal: 1536 gives 1.5
		/// kB, 5242880 gives 5 MB, and exactly 1024 stays 1024 B.
		/// </summary>
		internal static string byteFormat(long l)
		{
			int i = 0;
			double d = l;
			string[] dim = {"B", "kB", "MB", "GB", "TB"};
			while(d > 1024)
			{
				i++;
				d = d / 1024;
			}
			return Math.Round(d,1) + " " + dim[i];
		}
	}
}
