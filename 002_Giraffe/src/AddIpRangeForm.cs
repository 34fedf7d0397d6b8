using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public class AddIpRangeForm : Form
	{
		public ArrayList nodeal = new ArrayList();
		public AddIpRangeForm(ArrayList nodes, int count) { }
	}
}
