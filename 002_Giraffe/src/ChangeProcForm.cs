using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public class ChangeProcForm : Form
	{
		public string newProcessName;
		public string newHost;
		public bool newAlarmOn;
		public ChangeProcForm(string processName, string host, bool alarmOn, ProcObj[] localArr, int index) { }
	}
}
