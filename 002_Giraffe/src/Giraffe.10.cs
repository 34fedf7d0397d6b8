using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public partial class Giraffe : System.Windows.Forms.Form
	{
		private void alarmcontextClear_Click(object sender, System.EventArgs e) { }
		private void alarmContextExport_Click(object sender, System.EventArgs e) { }
		private void alarmList_Resize(object sender, System.EventArgs e) { }
		private void alarmList_TabStopChanged(object sender, System.EventArgs e) { }
		private void mnuSettingsGeneral_Click(object sender, System.EventArgs e) { }
	}
}
