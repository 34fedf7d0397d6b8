using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public class AddWebForm : Form
	{
		public WebObj newWebObj;
		public AddWebForm(ArrayList webs, int count) { }
	}
}
