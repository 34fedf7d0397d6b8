// Stand-in for the Crownwood.Magic UI library's tab control, which no package registry serves.
// It holds only the members Giraffe calls and hands the work on to the Windows Forms tab control.
using System;

namespace Crownwood.Magic.Controls
{
	public class TabControl : System.Windows.Forms.TabControl
	{
		public enum HideTabsModes { ShowAlways }

		public HideTabsModes HideTabsMode { get; set; }

		/// <summary>The tabs are drawn at the top when true, at the bottom when false.</summary>
		public bool PositionTop
		{
			get { return Alignment == System.Windows.Forms.TabAlignment.Top; }
			set { Alignment = value ? System.Windows.Forms.TabAlignment.Top : System.Windows.Forms.TabAlignment.Bottom; }
		}

		public event EventHandler SelectionChanged;

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (SelectionChanged != null)
			{
				SelectionChanged(this, e);
			}
		}
	}

	public class TabPage : System.Windows.Forms.TabPage
	{
		/// <summary>The caption shown on the tab.</summary>
		public string Title
		{
			get { return Text; }
			set { Text = value; }
		}

		public bool Selected
		{
			get { return Parent is TabControl && ((TabControl)Parent).SelectedTab == this; }
			set
			{
				if (value && Parent is TabControl)
				{
					((TabControl)Parent).SelectedTab = this;
				}
			}
		}
	}
}
