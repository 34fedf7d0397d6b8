using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// The change form on a new directory: the same fields and checks, against every configured
	/// directory.
	/// </summary>
	public class AddDirForm : ChangeDirForm
	{
		public DirObj newDirObj;

		public AddDirForm(ArrayList dirs, int count) : base(new DirObj("", "", 100, 10485760, 0, true, true), (DirObj[])dirs.GetRange(0, count).ToArray(typeof(DirObj)), -1)
		{
			this.Text = "Add directory";
		}

		protected override void OnClosed(EventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
				newDirObj = new DirObj(newDirName, newDirPath, newDirThresholdFiles, newDirThresholdSize, newSearchDepth, newAlarmFiles, newAlarmSize);
			base.OnClosed(e);
		}
	}
}
