/*
 * Writes list data to semicolon-separated text files, one static method per view. Every file
 * starts with a title line, the export time in the current culture's format and a blank line. The
 * four ListView methods copy the column headers and then each row's subitem texts, ending every
 * field with a semicolon, including the last one. The node and process methods instead write a
 * fixed header and read typed objects from an ArrayList up to a given count, with no semicolon
 * after the last field.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;

namespace Giraffe
{
	public class CsvGenerator
	{
		public CsvGenerator()
		{
		}

		public static void generateWebCsv(string fileName, ListView list)
		{
			// An existing file at fileName is overwritten, and the using block closes the writer
			// even if a write throws.
			using(StreamWriter writer = new StreamWriter(fileName, false))
			{
				writer.WriteLine("Web view exported from Giraffe");
				writer.WriteLine("Time for export:  " + DateTime.Now);
				writer.WriteLine("");
			
				for(int i=0; i<list.Columns.Count;i++)
				{
					writer.Write(list.Columns[i].Text + ";");
				}
				writer.WriteLine("");
			
				for(int i=0; i<list.Items.Count;i++)
				{
					for(int j=0; j<list.Columns.Count;j++)
					{
						// Each row must have at least as many subitems as the list has columns,
						// otherwise SubItems[j] throws ArgumentOutOfRangeException.
						writer.Write(list.Items[i].SubItems[j].Text + ";");
					}
					writer.WriteLine("");
				}
			
				writer.Flush();
				writer.Close();
			}
		}

		public static void generateDirCsv(string fileName, ListView list)
		{
			using(StreamWriter writer = new StreamWriter(fileName, false))
			{
				writer.WriteLine("Directory view exported from Giraffe");
				writer.WriteLine("Time for export:  " + DateTime.Now);
				writer.WriteLine("");
			
				for(int i=0; i<list.Columns.Count;i++)
				{
					writer.Write(list.Columns[i].Text + ";");
				}
				writer.WriteLine("");
			
				for(int i=0; i<list.Items.Count;i++)
				{
					for(int j=0; j<list.Columns.Count;j++)
					{
						writer.Write(list.Items[i].SubItems[j].Text + ";");
					}
					writer.WriteLine("");
				}
			
				writer.Flush();
				writer.Close();
			}
		}

		public static void generateFileCsv(string fileName, ListView list)
		{
			using(StreamWriter writer = new StreamWriter(fileName, false))
			{
				writer.WriteLine("File view exported from Giraffe");
				writer.WriteLine("Time for export:  " + DateTime.Now);
				writer.WriteLine("");
			
				for(int i=0; i<list.Columns.Count;i++)
				{
					writer.Write(list.Columns[i].Text + ";");
				}
				writer.WriteLine("");
			
				for(int i=0; i<list.Items.Count;i++)
				{
					for(int j=0; j<list.Columns.Count;j++)
					{
						writer.Write(list.Items[i].SubItems[j].Text + ";");
					}
					writer.WriteLine("");
				}
			
				writer.Flush();
				writer.Close();
			}
		}

		public static void generateAlarmCsv(string fileName, ListView list)
		{
			using(StreamWriter writer = new StreamWriter(fileName, false))
			{
				writer.WriteLine("Alarm view exported from Giraffe");
				writer.WriteLine("Time for export:  " + DateTime.Now);
				writer.WriteLine("");
			
				for(int i=0; i<list.Columns.Count;i++)
				{
					writer.Write(list.Columns[i].Text + ";");
				}
				writer.WriteLine("");
			
				for(int i=0; i<list.Items.Count;i++)
				{
					// The first column is replaced by whether the row's image index is 0, written
					// as True or False, so the loop below starts at column 1.
					writer.Write((list.Items[i].ImageIndex==0).ToString() + ";");

					for(int j=1; j<list.Columns.Count;j++)
					{
						writer.Write(list.Items[i].SubItems[j].Text + ";");
					}
					writer.WriteLine("");
				}
			
				writer.Flush();
				writer.Close();
			}
		}

		/// <summary>
		/// The count argument, not list.Count, bounds the loop. It must not exceed the list length,
		/// and every element up to it must be a NodeObj or the cast throws.
		/// </summary>
		public static void generateNodeCsv(string fileName, ArrayList list, int count)
		{
			using(StreamWriter writer = new StreamWriter(fileName, false))
			{
				writer.WriteLine("Node view exported from Giraffe");
				writer.WriteLine("Time for export:  " + DateTime.Now);
				writer.WriteLine("");
				// This fixed header matches the three values written for each row.
				writer.WriteLine("Up and running;Node name;IP address");
			
				for(int i=0; i<count;i++)
				{
					writer.Write(((NodeObj) list[i]).IsUpAndRunning + ";");
					writer.Write(((NodeObj) list[i]).NodeName + ";");
					writer.WriteLine(((NodeObj) list[i]).IpAddress);
				}
			
				writer.Flush();
				writer.Close();
			}
		}

		/// <summary>
		/// Uses the same layout as generateNodeCsv, with ProcObj elements.
		/// </summary>
		public static void generateProcCsv(string fileName, ArrayList list, int count)
		{
			using(StreamWriter writer = new StreamWriter(fileName, false))
			{
				writer.WriteLine("Process view exported from Giraffe");
				writer.WriteLine("Time for export:  " + DateTime.Now);
				writer.WriteLine("");
				writer.WriteLine("Responding;Process;Host");
			
				for(int i=0; i<count;i++)
				{
					writer.Write(((ProcObj) list[i]).responding + ";");
					writer.Write(((ProcObj) list[i]).processName + ";");
					writer.WriteLine(((ProcObj) list[i]).host);
				}
			
				writer.Flush();
				writer.Close();
			}
		}
	}
}
