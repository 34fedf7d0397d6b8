/*
 * Lists NodeObj entries and, when Remove is clicked, stores the positions of the selected rows in
 * removeIndex in ascending order. The list holds only what addNodesToList adds, and the form
 * removes nothing itself; whoever opened it reads removeIndex afterwards.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Summary description for RemoveNodeForm.
	/// </summary>
	public partial class RemoveNodeForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button Remove;
		private System.Windows.Forms.ListBox nodeList;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button CloseButton;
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
		public RemoveNodeForm()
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

		private void RemoveNodeForm_Load(object sender, System.EventArgs e)
		{
		
		}
		/// <summary>
		/// Adds the first length entries of indata; a non-NodeObj entry fails the cast, and a
		/// length above indata's count throws.
		/// </summary>
		public void addNodesToList(ArrayList indata, int length){
			for(int i=0; i<length; i++){
				nodeList.Items.Add((NodeObj)indata[i]);
			}
		}
		private void Remove_Click(object sender, System.EventArgs e)
		{
			removeIndex = new int[nodeList.SelectedIndices.Count];
			for(int i = 0; i < nodeList.SelectedIndices.Count; i++)
			{
				removeIndex[i] = nodeList.SelectedIndices[i];
			}

			// Sorted ascending, e.g. rows 3 and 0 give {0, 3}; with nothing selected the array is
			// empty rather than null.
			Array.Sort(removeIndex, 0, removeIndex.Length);
		}
	}
}
