/*
 * Polls alarm folders and shows their alarms in a list view. Every five seconds readAlarms reads
 * each matching XML file, first from the main folder and then from each secondary folder, into the
 * m_ fields. insertAlarm then either refreshes a matching active row or adds a new one, and only a
 * new row is passed to exportAlarm, which writes to the event log and sends mail according to the
 * static condition lists. Each pass then marks rows inactive, and optionally removes them, by age.
 * The condition lists are static, so every reader shares them; until they are set their counts
 * stay zero and nothing is exported.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.IO;
using System.Diagnostics;
using System.Collections;

namespace Giraffe
{
	/// <summary>
	/// Summary description for AlarmReader.
	/// </summary>
	public class AlarmReader
	{
		/// <summary>
		/// Filled only by setAlarmConditions, with alarmCondition entries; alarmCondCount mirrors
		/// its length, so an unset list is never indexed.
		/// </summary>
		private static ArrayList		alarmConditions;
		private static int				alarmCondCount;
		private string					SMTPServer;
		private string					SMTPAccount;
		private string					SMTPPassword;
		private bool					SMTPAuthenticate;
		/// <summary>
		/// Filled only by setEmailConditions, with emailCondition entries; emailCondCount keeps the
		/// loop off an unset list.
		/// </summary>
		private static ArrayList		emailConditions;
		private static int				emailCondCount;
		private string					dirPath;
		private string[]				secDirPaths;
		private ListView				alarmList;
		/// <summary>
		/// Hold the alarm read last: the readers set them before insertAlarm, and insertAlarm,
		/// exportAlarm, log2Event and sendEmail all read them, so that order must hold for each
		/// file.
		/// </summary>
		private string					m_severity;
		private string					m_alarmText;
		private string					m_alarmer;
		private string					m_datetime;
		private StatusBarPanel			datePanel;

		/// <summary>
		/// Minutes: an active row goes inactive activeTimeout minutes after its last time, and, if
		/// removeTimeoutEnabled, is removed removeTimeout minutes after that.
		/// </summary>
		private int						activeTimeout;
		private int						removeTimeout;
		private bool					removeTimeoutEnabled;


		/// <summary>
		/// One event-log rule: alarms from alarmer (any case) at or above severity are logged.
		/// </summary>
		public struct alarmCondition
		{
			public string alarmer;
			public string severity;

			public alarmCondition(string a, string s)
			{
				alarmer = a;
				severity = s;
			}
		}


		/// <summary>
		/// One mail rule: alarms from alarmer at or above severity are mailed to email.
		/// </summary>
		public struct emailCondition
		{
			public string alarmer;
			public string severity;
			public string email;

			public emailCondition(string a, string s, string e)
			{
				alarmer = a;
				severity = s;
				email = e;
			}
		}


		public AlarmReader(string dirPath, string[] secDirPaths, ListView alarmList, string SMTPServer,
			string SMTPAccount, string SMTPPassword, bool SMTPAuthenticate, StatusBarPanel datePanel,
			int activeTimeout, bool removeTimeoutEnabled, int removeTimeout)
		{
			this.dirPath=dirPath;
			this.alarmList=alarmList;
			this.secDirPaths=secDirPaths;
			this.SMTPServer=SMTPServer;
			this.SMTPAccount=SMTPAccount;
			this.SMTPPassword=SMTPPassword;
			this.SMTPAuthenticate=SMTPAuthenticate;
			this.datePanel=datePanel;
			this.activeTimeout=activeTimeout;
			this.removeTimeout=removeTimeout;
			this.removeTimeoutEnabled=removeTimeoutEnabled;
		}


		/// <summary>
		/// Never returns; each pass handles the main folder, then the secondary ones, then ages the
		/// rows, then sleeps five seconds.
		/// </summary>
		public void readAlarms()
		{
			while(true)
			{
				try
				{
					// Files are read on this thread; the list and the status bar change on the
					// window's thread.
					Giraffe.onWindowThread(alarmList, delegate { datePanel.Text=DateTime.Today.ToShortDateString(); });

					// Without this, GetFiles would throw on a missing folder and every pass would
					// end in a message box.
					if(Directory.Exists(dirPath)==false)
						Directory.CreateDirectory(dirPath);

					DirectoryInfo d=new DirectoryInfo(dirPath);
					FileInfo[] f=d.GetFiles();
					for(int i=0; i<f.Length; i++)
					{
						// Only names starting with GIRAFFE and ending in .xml, in any case (e.g.
						// Giraffe_1.XML), are taken; other files are left alone.
						if((f[i].Name.ToLower().EndsWith(".xml"))&(f[i].Name.ToUpper().StartsWith("GIRAFFE")))
						{
							// The using block closes the file even when the read throws.
							using(XmlTextReader xmlr=new XmlTextReader(File.OpenRead(f[i].FullName)))
							{
								xmlr.XmlResolver=null;
								// The elements must come in this order inside alarm: severity,
								// alarmer, time, text. Any other layout throws and ends this pass.
								xmlr.ReadStartElement("alarm");
								m_severity = xmlr.ReadElementString("severity");
								m_alarmer = xmlr.ReadElementString("alarmer");
								m_datetime = xmlr.ReadElementString("time");
								m_alarmText = xmlr.ReadElementString("text");
								xmlr.Close();
							}
							insertAlarm();
							// The file is deleted only after its alarm is inserted, so a file that
							// fails to read stays and is read again on the next pass.
							f[i].Delete();
						}
					}
					// Reached only when every main-folder file went through; an exception above
					// skips the secondary folders for this pass.
					readSecAlarms();
				}
				catch(Exception e)
				{
					Giraffe.onWindowThread(alarmList, delegate { MessageBox.Show(e.GetType().ToString()+"\n"+e.Message); });
				}

				Giraffe.onWindowThread(alarmList, delegate
				{
				//To force the sizes to recalcualte after columnleft-movement
				alarmList.TabStop=false;
				alarmList.TabStop=true;

				// Runs on every pass, even after an error, so rows keep ageing while no files
				// arrive.
				deactivateAlarms();

				if(removeTimeoutEnabled)
					removeAlarms();
				});

				Thread.Sleep(5000);
			}
		}


		private void removeAlarms()
		{
			// A copy, as Mono's enumerator skips the item after each one removed.
			foreach(ListViewItem a in new ArrayList(alarmList.Items))
			{
				if(a.ImageIndex==1)	//Deactive alarms
				{
					// With activeTimeout 10 and removeTimeout 30, a row last seen at 12:00 goes
					// inactive after 12:10 and is removed after 12:40.
					if((Convert.ToDateTime(a.SubItems[2].Text).AddMinutes(removeTimeout+activeTimeout))<DateTime.Now)
						a.Remove();
				}
			}
		}


		private void deactivateAlarms()
		{
			foreach(ListViewItem a in alarmList.Items)
			{
				if(a.ImageIndex==0) //Active alarms
				{
					// Column 2 holds the last time the alarm was seen, so a repeat pushes this
					// deadline back.
					if(Convert.ToDateTime(a.SubItems[2].Text).AddMinutes(activeTimeout)<DateTime.Now)
						a.ImageIndex=1;				
				}
			}
		}


		private void readSecAlarms()
		{
			// Declared outside the loop so the message names the folder being read when the
			// failure happened.
			string path="";
			try
			{
				// A failure in one folder stops the folders after it for this pass.
				for(int j=0; j<secDirPaths.Length; j++)
				{
					path=secDirPaths[j];
					DirectoryInfo d=new DirectoryInfo(path);
					FileInfo[] f=d.GetFiles();
					for(int i=0; i<f.Length; i++)
					{
						if((f[i].Name.ToLower().EndsWith(".xml"))&(f[i].Name.ToUpper().StartsWith("GIRAFFE")))
						{
							using(XmlTextReader xmlr=new XmlTextReader(File.OpenRead(f[i].FullName)))
							{
								xmlr.XmlResolver=null;
								xmlr.ReadStartElement("alarm");
								m_severity = xmlr.ReadElementString("severity");
								m_alarmer = xmlr.ReadElementString("alarmer");
								m_datetime = xmlr.ReadElementString("time");
								m_alarmText = xmlr.ReadElementString("text");
								xmlr.Close();
							}
							insertAlarm();
							f[i].Delete();
						}
					}
				}
			}
			catch(Exception)
			{
				Giraffe.onWindowThread(alarmList, delegate { MessageBox.Show("Could not open \""+path+"\" for reading", "Giraffe Error Message"); });
			}
		}


		private void exportAlarm()
		{
			for(int i=0; i<alarmCondCount; i++)
			{
				// Alarmer names match in any case; each matching rule logs once, so two matching
				// rules give two entries.
				if(m_alarmer.ToLower()==((alarmCondition)alarmConditions[i]).alarmer.ToLower())
				{
					// Severity matches by prefix: a HIGH rule takes only HIGH alarms, MEDIUM takes
					// MEDIUM or HIGH, LOW takes any, and a rule with another severity takes none.
					if(((alarmCondition)alarmConditions[i]).severity.ToUpper().StartsWith("HIGH"))
					{
						if(m_severity.ToUpper().StartsWith("HIGH"))
							log2Event();
					}
					else if(((alarmCondition)alarmConditions[i]).severity.ToUpper().StartsWith("MEDIUM"))
					{
						if(m_severity.ToUpper().StartsWith("MEDIUM")|m_severity.ToUpper().StartsWith("HIGH"))
							log2Event();
					}
					else if(((alarmCondition)alarmConditions[i]).severity.ToUpper().StartsWith("LOW"))
						log2Event();
				}
			}

			for(int i=0; i<emailCondCount; i++)
			{
				if(m_alarmer.ToLower()==((emailCondition)emailConditions[i]).alarmer.ToLower())
				{
					if(((emailCondition)emailConditions[i]).severity.ToUpper().StartsWith("HIGH"))
					{
						if(m_severity.ToUpper().StartsWith("HIGH"))
							sendEmail(((emailCondition)emailConditions[i]).email);
					}
					else if(((emailCondition)emailConditions[i]).severity.ToUpper().StartsWith("MEDIUM"))
					{
						if(m_severity.ToUpper().StartsWith("MEDIUM")|m_severity.ToUpper().StartsWith("HIGH"))
							sendEmail(((emailCondition)emailConditions[i]).email);
					}
					else if(((emailCondition)emailConditions[i]).severity.ToUpper().StartsWith("LOW"))
						sendEmail(((emailCondition)emailConditions[i]).email);
				}
			}
		}


		/// <summary>
		/// Writes the current alarm's text and severity to the GiraffeLog event log under the
		/// Giraffe source; any failure becomes a LOW alarm from AlarmReader through AlarmWriter.
		/// </summary>
		private void log2Event()
		{
			try
			{
				EventLog el=new EventLog("GiraffeLog");
				el.Source="Giraffe";
				el.WriteEntry(m_alarmText+"\nSeverity: "+m_severity, System.Diagnostics.EventLogEntryType.Information);
			}
			catch(Exception)
			{
				AlarmWriter aw=new AlarmWriter(dirPath);
				aw.writeAlarm("AlarmReader", "LOW", "Could not write log to EventLog.");
			}
		}


		/// <summary>
		/// Builds an HTML mail from the m_ fields and sends it through the configured server; any
		/// failure becomes a LOW alarm naming the address.
		/// </summary>
		private void sendEmail(string address)
		{
			try
			{
				System.Web.Mail.MailMessage mail=new System.Web.Mail.MailMessage();
				mail.BodyFormat=System.Web.Mail.MailFormat.Html;
				mail.To=address;
				mail.Subject="Alarm from Giraffe";
				mail.From="giraffe@alarms.example";
				mail.Body="<html><head><title>New alarm from Giraffe</title><body";
				// Same colours as the severity column in the list. The alarm's own values are
				// HTML-encoded, so their text reads in the mail as it stands in the file.
				if(m_severity.ToUpper()=="HIGH")
					mail.Body+=" bgcolor=\"#ff6347\">";
				else if (m_severity.ToUpper()=="MEDIUM")
					mail.Body+=" bgcolor=\"#ffff80\">";
				else
					mail.Body+=" bgcolor=\"#ffffff\">";
				mail.Body+="<b>NEW ALARM FROM GIRAFFE</b>";
				mail.Body+="<P><table>";
				// The time shown is when the mail is built, not the time from the alarm file.
				mail.Body=mail.Body+"<tr><td>Date & time: </td><td><b>"+DateTime.Now.ToString()+"</b></td></tr>";
				mail.Body=mail.Body+"<tr><td>Reporting system: </td><td><b>"+System.Web.HttpUtility.HtmlEncode(m_alarmer)+"</b></td></tr>";
				mail.Body=mail.Body+"<tr><td>Severity: </td><td><b>"+System.Web.HttpUtility.HtmlEncode(m_severity.ToUpper())+"</b></td></tr>";
				mail.Body=mail.Body+"<tr><td>Alarm message: </td><td><b>"+System.Web.HttpUtility.HtmlEncode(m_alarmText)+"</b></td></tr>";
				mail.Body+="</table>";
				mail.Body+="<P>This is an auto generated mail message from Giraffe. Please do not respond to this message.";
				mail.Body+="</body></html>";
				// SmtpServer is static on SmtpMail, so it is set again before each send.
				System.Web.Mail.SmtpMail.SmtpServer=SMTPServer;
				// Credentials are added as message fields only when authentication is on.
				if(SMTPAuthenticate)
				{
					mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpauthenticate", "1");
					mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendusername", SMTPAccount);
					mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendpassword", SMTPPassword);
				}
				System.Web.Mail.SmtpMail.Send(mail);
			}
			catch(Exception)
			{
				AlarmWriter aw=new AlarmWriter(dirPath);
				aw.writeAlarm("AlarmReader", "LOW", "Could not send email to:"+address);
			}
		}


		/// <summary>
		/// Returns true after moving the last-time column of the first active row whose alarmer,
		/// text and severity all match the current alarm in any case. Inactive rows never match, so
		/// a repeat after deactivation gets a new row.
		/// </summary>
		private bool scanAndUpdateAlarm()
		{
			ListViewItem lvi=null;
			for(int i=0; i<alarmList.Items.Count; i++)
			{
				lvi=alarmList.Items[i];
				DateTime date1=Convert.ToDateTime(lvi.SubItems[1].Text);
				DateTime date2=Convert.ToDateTime(m_datetime);
				if(lvi.SubItems[3].Text.ToUpper()==m_alarmer.ToUpper()&&
					lvi.SubItems[4].Text.ToUpper()==m_alarmText.ToUpper()&&
					lvi.SubItems[5].Text.ToUpper()==m_severity.ToUpper()&&
					lvi.ImageIndex==0) //Active
				{
					lvi.SubItems[2].Text=m_datetime;
					return true;
				}
			}
			return false;
		}


		private void insertAlarm()
		{
			bool added=false;
			Giraffe.onWindowThread(alarmList, delegate
			{
			if(scanAndUpdateAlarm()==false)
			{
				// Columns are: blank, first time, last time, alarmer, text, severity. The two
				// times start equal and only the last one moves.
				String[] arr={"", m_datetime, m_datetime, m_alarmer, m_alarmText, m_severity.ToUpper()};
				ListViewItem lvi=new ListViewItem(arr);
				// Lets the severity cell keep its own back colour.
				lvi.UseItemStyleForSubItems=false;
				if(m_severity.ToLower()=="high")
					lvi.SubItems[5].BackColor=System.Drawing.Color.Tomato;
				else if(m_severity.ToLower()=="medium")
					lvi.SubItems[5].BackColor=System.Drawing.Color.FromArgb(255, 255, 128);
				else
					lvi.SubItems[5].BackColor=System.Drawing.Color.White;
				// Image 0 marks an active row; deactivateAlarms and removeAlarms test this index.
				lvi.ImageIndex=0;
				alarmList.Items.Add(lvi);
				added=true;
			}
			});
			// Only new alarms are exported, on this thread; repeats merged above are not logged or
			// mailed again.
			if(added)
				exportAlarm();
		}


		/// <summary>
		/// Replaces the whole list. severity must have at least as many entries as alarmers, and
		/// they are paired by index.
		/// </summary>
		public static void setAlarmConditions(string[] alarmers, string[] severity)
		{
			alarmConditions=new ArrayList();
			for(int i=0; i<alarmers.Length; i++)
			{
				alarmCondition e=new alarmCondition(alarmers[i], severity[i]);
				alarmConditions.Add(e);
			}
			alarmCondCount=alarmers.Length;
		}


		/// <summary>
		/// Replaces the whole list. severity and emails are paired with alarmers by index and must
		/// be at least as long.
		/// </summary>
		public static void setEmailConditions(string[] alarmers, string[] severity, string[] emails)
		{
			emailConditions=new ArrayList();
			for(int i=0; i<alarmers.Length; i++)
			{
				emailCondition e=new emailCondition(alarmers[i], severity[i], emails[i]);
				emailConditions.Add(e);
			}
			emailCondCount=alarmers.Length;
		}
	}
}
