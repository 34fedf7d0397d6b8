using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public partial class Giraffe : System.Windows.Forms.Form
	{
		private void mnuDirectoriesAdd_Click(object sender, System.EventArgs e) { }
		private void dirContextmenuClone_Click(object sender, System.EventArgs e) { }
		private void mnuDirectoriesRemove_Click(object sender, System.EventArgs e) { }
		private void dirContextmenuRemove_Click(object sender, System.EventArgs e) { }
		private void dirContextmenuRefresh_Click(object sender, System.EventArgs e) { }
		private void mnuViewRefreshDirs_Click(object sender, System.EventArgs e) { }
		private void timer2_Tick(object sender, System.EventArgs e) { }
		private void dirContextmenuExplore_Click(object sender, System.EventArgs e) { }
		private void menuItem5_Click_1(object sender, System.EventArgs e) { }
		private void dirContextmenuExport_Click(object sender, System.EventArgs e) { }
		private void dirList_Resize(object sender, System.EventArgs e) { }
		private void mnuDirectoriesManager_Click(object sender, System.EventArgs e) { }
		private void revalidateDirList() { }
		/// <summary>Adds the list row of a directory that is already in dirArrayList.</summary>
		private void addDirRow(DirObj dir) { }
	}
}
