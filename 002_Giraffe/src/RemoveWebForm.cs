/*
 * Lets the user pick webs from a caller's list and reports the picks; the form changes neither
 * webArray nor lv. The constructor stores the list and count, and Load shows the first webCount
 * entries as WebObj items. Remove fills removeIndex with the selected positions in ascending
 * order, then its DialogResult of OK closes the dialog. Close leaves removeIndex empty.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Lets the user pick webs to remove; the caller removes them by removeIndex.
	/// </summary>
	public class RemoveWebForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button Remove;
		private System.Windows.Forms.ListBox webList;
		public System.Collections.ArrayList webArray;
		public int webCount;
		public System.Windows.Forms.ListView lv;
		private System.Windows.Forms.Button CloseButton;
		/// <summary>
		/// Starts empty, so closing without Remove yields no indices.
		/// </summary>
		public int[] removeIndex = new int[0];
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public RemoveWebForm(System.Collections.ArrayList webs, int count, System.Windows.Forms.ListView list)
		{
			InitializeComponent();
			this.webArray = webs;
			this.webCount = count;
			this.lv = list;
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.CloseButton = new System.Windows.Forms.Button();
			this.Remove = new System.Windows.Forms.Button();
			this.webList = new System.Windows.Forms.ListBox();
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
			this.label3.Text = "Select the webs you want to remove, and click Remove";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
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
			// webList
			// 
			this.webList.Location = new System.Drawing.Point(8, 48);
			this.webList.Name = "webList";
			this.webList.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.webList.Size = new System.Drawing.Size(288, 121);
			this.webList.TabIndex = 15;
			// 
			// RemoveWebForm
			// 
			this.AcceptButton = this.Remove;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(306, 207);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.Remove);
			this.Controls.Add(this.webList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RemoveWebForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Remove webs";
			this.Load += new System.EventHandler(this.RemoveWebForm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void RemoveWebForm_Load(object sender, System.EventArgs e)
		{
			// webCount must not exceed webArray.Count, and each of those entries must be a WebObj,
			// or the load throws. Item i of webList is webArray[i], which is why selected
			// positions can serve as array indices.
			for(int i=0; i<webCount; i++)
				webList.Items.Add((WebObj)webArray[i]);
		}

		private void Remove_Click(object sender, System.EventArgs e)
		{
			removeIndex = new int[webList.SelectedIndices.Count];
			for(int i = 0; i < webList.SelectedIndices.Count; i++)
			{
				removeIndex[i] = webList.SelectedIndices[i];
			}

			// Sorting makes the order independent of the order of selection, so picking rows 4 and
			// then 1 gives {1, 4}.
			Array.Sort(removeIndex, 0, removeIndex.Length);
		}
	}
}
