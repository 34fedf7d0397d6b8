/*
 * Resolves whatever the user types in the host box. Text that IPValidator accepts goes through
 * NSLookup's reverse lookup and any other text through its name lookup. Either result replaces the
 * contents of the result box. Every change to that box sends a scroll-to-bottom message, so the
 * end of the output stays in view.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Giraffe 
{
	/// <summary>
	/// Summary description for NSLookupForm.
	/// </summary>
	public partial class NSLookupForm : System.Windows.Forms.Form
	{
		private const int WM_VSCROLL = 277; // Vertical scroll
		private const int SB_BOTTOM = 7; // Scroll to bottom

		[DllImport("User32.dll")]
		public static extern Int32 SendMessage(IntPtr hWnd, uint msg, int wparam, int lparam);

		private System.Windows.Forms.Button close;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button lookup;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox hostBox;
		private System.Windows.Forms.RichTextBox lookupResultBox;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Summary description for NSLookupForm.
		/// </summary>

		public NSLookupForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void lookup_Click(object sender, System.EventArgs e)
		{
			lookupResultBox.Clear();
			// Pumps pending messages so the cleared box repaints before the lookup, which runs on
			// this thread and holds up the window until it returns.
			Application.DoEvents();
			NSLookup CLookup = new NSLookup();
			if(IPValidator.validate(hostBox.Text)){
				lookupResultBox.Text = 			CLookup.LookupFromIP(hostBox.Text);

			}else{
				lookupResultBox.Text = 	CLookup.LookupFromName(hostBox.Text);
			}
			
		}

		private void NSLookupForm_Load(object sender, System.EventArgs e)
		{
			hostBox.Focus();
		}

		private void lookupResultBox_TextChanged(object sender, System.EventArgs e)
		{
			// Also fires for the Clear in lookup_Click, not only when a result arrives.
			SendMessage(lookupResultBox.Handle, WM_VSCROLL, SB_BOTTOM, 0);

		}
	}
}
