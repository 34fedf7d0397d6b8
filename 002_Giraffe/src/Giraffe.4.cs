using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public partial class Giraffe : System.Windows.Forms.Form
	{
		private void Giraffe_Load(object sender, System.EventArgs e) { }
		private void saveSettings() { }
		private void mnuFileExit_Click(object sender, System.EventArgs e) { }
		private void mnuViewRefresh_Click(object sender, System.EventArgs e) { }
		private void mnuViewToolbarLarge_Click(object sender, System.EventArgs e) { }
		private void mnuViewToolbarSmall_Click(object sender, System.EventArgs e) { }
		private void mainToolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e) { }
		private void tabControl1_SelectionChanged(object sender, System.EventArgs e) { }
		private void mnuHelpContents_Click(object sender, System.EventArgs e) { }
		private void mnuHelpWeb_Click(object sender, System.EventArgs e) { }
		private void mnuHelpMail_Click(object sender, System.EventArgs e) { }
		private void mnuHelpAbout_Click(object sender, System.EventArgs e) { }
		private void mnuToolsRun_Click(object sender, System.EventArgs e) { }
		private void mnuToolsSendmail_Click(object sender, System.EventArgs e) { }
		[STAThread] static void Main() { Application.Run(new Giraffe()); }
		/// <summary>
		/// (Re)starts the alarm reader on arThread with the current folders, SMTP settings and
		/// timeouts, and hands it the event and mail filters.
		/// </summary>
		private void startAlarmReader()
		{
			if (arThread != null && arThread.IsAlive)
			{
				arThread.Abort();
			}
			ar = new AlarmReader(primAlarmPath, secAlarmPaths, alarmList, SMTPServer, SMTPAccount, SMTPPassword, SMTPAuthenticate, statusBarPanel2, activeTimeout, removeAutomatically, removeTimeout);
			AlarmReader.setAlarmConditions(eventAlarmers, eventSeveritys);
			AlarmReader.setEmailConditions(mailAlarmers, mailSeveritys, mailAddresses);
			arThread = new System.Threading.Thread(new System.Threading.ThreadStart(ar.readAlarms));
			arThread.IsBackground = true;
			arThread.Start();
		}
	}
}
