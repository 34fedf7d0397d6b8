using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public class ChangeNodeForm : Form
	{
		public string glNodeName;
		public string nodeIp;
		public bool alarm;
		public bool dynamic;
		public ChangeNodeForm(string name, string ip, bool alarmOn, bool dynamicIp, NodeObj[] localArr, int index) { }
	}
}
