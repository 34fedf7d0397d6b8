// Stand-in for the DotNetWidgets UI library's toolbar, which no package registry serves.
// It holds only the members Giraffe calls and hands the work on to the Windows Forms toolbar.
using System.Windows.Forms;

namespace DotNetWidgets
{
	public class DotNetToolbar : ToolBar
	{
		public delegate void ButtonClickEventHandler(object sender, ToolBarButtonClickEventArgs e);

		public new event ButtonClickEventHandler ButtonClick;

		public DotNetToolbar()
		{
			Dock = DockStyle.Top;
			Appearance = ToolBarAppearance.Flat;
		}

		/// <summary>Puts a separator before each button that begins a group.</summary>
		protected override void OnHandleCreated(System.EventArgs e)
		{
			for (int i = Buttons.Count - 1; i > 0; i--)
			{
				DotNetToolbarButtonItem item = Buttons[i] as DotNetToolbarButtonItem;
				if (item != null && item.BeginGroup && Buttons[i - 1].Style != ToolBarButtonStyle.Separator)
				{
					ToolBarButton gap = new ToolBarButton();
					gap.Style = ToolBarButtonStyle.Separator;
					Buttons.Insert(i, gap);
				}
			}
			base.OnHandleCreated(e);
		}

		/// <summary>A click on a button performs the Click of its menu item, then raises ButtonClick.</summary>
		protected override void OnButtonClick(ToolBarButtonClickEventArgs e)
		{
			DotNetToolbarButtonItem item = e.Button as DotNetToolbarButtonItem;
			if (item != null && item.MenuInvoke != null)
			{
				item.MenuInvoke.PerformClick();
			}
			if (ButtonClick != null)
			{
				ButtonClick(this, e);
			}
		}
	}

	public class DotNetToolbarButtonItem : ToolBarButton
	{
		public MenuItem MenuInvoke { get; set; }

		/// <summary>A gap is drawn before this button.</summary>
		public bool BeginGroup { get; set; }
	}
}
