// Stand-in for the DotNetWidgets UI library's menu painter, which no package registry serves.
// It keeps each menu item's settings; the menus themselves stay plain Windows Forms menus.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DotNetWidgets
{
	public class DotNetMenuProvider : Component
	{
		private Hashtable drawSpecial = new Hashtable();
		private Hashtable imageIndex = new Hashtable();

		public ImageList ImageList { get; set; }

		public Form OwnerForm { get; set; }

		public void SetDrawSpecial(MenuItem item, bool value)
		{
			drawSpecial[item] = value;
		}

		public void SetImageIndex(MenuItem item, int index)
		{
			imageIndex[item] = index;
		}
	}
}
