/*
 * Lists FileObj entries and, when Remove is clicked, stores the positions of the selected rows in
 * removeIndex in ascending order. The list holds only what addFilesToList adds, and the form
 * deletes nothing itself; whoever opened it reads removeIndex afterwards.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Summary description for RemoveFileForm.
	/// </summary>
	public partial class RemoveFileForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.Button Remove;
		private System.Windows.Forms.ListBox fileList;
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
		public RemoveFileForm()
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

		private void RemoveFileForm_Load(object sender, System.EventArgs e)
		{
		
		}
		/// <summary>
		/// Adds the first length entries of indata; a non-FileObj entry fails the cast, and a
		/// length above indata's count throws.
		/// </summary>
		public void addFilesToList(ArrayList indata, int length){
			for(int i=0; i<length; i++){
				fileList.Items.Add((FileObj)indata[i]);
			}
		}
		private void Remove_Click(object sender, System.EventArgs e)
		{
			removeIndex = new int[fileList.SelectedIndices.Count];
			for(int i = 0; i < fileList.SelectedIndices.Count; i++)
			{
				removeIndex[i] = fileList.SelectedIndices[i];
			}
			// Sorted ascending, e.g. rows 4 and 1 give {1, 4}; with nothing selected the array is
			// empty rather than null.
			Array.Sort(removeIndex, 0, removeIndex.Length);
		}
	}
}
