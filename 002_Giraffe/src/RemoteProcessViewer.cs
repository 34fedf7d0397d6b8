/*
 * Shows the name and id of each process on a host typed by the user, in a dialog whose list sorts
 * rows ascending by process name. List, or Enter since it is the AcceptButton, runs
 * listButton_Click. The handler checks the host text, empties the list, then reads this machine or
 * the named host and adds one row per process. A failed read of the whole set ends in one message
 * box.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Lists the processes running on a host, read the way ProcObj.update reads them.
	/// </summary>
	public class RemoteProcessViewer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox hostName;
		private System.Windows.Forms.Button listButton;
		private System.Windows.Forms.ListView procList;
		private System.Windows.Forms.ColumnHeader nameHeader;
		private System.Windows.Forms.ColumnHeader idHeader;
		private System.Windows.Forms.Button CloseButton;

		public RemoteProcessViewer()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.hostName = new System.Windows.Forms.TextBox();
			this.listButton = new System.Windows.Forms.Button();
			this.procList = new System.Windows.Forms.ListView();
			this.nameHeader = new System.Windows.Forms.ColumnHeader();
			this.idHeader = new System.Windows.Forms.ColumnHeader();
			this.CloseButton = new System.Windows.Forms.Button();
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
			this.panel1.Size = new System.Drawing.Size(346, 38);
			this.panel1.TabIndex = 20;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(48, 1);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(288, 36);
			this.label3.TabIndex = 9;
			this.label3.Text = "Enter a host name and click List to see the processes running on it.";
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
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 20);
			this.label1.TabIndex = 10;
			this.label1.Text = "Host:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// hostName
			// 
			this.hostName.Location = new System.Drawing.Point(48, 48);
			this.hostName.Name = "hostName";
			this.hostName.Size = new System.Drawing.Size(200, 20);
			this.hostName.TabIndex = 0;
			this.hostName.Text = "";
			// 
			// listButton
			// 
			this.listButton.Location = new System.Drawing.Point(256, 46);
			this.listButton.Name = "listButton";
			this.listButton.Size = new System.Drawing.Size(80, 24);
			this.listButton.TabIndex = 1;
			this.listButton.Text = "List";
			this.listButton.Click += new System.EventHandler(this.listButton_Click);
			// 
			// procList
			// 
			this.procList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.nameHeader,
																					   this.idHeader});
			this.procList.FullRowSelect = true;
			this.procList.Location = new System.Drawing.Point(8, 80);
			this.procList.Name = "procList";
			this.procList.Size = new System.Drawing.Size(328, 240);
			this.procList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.procList.TabIndex = 2;
			this.procList.View = System.Windows.Forms.View.Details;
			// 
			// nameHeader
			// 
			this.nameHeader.Text = "Process";
			this.nameHeader.Width = 230;
			// 
			// idHeader
			// 
			this.idHeader.Text = "Id";
			this.idHeader.Width = 76;
			// 
			// CloseButton
			// 
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(133, 328);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(80, 24);
			this.CloseButton.TabIndex = 3;
			this.CloseButton.Text = "Close";
			// 
			// RemoteProcessViewer
			// 
			this.AcceptButton = this.listButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(346, 360);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.label1,
																		  this.hostName,
																		  this.listButton,
																		  this.procList,
																		  this.CloseButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RemoteProcessViewer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Remote Process Viewer";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void listButton_Click(object sender, System.EventArgs e)
		{
			string host = hostName.Text;
			// Only the exact empty string is stopped here; any other text goes on to the read
			// below.
			if(host == "")
			{
				MessageBox.Show(this, "You must enter a host.", "Giraffe Error Message");
				return;
			}
			// Clearing before the try means a failed read leaves an empty list, not the last
			// host's rows.
			procList.Items.Clear();
			try
			{
				// Like ProcObj.update: localhost and 127.0.0.1 are read as this machine.
				Process[] temp;
				if(host.ToLower().StartsWith("localhost")|host.ToLower().Equals("127.0.0.1"))
					temp = Process.GetProcesses();
				else
					temp = Process.GetProcesses(host);
				for(int i = 0; i < temp.Length; i++)
				{
					// As in ProcObj.update, a process that has ended since is skipped.
					try
					{
						procList.Items.Add(new ListViewItem(new string[] {temp[i].ProcessName, temp[i].Id.ToString()}));
					}
					catch(InvalidOperationException) {}
				}
			}
			catch(Exception)
			{
				// Rows already added before a failure stay in the list.
				MessageBox.Show(this, "The processes of '" + host + "' cannot be read.", "Giraffe Error Message");
			}
		}
	}
}
