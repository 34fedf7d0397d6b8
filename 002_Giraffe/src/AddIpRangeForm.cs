/*
 * Turns a first and a last IP address into a list of new nodes, one for each last number in
 * between. Each node uses the address as both its address and its name. The OK handler validates
 * both addresses, requires the same first three numbers, checks each address against the existing
 * node names, and returns the list in nodeal with its size in entry 0.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Builds one node per address from a first to a last address of the same network; each node is
	/// named after its address.
	/// </summary>
	public class AddIpRangeForm : Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox fromIp;
		private System.Windows.Forms.TextBox toIp;
		private System.Windows.Forms.CheckBox alarmCheck;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		private ArrayList nodes;
		private int count;
		/// <summary>
		/// Entry 0 holds the number of entries (the count plus one), the new nodes follow.
		/// </summary>
		public ArrayList nodeal = new ArrayList();

		public AddIpRangeForm(ArrayList nodes, int count)
		{
			InitializeComponent();
			this.nodes = nodes;
			this.count = count;
		}

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.fromIp = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.toIp = new System.Windows.Forms.TextBox();
			this.alarmCheck = new System.Windows.Forms.CheckBox();
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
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
			this.label3.Size = new System.Drawing.Size(248, 36);
			this.label3.TabIndex = 9;
			this.label3.Text = "Enter the first and the last address of the range, and click OK.";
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
			this.label1.Size = new System.Drawing.Size(112, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "First IP address:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fromIp
			// 
			this.fromIp.Location = new System.Drawing.Point(120, 48);
			this.fromIp.Name = "fromIp";
			this.fromIp.Size = new System.Drawing.Size(176, 20);
			this.fromIp.TabIndex = 1;
			this.fromIp.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Last IP address:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toIp
			// 
			this.toIp.Location = new System.Drawing.Point(120, 76);
			this.toIp.Name = "toIp";
			this.toIp.Size = new System.Drawing.Size(176, 20);
			this.toIp.TabIndex = 3;
			this.toIp.Text = "";
			// 
			// alarmCheck
			// 
			this.alarmCheck.Location = new System.Drawing.Point(120, 104);
			this.alarmCheck.Name = "alarmCheck";
			this.alarmCheck.Size = new System.Drawing.Size(176, 20);
			this.alarmCheck.TabIndex = 4;
			this.alarmCheck.Text = "Alarm when not responding";
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(64, 136);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(80, 24);
			this.OK.TabIndex = 5;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(160, 136);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(80, 24);
			this.Cancel.TabIndex = 6;
			this.Cancel.Text = "Cancel";
			// 
			// AddIpRangeForm
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(306, 168);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.label1,
																		  this.fromIp,
																		  this.label2,
																		  this.toIp,
																		  this.alarmCheck,
																		  this.OK,
																		  this.Cancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddIpRangeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add IP range";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The two addresses must differ only in the last number, the first not above the last, and
		/// no address of the range may already be the name of a node.
		/// </summary>
		private void OK_Click(object sender, System.EventArgs e)
		{
			if(IPValidator.validate(fromIp.Text) & IPValidator.validate(toIp.Text))
			{
				string[] from = fromIp.Text.Split('.');
				string[] to = toIp.Text.Split('.');
				string net = int.Parse(from[0]) + "." + int.Parse(from[1]) + "." + int.Parse(from[2]) + ".";
				bool ok = net == int.Parse(to[0]) + "." + int.Parse(to[1]) + "." + int.Parse(to[2]) + "." & int.Parse(from[3]) <= int.Parse(to[3]);
				nodeal.Clear();
				nodeal.Add(0);
				for(int i=int.Parse(from[3]); ok & i<=int.Parse(to[3]); i++)
				{
					ok = ChangeNodeForm.validateNodeName(nodes, count, net + i, -1);
					nodeal.Add(new NodeObj(net + i, net + i, alarmCheck.Checked, false));
				}
				if(ok)
				{
					nodeal[0] = nodeal.Count;
					this.DialogResult = DialogResult.OK;
					return;
				}
			}
			MessageBox.Show(this, "You must enter two valid IP addresses of the same network, the first not above the last, that are not yet node names.", "Giraffe Error Message");
		}
	}
}
