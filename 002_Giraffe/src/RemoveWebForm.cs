using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public class RemoveWebForm : Form
	{
		public int[] removeIndex = new int[0];
		public RemoveWebForm(ArrayList webs, int count, ListView list) { }
	}
}
