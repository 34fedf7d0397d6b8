using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public class AddFilterForm : Form
	{
		public string fAlarmer;
		public string fSeverity;
		public bool fEvent;
		public bool fEmail;
		public string fEmails;
	}
}
