using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public partial class Giraffe : System.Windows.Forms.Form
	{
		private void mnuNodesAdd_Click(object sender, System.EventArgs e) { }
		private void contextmenuCloneNode_Click(object sender, System.EventArgs e) { }
		private void mnuNodesRemove_Click(object sender, System.EventArgs e) { }
		private void menuItem5_Click(object sender, System.EventArgs e) { }
		private void mnuNodeManager_Click(object sender, System.EventArgs e) { }
		private void contextmenuRefreshNode_Click(object sender, System.EventArgs e) { }
		private void mnuViewRefreshNodes_Click(object sender, System.EventArgs e) { }
		private void timer1_Tick(object sender, System.EventArgs e) { }
		private void contextmenuPing_Click(object sender, System.EventArgs e) { }
		private void menuItem3_Click(object sender, System.EventArgs e) { }
		private void mnuToolsNSLookup_Click(object sender, System.EventArgs e) { }
		private void nodeContextExport_Click(object sender, System.EventArgs e) { }
		private void contextClearLog_Click(object sender, System.EventArgs e) { }
		private void nodeAlertTextBox_TextChanged(object sender, System.EventArgs e) { }
		private void addNodeText(string s) { }
		/// <summary>Adds the tree row of a node that is already in nodeArrayList.</summary>
		private void addNodeRow(NodeObj node) { }
	}
}
