using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public partial class Giraffe : System.Windows.Forms.Form
	{
		private void updateWebStatus(int index)
		{
			startWebCheck(index, index + 1);
		}

		private void updateWebStatusAll()
		{
			startWebCheck(0, webNumberOfWebs);
		}

		/// <summary>
		/// Checks the webs from first up to (not including) last on wcThread; a check still
		/// running is left to finish instead.
		/// </summary>
		private void startWebCheck(int first, int last)
		{
			if (wcThread != null && wcThread.IsAlive)
			{
				return;
			}
			wcThread = startCheck(delegate() { checkWebs(first, last); });
		}

		/// <summary>
		/// Updates each web's row (image 10 fine, 11 not reachable or checksum changed) and writes
		/// its alarms. A row removed while this runs ends the pass.
		/// </summary>
		private void checkWebs(int first, int last)
		{
			onWindowThread(this, delegate { statusBarPanel6.Text = "  WebChecker running..."; });
			try
			{
				for (int i = first; i < last; i++)
				{
					WebObj wo = (WebObj)webArrayList[i];
					wo.update();
					onWindowThread(this, delegate
					{
						ListViewItem item = webList.Items[i];
						item.SubItems[1].Text = wo.reachable ? "Yes" : "No";
						if (wo.alarmOnChksumChange)
						{
							item.SubItems[2].Text = wo.reachable ? wo.chksum.ToString() : "Unknown";
						}
						item.ImageIndex = (!wo.reachable || (wo.alarmOnChksumChange && wo.chksumChanged)) ? 11 : 10;
					});
					AlarmWriter aw = new AlarmWriter(primAlarmPath);
					if (!wo.reachable && wo.alarmOnNotReachable)
					{
						aw.writeAlarm("WebChecker", WebObj.notReachableSev, wo.name + " : Web not reachable");
					}
					if (wo.chksumChanged && wo.alarmOnChksumChange)
					{
						aw.writeAlarm("WebChecker", WebObj.chksumChangedSev, wo.name + " : Web checksum changed");
					}
				}
			}
			catch (ArgumentOutOfRangeException) { }
			onWindowThread(this, delegate { statusBarPanel6.Text = "  WebChecker done"; });
		}

		/// <summary>
		/// Repaints the alternating row shading after removals.
		/// </summary>
		private void redrawWebList()
		{
			for (int i = 0; i < webList.Items.Count; i++)
			{
				webList.Items[i].BackColor = (i % 2 == 0) ? System.Drawing.Color.White : System.Drawing.Color.BlanchedAlmond;
			}
		}

		/// <summary>Adds the list row of a web that is already in webArrayList.</summary>
		private void addWebRow(WebObj web)
		{
			string[] str = new string[] {web.ToString(), "Unknown", "Unknown", web.expectedchksum.ToString()};
			if (!web.alarmOnChksumChange)
			{
				str[3] = "";
				str[2] = "";
			}
			ListViewItem item = new ListViewItem(str);
			webList.Items.Add(item);
			item.ImageIndex = 20;
			for (int i = 1; i < webList.Items.Count; i += 2)
			{
				webList.Items[i].BackColor = System.Drawing.Color.BlanchedAlmond;
			}
			SendMessage(webList.Handle, 0x115, 7, 0);
		}
	}
}
