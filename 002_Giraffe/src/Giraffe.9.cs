using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public partial class Giraffe : System.Windows.Forms.Form
	{
		private void updateWebStatus(int index) { }
		private void updateWebStatusAll() { }
		private void redrawWebList() { }
		/// <summary>Adds the list row of a web that is already in webArrayList.</summary>
		private void addWebRow(WebObj web) { }
	}
}
