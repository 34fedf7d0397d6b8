/*
 * Lists ProcObj entries, shown through their name@host text, and, when Remove is clicked, stores
 * the positions of the selected rows in removeIndex in ascending order. The list holds only what
 * addProcsToList adds, and the form stops or removes nothing itself.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Summary description for RemoveProcForm.
	/// </summary>
	public partial class RemoveProcForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.Button Remove;
		private System.Windows.Forms.ListBox procList;
		/// <summary>
		/// Null until Remove is clicked; after that, one list position per selected row.
		/// </summary>
		public int[] removeIndex;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Default constructor
		/// </summary>
		public RemoveProcForm()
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

		private void RemoveProcForm_Load(object sender, System.EventArgs e)
		{
		
		}
		/// <summary>
		/// Adds the first length entries of indata; a non-ProcObj entry fails the cast, and a
		/// length above indata's count throws.
		/// </summary>
		public void addProcsToList(ArrayList indata, int length){
			for(int i=0; i<length; i++){
				procList.Items.Add((ProcObj)indata[i]);
			}
		}
		private void Remove_Click(object sender, System.EventArgs e)
		{
			removeIndex = new int[procList.SelectedIndices.Count];
			for(int i = 0; i < procList.SelectedIndices.Count; i++)
			{
				removeIndex[i] = procList.SelectedIndices[i];
			}
			// Sorted ascending, e.g. rows 2 and 5 give {2, 5}; with nothing selected the array is
			// empty rather than null.
			Array.Sort(removeIndex, 0, removeIndex.Length);
		}
	}
}
