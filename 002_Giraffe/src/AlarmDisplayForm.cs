using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public class AlarmDisplayForm : Form
	{
		public AlarmDisplayForm(string alarmTime, string alarmType, string alarmDevice, string alarmOB, string alarmFunction, bool active) { }
	}
}
