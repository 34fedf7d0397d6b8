using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// The change form on a new file: the same fields and checks, against every configured file.
	/// </summary>
	public class AddFileForm : ChangeFileForm
	{
		public FileObj newFileObj;

		public AddFileForm(ArrayList files, int count) : base(new FileObj("", "", false, false, 0, false), (FileObj[])files.GetRange(0, count).ToArray(typeof(FileObj)), -1)
		{
			this.Text = "Add file";
		}

		protected override void OnClosed(EventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
				newFileObj = new FileObj(newFileName, newFilePath, newAlarmIfExists, newAlarmIfNotExists, newThresholdSize, newAlarmOnSize);
			base.OnClosed(e);
		}
	}
}
