using System;
using System.Text;
using System.Collections;
using System.Xml;

using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Summary description for XmlGenerator.
	/// </summary>
	public class XmlGenerator
	{
		public XmlGenerator()
		{
		}


		//XML Export Functionality
		public static void generateWebXml(string fileName, ListView list)
		{
			try
			{
				// The using block closes the file even when the export fails.
				using (XmlTextWriter webtextWriter = new XmlTextWriter(fileName, Encoding.Unicode))
				{
					// Opens the document
					webtextWriter.Formatting = Formatting.Indented;

					// Write down the XML declaration
					webtextWriter.WriteStartDocument();
			
					// Write down a web entry
					webtextWriter.WriteStartElement("web_export_from_giraffe");
					webtextWriter.WriteElementString("export_time", DateTime.Now.ToString());
				
					//some variables to play with the write process
					int line;
					int item;

					//loop through the list rows
					for (line = 0; line < list.Items.Count; line++)
					{
						// The row index is appended to the element name, so rows come out as web_id0,
						// web_id1 and so on.
						webtextWriter.WriteStartElement("web_id" + line.ToString());
						for (item = 0; item < list.Columns.Count; item++)
						{	
							// Each item must have at least as many subitems as the list has columns,
							// or the index throws and ends the export.
							webtextWriter.WriteElementString((list.Columns[item].Text).Replace(" ", "_"), list.Items[line].SubItems[item].Text);
						}
						webtextWriter.WriteEndElement();				
					}

					// End the web entry
					webtextWriter.WriteEndElement();
					// Close the document
					webtextWriter.WriteEndDocument();

					// and write it to the file
					webtextWriter.Flush();
					webtextWriter.Close();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Could not export to \"" + fileName + "\"", "Giraffe Error Message");
			}
		}

		/// <summary>
		/// Same layout as the web export, but header text is used unchanged as element names.
		/// </summary>
		public static void generateDirXml(string fileName, ListView list)
		{
			try
			{
				// The using block closes the file even when the export fails.
				using (XmlTextWriter dirtextWriter = new XmlTextWriter(fileName, Encoding.Unicode))
				{
					// Opens the document
					dirtextWriter.Formatting = Formatting.Indented;

					// Write down the XML declaration
					dirtextWriter.WriteStartDocument();
			
					// Write down a directory entry
					dirtextWriter.WriteStartElement("directory_export_from_giraffe");
					dirtextWriter.WriteElementString("export_time", DateTime.Now.ToString());
				
					//some variables to play with the write process
					int line;
					int item;

					//loop through the list rows
					for (line = 0; line < list.Items.Count; line++)
					{
						dirtextWriter.WriteStartElement("directory_id" + line.ToString());
						for (item = 0; item < list.Columns.Count; item++)
						{	
							dirtextWriter.WriteElementString(list.Columns[item].Text, list.Items[line].SubItems[item].Text);
						}
						dirtextWriter.WriteEndElement();				
					}

					// End the directory entry
					dirtextWriter.WriteEndElement();
					// Close the document
					dirtextWriter.WriteEndDocument();

					// and write it to the file
					dirtextWriter.Flush();
					dirtextWriter.Close();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Could not export to \"" + fileName + "\"", "Giraffe Error Message");
			}
		}

		/// <summary>
		/// Same layout as the web export, but header text is used unchanged as element names.
		/// </summary>
		public static void generateFileXml(string fileName, ListView list)
		{
			try
			{
				// The using block closes the file even when the export fails.
				using (XmlTextWriter filetextWriter = new XmlTextWriter(fileName, Encoding.Unicode))
				{
					// Opens the document
					filetextWriter.Formatting = Formatting.Indented;

					// Write down the XML declaration
					filetextWriter.WriteStartDocument();
			
					// Write down a file entry
					filetextWriter.WriteStartElement("file_export_from_giraffe");
					filetextWriter.WriteElementString("export_time", DateTime.Now.ToString());
				
					//some variables to play with the write process
					int line;
					int item;

					//loop through the list rows
					for (line = 0; line < list.Items.Count; line++)
					{
						filetextWriter.WriteStartElement("file_id" + line.ToString());
						for (item = 0; item < list.Columns.Count; item++)
						{	
							filetextWriter.WriteElementString(list.Columns[item].Text, list.Items[line].SubItems[item].Text);
						}
						filetextWriter.WriteEndElement();				
					}

					// End the file entry
					filetextWriter.WriteEndElement();
					// Close the document
					filetextWriter.WriteEndDocument();

					// and write it to the file
					filetextWriter.Flush();
					filetextWriter.Close();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Could not export to \"" + fileName + "\"", "Giraffe Error Message");
			}
		}



		/// <summary>
		/// Same layout as the web export, except for the ACTIVE column.
		/// </summary>
		public static void generateAlarmXml(string fileName, ListView list)
		{
			try
			{
				// The using block closes the file even when the export fails.
				using (XmlTextWriter alarmtextWriter = new XmlTextWriter(fileName, Encoding.Unicode))
				{
					// Opens the document
					alarmtextWriter.Formatting = Formatting.Indented;

					// Write down the XML declaration
					alarmtextWriter.WriteStartDocument();
			
					// Write down an alarm entry
					alarmtextWriter.WriteStartElement("alarm_export_from_giraffe");
					alarmtextWriter.WriteElementString("export_time", DateTime.Now.ToString());
				
					//some variables to play with the write process
					int line;
					int item;

					//loop through the list rows
					for (line = 0; line < list.Items.Count; line++)
					{
						alarmtextWriter.WriteStartElement("alarm_id" + line.ToString());
						for (item = 0; item < list.Columns.Count; item++)
						{	
							// The match ignores case. This column's value comes from the row icon, not
							// from its text.
							if ((list.Columns[item].Text).ToUpper() == "ACTIVE")
							{
								// Written as "True" only when the row shows image index 0.
								alarmtextWriter.WriteElementString(list.Columns[item].Text, (list.Items[line].ImageIndex == 0).ToString());
							}
							else
							{
								alarmtextWriter.WriteElementString((list.Columns[item].Text).Replace(" ", "_"), list.Items[line].SubItems[item].Text);
							}
						}
						alarmtextWriter.WriteEndElement();				
					}

					// End the alarm entry
					alarmtextWriter.WriteEndElement();
					// Close the document
					alarmtextWriter.WriteEndDocument();

					// and write it to the file
					alarmtextWriter.Flush();
					alarmtextWriter.Close();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Could not export to \"" + fileName + "\"", "Giraffe Error Message");
			}
		}

		/// <summary>
		/// count must not exceed list.Count, and every entry must be a NodeObj, or the cast or
		/// index throws and the export stops with a message.
		/// </summary>
		public static void generateNodeXml(string fileName, ArrayList list, int count)
		{
			try
			{
				// The using block closes the file even when the export fails.
				using (XmlTextWriter nodetextWriter = new XmlTextWriter(fileName, Encoding.Unicode))
				{
					// Opens the document
					nodetextWriter.Formatting = Formatting.Indented;

					// Write down the XML declaration
					nodetextWriter.WriteStartDocument();
			
					// Write down a node entry
					nodetextWriter.WriteStartElement("node_export_from_giraffe");
					nodetextWriter.WriteElementString("export_time", DateTime.Now.ToString());
				
					//some variables to play with the write process
					int line;

					//loop through the node list

					for (line = 0; line < count; line++)
					{
						nodetextWriter.WriteStartElement("node_id" + line.ToString());
						nodetextWriter.WriteElementString("isupandrunning", ((NodeObj)list[line]).IsUpAndRunning.ToString());
						nodetextWriter.WriteElementString("nodename", ((NodeObj)list[line]).NodeName);
						nodetextWriter.WriteElementString("ipaddress", ((NodeObj)list[line]).IpAddress);
						nodetextWriter.WriteEndElement();				
					}


					// End the nodes entry
					nodetextWriter.WriteEndElement();
					// Close the document
					nodetextWriter.WriteEndDocument();

					// and write it to the file
					nodetextWriter.Flush();
					nodetextWriter.Close();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Could not export to \"" + fileName + "\"", "Giraffe Error Message");
			}
		}

		/// <summary>
		/// count must not exceed list.Count, and every entry must be a ProcObj, or the cast or
		/// index throws and the export stops with a message.
		/// </summary>
		public static void generateProcXml(string fileName, ArrayList list, int count)
		{
			try
			{
				// The using block closes the file even when the export fails.
				using (XmlTextWriter proctextWriter = new XmlTextWriter(fileName, Encoding.Unicode))
				{
					// Opens the document
					proctextWriter.Formatting = Formatting.Indented;

					// Write down the XML declaration
					proctextWriter.WriteStartDocument();
			
					// Write down a process entry
					proctextWriter.WriteStartElement("process_export_from_giraffe");
					proctextWriter.WriteElementString("export_time", DateTime.Now.ToString());
				
					//some variables to play with the write process
					int line;

					//loop through the process list

					for (line = 0; line < count; line++)
					{
						proctextWriter.WriteStartElement("process_id" + line.ToString());
						proctextWriter.WriteElementString("responding", ((ProcObj)list[line]).responding.ToString());
						proctextWriter.WriteElementString("process", ((ProcObj)list[line]).processName);
						proctextWriter.WriteElementString("host", ((ProcObj)list[line]).host);
						proctextWriter.WriteEndElement();				
					}


					// End the procs entry
					proctextWriter.WriteEndElement();
					// Close the document
					proctextWriter.WriteEndDocument();

					// and write it to the file
					proctextWriter.Flush();
					proctextWriter.Close();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Could not export to \"" + fileName + "\"", "Giraffe Error Message");
			}
		}

	}
}
