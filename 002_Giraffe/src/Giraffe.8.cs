using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public partial class Giraffe : System.Windows.Forms.Form
	{
		private void fileContextRefresh_Click(object sender, System.EventArgs e) { }
		private void mnuFilesAdd_Click(object sender, System.EventArgs e) { }
		private void fileList_SelectedIndexChanged(object sender, System.EventArgs e) { }
		private void updateFileStatusAll() { }
		private string byteFormat(long l) { return ""; }
		/// <summary>Adds the list row of a file that is already in fileArrayList.</summary>
		private void addFileRow(FileObj file) { }
	}
}
