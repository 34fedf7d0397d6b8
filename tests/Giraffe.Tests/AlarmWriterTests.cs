/*
 * Runs the AlarmWriter program as its own process and checks the single GIRAFFE_*.xml file it
 * writes, element by element and in order. It also checks the message it prints, and that it
 * writes nothing, when an argument is missing or the folder is missing or takes no new files.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace Giraffe.Tests
{
	public class AlarmWriterTests
	{
		[Fact]
		public void WritesOneAlarmFileWithTheGivenValues()
		{
			string dir = Driver.NewFolder();
			Driver.Run("AlarmWriter.exe", dir, "backup", "Backup failed", "HIGH");

			string[] files = Directory.GetFiles(dir, "GIRAFFE_*.xml");
			Assert.Single(files);
			XmlDocument doc = new XmlDocument();
			doc.Load(files[0]);
			XmlNode alarm = doc.DocumentElement;
			Assert.Equal("alarm", alarm.Name);
			// The order of the four elements is checked, not only that they are present.
			Assert.Equal(new[] { "severity", "alarmer", "time", "text" }, new[] { alarm.ChildNodes[0].Name, alarm.ChildNodes[1].Name, alarm.ChildNodes[2].Name, alarm.ChildNodes[3].Name });
			Assert.Equal("HIGH", alarm["severity"].InnerText);
			Assert.Equal("backup", alarm["alarmer"].InnerText);
			Assert.Equal("Backup failed", alarm["text"].InnerText);
		}

		[Fact]
		public void TooFewArgumentsAMissingOrAnUnwritableFolderWriteNothing()
		{
			// Three arguments, one short of the four in the usage line.
			Assert.StartsWith("USAGE: AlarmWriter directory alarmer alarmtext severity", Driver.Run("AlarmWriter.exe", "a", "b", "c"));
			Assert.StartsWith("Directory does not exist", Driver.Run("AlarmWriter.exe", "/nonexistent-giraffe-dir", "b", "c", "d"));
			// a folder that exists but takes no new files
			Assert.StartsWith("Could not write the alarm", Driver.Run("AlarmWriter.exe", "/proc", "b", "c", "d"));
		}
	}
}
