/*
 * Writes list-view or node and process data to a standalone HTML table file, one static method per
 * view. Each method opens the target file, writes a fixed page header with the export time, a
 * light-blue header row, then one table row per item, and closes the writer at the end of the
 * using block. The ListView exporters take header text from the view's columns and cell text from
 * each item's subitems by column position. The ArrayList exporters write three fixed columns from
 * the first count elements. Only the alarm exporter encodes its cell text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;

namespace Giraffe
{
	public class HtmlGenerator
	{
		public HtmlGenerator()
		{
		}
		
		/// <summary>
		/// Exports the web view. The number of columns in the ListView sets both the header cells
		/// and how many subitems are read per row, so a view with no items still yields a header
		/// row over an empty table.
		/// </summary>
		public static void generateWebHtml(string fileName, ListView list)
		{
			// Passing false for append truncates an existing file of the same name instead of
			// adding to it.
			using(TextWriter write = new StreamWriter(fileName, false))
			{
				write.WriteLine("<html>");
				write.WriteLine("<title>Giraffe Webs</title>");
				write.WriteLine("<body>");
				write.WriteLine("<H1>Web view exported from Giraffe</H1>");
				// DateTime.Now.ToString() follows the current culture's date and time format, so
				// this text differs between machines.
				write.WriteLine("Time for export:  " + DateTime.Now.ToString() + "<br><hr><br>");
				write.WriteLine("<table border=1>");
				write.WriteLine("<tr bgcolor=\"lightblue\">");
				for(int h = 0; h<list.Columns.Count; h++)
				{
					write.WriteLine("<td>" + list.Columns[h].Text + "</td>");
				}
				write.WriteLine("</tr>");
				for(int i = 0; i<list.Items.Count; i++)
				{
					write.WriteLine("<tr>");
					// Assumes every item has at least as many subitems as the view has columns; a
					// shorter item throws and leaves the file partly written, closed by the using block.
					for(int j=0; j<list.Columns.Count; j++)
					{
						write.WriteLine("<td>" + list.Items[i].SubItems[j].Text + "</td>");
					}
					write.WriteLine("</tr>");
				}
				write.WriteLine("</table>");
				write.WriteLine("</body>");
				write.WriteLine("</html>");
			
				write.Flush();
				write.Close();
			}
		}
		
		/// <summary>
		/// Exports the directory view with the same page and row layout as generateWebHtml; only
		/// the title and heading differ, and each item needs a subitem for every column.
		/// </summary>
		public static void generateDirHtml(string fileName, ListView list)
		{
			using(TextWriter write = new StreamWriter(fileName, false))
			{
				write.WriteLine("<html>");
				write.WriteLine("<title>Giraffe Directories</title>");
				write.WriteLine("<body>");
				write.WriteLine("<H1>Directory view exported from Giraffe</H1>");
				write.WriteLine("Time for export:  " + DateTime.Now.ToString() + "<br><hr><br>");
				write.WriteLine("<table border=1>");
				write.WriteLine("<tr bgcolor=\"lightblue\">");
				for(int h = 0; h<list.Columns.Count; h++)
				{
					write.WriteLine("<td>" + list.Columns[h].Text + "</td>");
				}
				write.WriteLine("</tr>");
				for(int i = 0; i<list.Items.Count; i++)
				{
					write.WriteLine("<tr>");
					for(int j=0; j<list.Columns.Count; j++)
					{
						write.WriteLine("<td>" + list.Items[i].SubItems[j].Text + "</td>");
					}
					write.WriteLine("</tr>");
				}
				write.WriteLine("</table>");
				write.WriteLine("</body>");
				write.WriteLine("</html>");
			
				write.Flush();
				write.Close();
			}
		}
		
		/// <summary>
		/// Exports the file view; identical to generateDirHtml apart from the title and heading.
		/// </summary>
		public static void generateFileHtml(string fileName, ListView list)
		{
			using(TextWriter write = new StreamWriter(fileName, false))
			{
				write.WriteLine("<html>");
				write.WriteLine("<title>Giraffe Files</title>");
				write.WriteLine("<body>");
				write.WriteLine("<H1>File view exported from Giraffe</H1>");
				write.WriteLine("Time for export:  " + DateTime.Now.ToString() + "<br><hr><br>");
				write.WriteLine("<table border=1>");
				write.WriteLine("<tr bgcolor=\"lightblue\">");
				for(int h = 0; h<list.Columns.Count; h++)
				{
					write.WriteLine("<td>" + list.Columns[h].Text + "</td>");
				}
				write.WriteLine("</tr>");
				for(int i = 0; i<list.Items.Count; i++)
				{
					write.WriteLine("<tr>");
					for(int j=0; j<list.Columns.Count; j++)
					{
						write.WriteLine("<td>" + list.Items[i].SubItems[j].Text + "</td>");
					}
					write.WriteLine("</tr>");
				}
				write.WriteLine("</table>");
				write.WriteLine("</body>");
				write.WriteLine("</html>");
			
				write.Flush();
				write.Close();
			}
		}
		
		/// <summary>
		/// Exports the alarm view. Column 0 is not read from subitem text: it is replaced by
		/// whether the item's image index is 0, so the remaining loop starts at column 1.
		/// </summary>
		public static void generateAlarmHtml(string fileName, ListView list)
		{
			using(TextWriter write = new StreamWriter(fileName, false))
			{
				write.WriteLine("<html>");
				write.WriteLine("<title>Giraffe Alarms</title>");
				write.WriteLine("<body>");
				write.WriteLine("<H1>Alarm view exported from Giraffe</H1>");
				write.WriteLine("Time for export:  " + DateTime.Now.ToString() + "<br><hr><br>");
				write.WriteLine("<table border=1>");
				write.WriteLine("<tr bgcolor=\"lightblue\">");
				for(int h = 0; h<list.Columns.Count; h++)
				{
					write.WriteLine("<td>" + list.Columns[h].Text + "</td>");
				}
				write.WriteLine("</tr>");
				for(int i = 0; i<list.Items.Count; i++)
				{
					write.WriteLine("<tr>");
					// For example, an item showing image 0 produces <td>True</td>; any other image
					// index produces <td>False</td>.
					write.WriteLine("<td>" + (list.Items[i].ImageIndex == 0).ToString() + "</td>");
					// Alarm values come from alarm files, so they are HTML-encoded to read as
					// they stand.
					for(int j=1; j<list.Columns.Count; j++)
					{
						write.WriteLine("<td>" + System.Web.HttpUtility.HtmlEncode(list.Items[i].SubItems[j].Text) + "</td>");
					}
					write.WriteLine("</tr>");
				}
				write.WriteLine("</table>");
				write.WriteLine("</body>");
				write.WriteLine("</html>");
			
				write.Flush();
				write.Close();
			}
		}
		
		/// <summary>
		/// Exports nodes with three fixed columns instead of a ListView. Only the first count
		/// entries are written, so count must not exceed list.Count, and each of them must be a
		/// NodeObj or the cast throws partway through the file.
		/// </summary>
		public static void generateNodeHtml(string fileName, ArrayList list, int count)
		{
			using(TextWriter write = new StreamWriter(fileName, false))
			{
				write.WriteLine("<html>");
				write.WriteLine("<title>Giraffe Nodes</title>");
				write.WriteLine("<body>");
				write.WriteLine("<H1>Node view exported from Giraffe</H1>");
				write.WriteLine("Time for export:  " + DateTime.Now.ToString() + "<br><hr><br>");
				write.WriteLine("<table border=1>");
				write.WriteLine("<tr bgcolor=\"lightblue\">");
				write.WriteLine("<td>Up and running</td>");
				write.WriteLine("<td>Node name</td>");
				write.WriteLine("<td>IP address</td>");
				write.WriteLine("</tr>");
				for(int i=0; i<count; i++)
				{
					write.WriteLine("<tr>");
					// IsUpAndRunning prints as True or False; the node name and IP address are
					// written as they stand.
					write.WriteLine("<td>" + ((NodeObj)list[i]).IsUpAndRunning.ToString() + "</td>");
					write.WriteLine("<td>" + ((NodeObj)list[i]).NodeName + "</td>");
					write.WriteLine("<td>" + ((NodeObj)list[i]).IpAddress + "</td>");
					write.WriteLine("</tr>");
				}
				write.WriteLine("</table>");
				write.WriteLine("</body>");
				write.WriteLine("</html>");
			
				write.Flush();
				write.Close();
			}
		}
		
		/// <summary>
		/// Same layout as generateNodeHtml for processes, reading responding, processName and host
		/// from each of the first count ProcObj entries.
		/// </summary>
		public static void generateProcHtml(string fileName, ArrayList list, int count)
		{
			using(TextWriter write = new StreamWriter(fileName, false))
			{
				write.WriteLine("<html>");
				write.WriteLine("<title>Giraffe Processes</title>");
				write.WriteLine("<body>");
				write.WriteLine("<H1>Process view exported from Giraffe</H1>");
				write.WriteLine("Time for export:  " + DateTime.Now.ToString() + "<br><hr><br>");
				write.WriteLine("<table border=1>");
				write.WriteLine("<tr bgcolor=\"lightblue\">");
				write.WriteLine("<td>Responding</td>");
				write.WriteLine("<td>Process</td>");
				write.WriteLine("<td>Host</td>");
				write.WriteLine("</tr>");
				for(int i=0; i<count; i++)
				{
					write.WriteLine("<tr>");
					write.WriteLine("<td>" + ((ProcObj)list[i]).responding.ToString() + "</td>");
					write.WriteLine("<td>" + ((ProcObj)list[i]).processName + "</td>");
					write.WriteLine("<td>" + ((ProcObj)list[i]).host + "</td>");
					write.WriteLine("</tr>");
				}
				write.WriteLine("</table>");
				write.WriteLine("</body>");
				write.WriteLine("</html>");
			
				write.Flush();
				write.Close();
			}
		}
	}
}
