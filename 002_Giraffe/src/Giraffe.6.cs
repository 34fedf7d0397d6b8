using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public partial class Giraffe : System.Windows.Forms.Form
	{
		private void mnuProcessesAdd_Click(object sender, System.EventArgs e) { }
		private void mnuProcessesClone_Click(object sender, System.EventArgs e) { }
		private void mnuProcessesRemove_Click(object sender, System.EventArgs e) { }
		private void procContextRemove_Click(object sender, System.EventArgs e) { }
		private void mnuProcessesManager_Click(object sender, System.EventArgs e) { }
		private void procContextRefresh_Click(object sender, System.EventArgs e) { }
		private void mnuViewRefreshProcs_Click(object sender, System.EventArgs e) { }
		private void timer3_Tick(object sender, System.EventArgs e) { }
		private void procContextExport_Click(object sender, System.EventArgs e) { }
		private void mnuContextProcessLogClear_Click(object sender, System.EventArgs e) { }
		private void processAlertTextBox_TextChanged(object sender, System.EventArgs e) { }
		private void mnuToolsRemTaskView_Click(object sender, System.EventArgs e) { }
		/// <summary>Adds the tree row of a process that is already in procArrayList.</summary>
		private void addProcRow(ProcObj proc) { }
	}
}
