using System;
using System.Xml;

namespace Giraffe
{
public class AlarmWriter
{
	private string m_alarmText = "";
	/// <summary>
	/// Written when severity is never set.
	/// </summary>
	private string m_severity = "low";
	private string m_alarmer = "";
	private	string m_directoryPath = "";

	public AlarmWriter(string directoryPath)
	{
		m_directoryPath = directoryPath;
	}


	public string alarmText
	{
		set { m_alarmText = value; }
	}

	public string alarmer
	{
		set { m_alarmer = value; }
	}

	public string severity
	{
		set { m_severity = value; } 
	}

	/// <summary>
	/// Any exception is caught and reported only as a false return.
	/// </summary>
	public bool writeAlarm()
	{
		try {
			// The name is the current tick count inside the directory, for example
			// GIRAFFE_638000000000000000.xml; a name already taken moves on to a later tick.
			string filename = System.IO.Path.Combine(m_directoryPath, "GIRAFFE_" + DateTime.Now.Ticks.ToString() + @".xml");
			for (long ticks = DateTime.Now.Ticks + 1; System.IO.File.Exists(filename); ticks++)
				filename = System.IO.Path.Combine(m_directoryPath, "GIRAFFE_" + ticks.ToString() + @".xml");
			// Closed at the end of the using block even when a write fails.
			using (XmlTextWriter writer = new XmlTextWriter (filename, System.Text.Encoding.Unicode))
			{
				writer.Formatting = Formatting.Indented;
				writer.WriteStartDocument();
				writer.WriteStartElement("alarm");

				writer.WriteElementString("severity",m_severity);
				writer.WriteElementString("alarmer",m_alarmer);
				DateTime dt = System.DateTime.Now;
				writer.WriteElementString("time",dt.ToString());
				writer.WriteElementString("text",m_alarmText);
				writer.WriteEndElement();
				writer.WriteEndDocument();
				writer.Flush();
				writer.Close();
			}
			return true;

		}
		catch (Exception) {
			return false;
		}


	}
    
    /// <summary>
    /// The values stay on the instance and are reused by later parameterless calls.
    /// </summary>
    public bool writeAlarm(string alarmer, string severity, string alarmText)
    {
    	this.alarmer = alarmer;
    	this.severity = severity;
    	this.alarmText = alarmText;
		return writeAlarm();
    }
	
}
}
