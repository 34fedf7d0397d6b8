using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// The change form on a new web: the same fields and checks, against every configured web.
	/// </summary>
	public class AddWebForm : ChangeWebForm
	{
		public WebObj newWebObj;

		public AddWebForm(ArrayList webs, int count) : base(new WebObj(), (WebObj[])webs.GetRange(0, count).ToArray(typeof(WebObj)), -1)
		{
			this.Text = "Add web";
		}

		protected override void OnClosed(EventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
				newWebObj = new WebObj(newWebName, newWebPath, newWebExpectedChksum, newAlarmGone, newAlarmChksum);
			base.OnClosed(e);
		}
	}
}
