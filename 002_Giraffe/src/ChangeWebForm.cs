using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public class ChangeWebForm : Form
	{
		public string newWebName;
		public string newWebPath;
		public ushort newWebExpectedChksum;
		public bool newAlarmChksum;
		public bool newAlarmGone;
		public ChangeWebForm(WebObj web, WebObj[] localArr, int index) { }
	}
}
