using System;
using System.IO;

namespace Giraffe
{
	/// <summary>
	/// A watched directory: its counts from the last update and the thresholds they are held to.
	/// </summary>
	[Serializable]
	public class DirObj
	{
		public static bool showPathAndName = true;
		public static bool showPath = false;
		public static bool showName = false;

		public string DirName = "";
		public string DirPath = "";
		public int DirFiles = 0;
		public long DirSize = 0;
		public int DirThresholdFiles = 0;
		public long DirThresholdSize = 0;
		public int DirDepth = 0;
		public bool AlarmOnFiles = false;
		public bool AlarmOnSize = false;
		public bool exceedsFileThreshold = false;
		public bool exceedsSizeThreshold = false;
		public bool dirIsGone = false;

		public DirObj()
		{
		}

		public DirObj(string dirName, string dirPath, int dirThresholdFiles, long dirThresholdSize, int dirDepth, bool alarmOnFiles, bool alarmOnSize)
		{
			this.DirName = dirName;
			this.DirPath = dirPath;
			this.DirThresholdFiles = dirThresholdFiles;
			this.DirThresholdSize = dirThresholdSize;
			this.DirDepth = dirDepth;
			this.AlarmOnFiles = alarmOnFiles;
			this.AlarmOnSize = alarmOnSize;
		}

		/// <summary>
		/// Counts the files and bytes in DirPath and in its subfolders down to DirDepth levels
		/// (0 is DirPath alone), then compares them with the thresholds.
		/// </summary>
		public void update()
		{
			DirFiles = 0;
			DirSize = 0;
			dirIsGone = !Directory.Exists(DirPath);
			if (!dirIsGone)
			{
				count(new DirectoryInfo(DirPath), DirDepth);
			}
			exceedsFileThreshold = DirFiles > DirThresholdFiles;
			exceedsSizeThreshold = DirSize > DirThresholdSize;
		}

		private void count(DirectoryInfo di, int depth)
		{
			try
			{
				foreach (FileInfo fi in di.GetFiles())
				{
					try
					{
						DirSize += fi.Length;
						DirFiles++;
					}
					catch (FileNotFoundException)
					{
						// a file that is gone before it is counted adds nothing
					}
				}
				if (depth > 0)
				{
					foreach (DirectoryInfo sub in di.GetDirectories())
					{
						count(sub, depth - 1);
					}
				}
			}
			catch (UnauthorizedAccessException)
			{
				// a folder that cannot be read adds nothing
			}
			catch (DirectoryNotFoundException)
			{
				// nor does a folder that is gone before it is walked
			}
		}

		public override string ToString()
		{
			if (showName)
			{
				return DirName;
			}
			else if (showPath)
			{
				return DirPath;
			}
			else
			{
				return DirName + " - " + DirPath;
			}
		}
	}
}
