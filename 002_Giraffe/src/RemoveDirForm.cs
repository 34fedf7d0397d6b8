using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Summary description for RemoveDirForm.
	/// </summary>
	/// 
	public class RemoveDirForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button Remove;
		private System.Windows.Forms.ListBox dirList;
		public System.Collections.ArrayList dirArray;
		public int dirCount;
		public System.Windows.Forms.ListView lv;
		private System.Windows.Forms.Button CloseButton;
		public int[] removeIndex;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Custom constructor that have arraylist containing DirObjects, the number of DirObjects, and the listview
		/// to be managed. This method is pretty much self explanatory and does not need any more comments.
		/// </summary>
		/// <param name="dirArray">list of DirObjects</param>
		/// <param name="dirCount">number of DirObjects</param>
		/// <param name="lv">listview to be managed</param>
		public RemoveDirForm(System.Collections.ArrayList dirArray, int dirCount, System.Windows.Forms.ListView lv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// dirArray must hold at least dirCount DirObj entries.
			this.dirArray = dirArray;
			this.dirCount = dirCount;
			this.lv = lv;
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RemoveDirForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.CloseButton = new System.Windows.Forms.Button();
			this.Remove = new System.Windows.Forms.Button();
			this.dirList = new System.Windows.Forms.ListBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(306, 38);
			this.panel1.TabIndex = 20;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(48, 1);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(224, 36);
			this.label3.TabIndex = 9;
			this.label3.Text = "Select the directories you want to remove, and click Remove";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(3, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 8;
			this.pictureBox1.TabStop = false;
			// 
			// CloseButton
			// 
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(160, 176);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(80, 24);
			this.CloseButton.TabIndex = 17;
			this.CloseButton.Text = "Close";
			// 
			// Remove
			// 
			this.Remove.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Remove.Location = new System.Drawing.Point(64, 176);
			this.Remove.Name = "Remove";
			this.Remove.Size = new System.Drawing.Size(80, 24);
			this.Remove.TabIndex = 16;
			this.Remove.Text = "Remove";
			this.Remove.Click += new System.EventHandler(this.Remove_Click);
			// 
			// dirList
			// 
			this.dirList.Location = new System.Drawing.Point(8, 48);
			this.dirList.Name = "dirList";
			this.dirList.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.dirList.Size = new System.Drawing.Size(288, 121);
			this.dirList.TabIndex = 15;
			// 
			// RemoveDirForm
			// 
			this.AcceptButton = this.Remove;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(306, 207);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.Remove);
			this.Controls.Add(this.dirList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RemoveDirForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Remove directories";
			this.Load += new System.EventHandler(this.RemoveDirForm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// RemoveDirFormLoad. Fills the list with the directories handed to the form.
		/// </summary>
		private void RemoveDirForm_Load(object sender, System.EventArgs e)
		{
			// Add all the directory objects we have gotten to the list
			for(int i=0; i<dirCount; i++){
				// Items are added in order, so a list index equals the index of the same entry in
				// dirArray.
				dirList.Items.Add((DirObj)dirArray[i]);
			}
		}

		private void Remove_Click(object sender, System.EventArgs e)
		{
			// Remove has DialogResult OK, so the dialog closes after this handler and the caller
			// can read removeIndex. With nothing selected the array is empty. If Close is used,
			// removeIndex stays null.
			removeIndex = new int[dirList.SelectedIndices.Count];
			for(int i = 0; i < dirList.SelectedIndices.Count; i++)
			{
				removeIndex[i] = dirList.SelectedIndices[i];
			}

			// The indexes are sorted ascending. Removing by them from the last one down keeps the
			// earlier indexes pointing at the right entries.
			Array.Sort(removeIndex, 0, removeIndex.Length);
		}
	}
}
