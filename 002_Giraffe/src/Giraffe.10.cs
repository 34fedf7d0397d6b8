/*
 * Handles the alarm list's context menu, its column sizing and the general settings dialog.
 * Clearing asks for confirmation first. Exporting picks an HTML, XML or CSV writer from the chosen
 * file's extension. The settings handler fills the dialog from instance fields and from static
 * severity fields on the checked object classes. On OK it copies every value back, trims the
 * filter arrays to their used length, and restarts the alarm reader so the new paths, filters and
 * mail settings take effect.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public partial class Giraffe : System.Windows.Forms.Form
	{
		private void alarmcontextClear_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.OK == MessageBox.Show(this, "Really clear all alarms?\nThere is no way to undo this action!", "Confirm alarm clearing", MessageBoxButtons.OKCancel))
			{
				alarmList.Items.Clear();
			}
		}

		private void alarmContextExport_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.FileName = "alarmStatus";
			if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				// The extension test is case-sensitive. ".skv" and ".csv" both go to the CSV
				// writer, and any other name writes nothing.
				if (saveFileDialog1.FileName.EndsWith(".html"))
				{
					HtmlGenerator.generateAlarmHtml(saveFileDialog1.FileName, alarmList);
				}
				else if (saveFileDialog1.FileName.EndsWith(".skv"))
				{
					CsvGenerator.generateAlarmCsv(saveFileDialog1.FileName, alarmList);
				}
				else if (saveFileDialog1.FileName.EndsWith(".xml"))
				{
					XmlGenerator.generateAlarmXml(saveFileDialog1.FileName, alarmList);
				}
				else if (saveFileDialog1.FileName.EndsWith(".csv"))
				{
					CsvGenerator.generateAlarmCsv(saveFileDialog1.FileName, alarmList);
				}
			}
		}

		/// <summary>
		/// Scales every column by the same factor so that together they fill the list; the last
		/// column takes what rounding leaves.
		/// </summary>
		private void alarmList_Resize(object sender, System.EventArgs e)
		{
			// Example: columns 100, 200 and 100 (total 400) in a list 600 wide become 150 and 300,
			// and the last gets 600 - 450 = 150. With 100, 100 and 100 in a list 200 wide, integer
			// division gives 66 and 66, and the last gets 68.
			int total = 0;
			int used = 0;
			int width = alarmList.ClientSize.Width;
			int last = alarmList.Columns.Count - 1;
			foreach (ColumnHeader c in alarmList.Columns)
			{
				total += c.Width;
			}
			// Returning here avoids dividing by zero, and it also skips a zero-width list, which
			// would set every column to 0 and leave the total at 0 for good. With no columns,
			// total is 0, so Columns[-1] is never reached.
			if (total <= 0 || width <= 0)
			{
				return;
			}
			for (int i = 0; i < last; i++)
			{
				alarmList.Columns[i].Width = alarmList.Columns[i].Width * width / total;
				used += alarmList.Columns[i].Width;
			}
			alarmList.Columns[last].Width = width - used;
		}

		private void alarmList_TabStopChanged(object sender, System.EventArgs e)
		{
			alarmList_Resize(sender, e);
		}

		private void mnuSettingsGeneral_Click(object sender, System.EventArgs e)
		{
			// The dialog opens on the current values, including the static severities that the
			// checked object classes read.
			GeneralSettingsForm form = new GeneralSettingsForm(primAlarmPath, secAlarmPaths, NodeObj.nodeDownSeverity, DirChecker.dirFileCountExceeded, DirChecker.dirFileSizeExceeded, DirChecker.dirAllExceeded, ProcObj.procDownSeverity, SMTPServer, FileObj.filePresentSev, FileObj.fileMissingSev, FileObj.fileExceedsSev, SMTPAccount, SMTPPassword, activeTimeout, removeTimeout, removeAutomatically, WebObj.notReachableSev, WebObj.chksumChangedSev);
			form.setEventAlarms(eventAlarmers, eventSeveritys);
			form.setMailAlarms(mailAlarmers, mailSeveritys, mailAddresses);
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				primAlarmPath = form.primAlarmPath;
				secAlarmPaths = form.secAlarmPaths;
				NodeObj.nodeDownSeverity = form.nodeDownSev;
				DirChecker.dirFileCountExceeded = form.fileSev;
				DirChecker.dirFileSizeExceeded = form.sizeSev;
				DirChecker.dirAllExceeded = form.bothSev;
				ProcObj.procDownSeverity = form.procSev;
				FileObj.filePresentSev = form.fileExistsSev;
				FileObj.fileMissingSev = form.fileMissingSev;
				FileObj.fileExceedsSev = form.fileExceedsSev;
				WebObj.notReachableSev = form.webGoneSev;
				WebObj.chksumChangedSev = form.webChangedSev;
				SMTPServer = form.SMTPServer;
				SMTPAccount = form.SMTPAccount;
				SMTPPassword = form.SMTPPassword;
				SMTPAuthenticate = form.SMTPAuthenticate;
				activeTimeout = form.activeTimeout;
				removeTimeout = form.removeTimeout;
				removeAutomatically = form.removeAlarmsAutomatically;
				// The form's filter arrays have 300 slots; only the first noOfEvents / noOfMails
				// are filters.
				eventAlarmers = new string[form.noOfEvents];
				eventSeveritys = new string[form.noOfEvents];
				Array.Copy(form.eventAlarmers, eventAlarmers, form.noOfEvents);
				Array.Copy(form.eventSeveritys, eventSeveritys, form.noOfEvents);
				// Array.Copy takes the first noOfMails entries of each array, so the three mail
				// arrays stay aligned index by index.
				mailAlarmers = new string[form.noOfMails];
				mailSeveritys = new string[form.noOfMails];
				mailAddresses = new string[form.noOfMails];
				Array.Copy(form.mailAlarmers, mailAlarmers, form.noOfMails);
				Array.Copy(form.mailSeveritys, mailSeveritys, form.noOfMails);
				Array.Copy(form.mailAddresses, mailAddresses, form.noOfMails);
				// Restarted so that the new folders, SMTP settings, timeouts and filters reach a
				// fresh reader.
				startAlarmReader();
			}
		}
	}
}
