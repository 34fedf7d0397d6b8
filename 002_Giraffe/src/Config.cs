/*
 * Holds the program's persisted settings as public fields and saves or loads them as one XML
 * document through XmlSerializer. Serializer overwrites the given file with the current object and
 * shows any failure in a message box. DeSerializer reads a file into a new Config and returns null
 * on any failure, so callers must be ready for null. The XmlInclude list names the element types
 * that the ArrayList fields may contain.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Xml.Serialization;

namespace Giraffe
{
	/// <summary>
	/// XmlSerializer writes an ArrayList element only if its runtime type is known, so a new kind
	/// of stored object must be added to this XmlInclude list or saving fails.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(DirObj))]
	[XmlInclude(typeof(ListViewColumnSorter))]
	[XmlInclude(typeof(NodeObj))]
	[XmlInclude(typeof(WebObj))]
	[XmlInclude(typeof(ProcObj))]
	[XmlInclude(typeof(FileObj))]
	public class Config
	{
		public int width;
		public int height;
		public int top;
		public int left;
		public FormWindowState formWindowState;

		/// <summary>
		/// Each list below comes with its own count field, which is saved as a separate element and
		/// is not computed from the list.
		/// </summary>
		public ArrayList nodeArrayList;
		public int nodeNumberOfNodes;
		public int NODE_OK;
		public int NODE_NOK;
		public bool nodeAutoUpdate;
		public int nodeAutoUpdateInterval;
		public bool showIp;
		public int nodeSplitPos;

		public ArrayList dirArrayList;
		public int dirNumberOfDirs;
		public bool showPathAndName;
		public bool showPath;
		public bool showName;
		public bool dirAutoUpdate;
		public int dirAutoUpdateInterval;
		public int dircol0;
		public int dircol1;
		public int dircol2;
		public int dircol3;
		public int dircol4;

		public ArrayList procArrayList;
		public int procNumberOfProcs;
		public bool procAutoUpdate;
		public int procAutoUpdateInterval;
		public int procSplitPos;

		public ArrayList fileArrayList;
		public int fileNumberOfFiles;
		public bool fileAutoUpdate;
		public int fileAutoUpdateInterval;
		public bool fileShowPathAndName;
		public bool fileShowName;
		public bool fileShowPath;
		public int filecol0;
		public int filecol1;
		public int filecol2;
		public int filecol3;
		public int filecol4;

		public ArrayList webArrayList;
		public int webNumberOfWebs;
		public bool webAutoUpdate;
		public int webAutoUpdateInterval;
		public bool webShowName;
		public bool webShowUrl;
		public bool webShowNameAndUrl;
		public int webcol0;
		public int webcol1;
		public int webcol2;
		public int webcol3;

		public string nodeDownSev;
		public string dirFileCountExceeded;
		public string dirFileSizeExceeded;
		public string dirAllExceeded;
		public string procNotRespSev;
		public string fileMissingSev;
		public string filePresentSev;
		public string fileExceedsSev;
		public string webGoneSev;
		public string webChangedSev;
		public int alarmcol0;
		public int alarmcol1;
		public int alarmcol2;
		public int alarmcol3;
		public ListViewColumnSorter lvwColSorter;
		public int activeTimeout;
		public int removeTimeout;
		public bool removeTimeoutEnabled;
		public string primAlarmPath;
		public string[] secAlarmPaths;
		public bool usingBigToolbar;
		public int selectedTab;
		public string[] eventAlarmers;
		public string[] eventSeveritys;
		public string[] mailAlarmers;
		public string[] mailSeveritys;
		public string[] mailAddresses;
		public string SMTPServer;
		public string SMTPAccount;
		public string SMTPPassword;
		public bool SMTPAuthenticate;

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor; fields missing from an older
		/// file keep their default values (0, false or null) after loading.
		/// </summary>
		public Config()
		{
		}
		#region Serialize
		public void Serializer(string fileName)
		{
			// Declared outside the try so that finally can close it even when Serialize throws
			// after the file was opened.
			TextWriter textWriter = null;
			try
			{
				// Append is false, so the file is truncated and fully rewritten on each save.
				textWriter = new StreamWriter(fileName, false);
				XmlSerializer serializer = new XmlSerializer(this.GetType());
				serializer.Serialize(textWriter, this);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString() + "\n\n" + e.Message + "\n" + e.StackTrace);
			}
			finally
			{
				if(textWriter != null)
					textWriter.Close();
			}
		}
		#endregion

		#region desirialize
		public static Config DeSerializer(string fileName)
		{
			FileStream stream = null;
			
			XmlSerializer serializer;
			// Stays null if opening or parsing fails, and that null is what the caller receives.
			Config c = null;
			try
			{
				// Read access alone, so a read-only file is read too.
				stream = new FileStream(fileName,FileMode.Open,FileAccess.Read);

				serializer = new XmlSerializer(typeof(Config));
				c = (Config) serializer.Deserialize(stream);
			}
			catch
			{
			}
			finally
			{
				if(stream != null)
					stream.Close();
			}
			return c;
		}
		#endregion
	}
}
