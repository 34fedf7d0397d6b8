using System;
using System.IO;

namespace Giraffe
{
	/// <summary>
	/// A watched file: whether it must or cannot exist, its size limit, and what the last update
	/// found.
	/// </summary>
	[Serializable]
	public class FileObj
	{
		public static bool fileShowPathAndName = true;
		public static bool fileShowName = false;
		public static bool fileShowPath = false;
		public static string fileMissingSev = "MEDIUM";
		public static string filePresentSev = "MEDIUM";
		public static string fileExceedsSev = "MEDIUM";

		public string fileName = "";
		public string filePath = "";
		public bool alarmIfExists = false;
		public bool alarmIfNotExists = false;
		public long thresholdOnSize = 0;
		public bool alarmOnSize = false;
		public bool exists = false;
		public long size = 0;

		public FileObj()
		{
		}

		public FileObj(string fileName, string filePath, bool alarmIfExists, bool alarmIfNotExists, long thresholdOnSize, bool alarmOnSize)
		{
			this.fileName = fileName;
			this.filePath = filePath;
			this.alarmIfExists = alarmIfExists;
			this.alarmIfNotExists = alarmIfNotExists;
			this.thresholdOnSize = thresholdOnSize;
			this.alarmOnSize = alarmOnSize;
		}

		/// <summary>
		/// Reads whether filePath exists and its size in bytes (0 when it does not).
		/// </summary>
		public void update()
		{
			exists = File.Exists(filePath);
			size = exists ? new FileInfo(filePath).Length : 0;
		}

		public override string ToString()
		{
			if (fileShowName)
			{
				return fileName;
			}
			else if (fileShowPath)
			{
				return filePath;
			}
			else
			{
				return fileName + " - " + filePath;
			}
		}
	}
}
