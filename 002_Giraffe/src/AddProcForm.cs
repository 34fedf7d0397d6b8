using System;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// The change form on a new process: the same fields and checks.
	/// </summary>
	public class AddProcForm : ChangeProcForm
	{
		public ProcObj newProcObj;

		public AddProcForm() : base("", "", true, new ProcObj[0], -1)
		{
			this.Text = "Add process";
		}

		protected override void OnClosed(EventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
				newProcObj = new ProcObj(newProcessName, newHost, newAlarmOn);
			base.OnClosed(e);
		}
	}
}
