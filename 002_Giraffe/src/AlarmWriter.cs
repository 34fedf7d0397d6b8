using System;
using System.Text;
using System.Xml;

namespace Giraffe
{
	/// <summary>
	/// Writes one XML alarm file per call into the directory given at construction; severity
	/// defaults to "low" until set.
	/// </summary>
	public class AlarmWriter
	{
		string m_alarmText = "";
		string m_severity  = "low";
		string m_alarmer   = "";
		string m_directoryPath = "";
		
		public AlarmWriter(string  directoryPath)
		{
			m_directoryPath = directoryPath;
		}
		
		public bool writeAlarm()
		{
			try
			{
				// The file name carries the current tick count; a name already taken moves on to a
				// later tick, so two alarms written within the same tick both stay.
				string fileName = System.IO.Path.Combine(m_directoryPath, "GIRAFFE_"+DateTime.Now.Ticks.ToString()+".xml");
				for(long ticks = DateTime.Now.Ticks+1; System.IO.File.Exists(fileName); ticks++)
					fileName = System.IO.Path.Combine(m_directoryPath, "GIRAFFE_"+ticks.ToString()+".xml");
				// Closed at the end of the using block even when a write fails.
				using(XmlTextWriter write = new XmlTextWriter(fileName,Encoding.Unicode))
				{
					write.Formatting = System.Xml.Formatting.Indented;

					write.WriteStartDocument();
					write.WriteStartElement("alarm");
					write.WriteElementString("severity", m_severity);
					write.WriteElementString("alarmer", m_alarmer);
					write.WriteElementString("time", DateTime.Now.ToString());
					write.WriteElementString("text", m_alarmText);
					write.WriteEndElement();
					write.WriteEndDocument();

					write.Flush();
					write.Close();
				}
				return true;
			}
			catch(Exception)
			{
				// Any failure, such as a missing directory or no write access, is reported only as
				// false; nothing is rethrown.
				return false;
			}
		}

		/// <summary>
		/// Sets all three fields and then writes, so the values persist on this instance for later
		/// parameterless calls.
		/// </summary>
		public bool writeAlarm(string alarmer, string severity, string alarmText)
		{   
			this.alarmer  = alarmer;
			this.severity = severity;
			this.alarmText = alarmText;
			return writeAlarm();
		}
		
		public string alarmText {set{m_alarmText = value;}}
		public string alarmer {set{m_alarmer = value;}}
		public string severity {set{m_severity = value;}}
	}
}
