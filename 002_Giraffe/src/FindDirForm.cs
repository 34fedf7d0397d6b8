using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public class FindDirForm : Form
	{
		public string dir;
		public FindDirForm(string startPath) { }
	}
}
