/*
 * Shows one node's current settings in an edit dialog and hands back the edited ones. The
 * constructor fills the controls from the values it is given and keeps the node array and the
 * edited node's index for the name check. When OK is clicked, the name must pass validateNodeName
 * and the address must pass IPValidator unless Dynamic is ticked. Only then are the control values
 * copied into the public fields and DialogResult set to OK, which closes the dialog. The caller
 * should read those fields only after an OK result.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Edits the name, address, dynamic-address and alarm settings of one node of the Node Manager.
	/// </summary>
	public class ChangeNodeForm : Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox nodeNameBox;
		private System.Windows.Forms.TextBox nodeIpBox;
		private System.Windows.Forms.CheckBox dynamicCheck;
		private System.Windows.Forms.CheckBox alarmCheck;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		/// <summary>
		/// Used only by the name check in OK_Click, where index makes the edited node's own entry
		/// not count as a clash.
		/// </summary>
		private NodeObj[] localArr;
		private int index;
		/// <summary>
		/// These four fields stay at their defaults unless OK passes validation.
		/// </summary>
		public string glNodeName;
		public string nodeIp;
		public bool alarm;
		public bool dynamic;

		public ChangeNodeForm(string name, string ip, bool alarmOn, bool dynamicIp, NodeObj[] localArr, int index)
		{
			InitializeComponent();
			this.localArr = localArr;
			this.index = index;
			nodeNameBox.Text = name;
			nodeIpBox.Text = ip;
			alarmCheck.Checked = alarmOn;
			dynamicCheck.Checked = dynamicIp;
		}

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.nodeNameBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.nodeIpBox = new System.Windows.Forms.TextBox();
			this.dynamicCheck = new System.Windows.Forms.CheckBox();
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
			this.label3.Text = "Change the settings of the node.";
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
			this.label1.Text = "Node name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nodeNameBox
			// 
			this.nodeNameBox.Location = new System.Drawing.Point(120, 48);
			this.nodeNameBox.Name = "nodeNameBox";
			this.nodeNameBox.Size = new System.Drawing.Size(176, 20);
			this.nodeNameBox.TabIndex = 1;
			this.nodeNameBox.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "IP address:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nodeIpBox
			// 
			this.nodeIpBox.Location = new System.Drawing.Point(120, 76);
			this.nodeIpBox.Name = "nodeIpBox";
			this.nodeIpBox.Size = new System.Drawing.Size(176, 20);
			this.nodeIpBox.TabIndex = 3;
			this.nodeIpBox.Text = "";
			// 
			// dynamicCheck
			// 
			this.dynamicCheck.Location = new System.Drawing.Point(120, 104);
			this.dynamicCheck.Name = "dynamicCheck";
			this.dynamicCheck.Size = new System.Drawing.Size(176, 20);
			this.dynamicCheck.TabIndex = 4;
			this.dynamicCheck.Text = "Dynamic IP address";
			// 
			// alarmCheck
			// 
			this.alarmCheck.Location = new System.Drawing.Point(120, 128);
			this.alarmCheck.Name = "alarmCheck";
			this.alarmCheck.Size = new System.Drawing.Size(176, 20);
			this.alarmCheck.TabIndex = 5;
			this.alarmCheck.Text = "Alarm when not responding";
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(64, 160);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(80, 24);
			this.OK.TabIndex = 6;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(160, 160);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(80, 24);
			this.Cancel.TabIndex = 7;
			this.Cancel.Text = "Cancel";
			// 
			// ChangeNodeForm
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(306, 192);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.label1,
																		  this.nodeNameBox,
																		  this.label2,
																		  this.nodeIpBox,
																		  this.dynamicCheck,
																		  this.alarmCheck,
																		  this.OK,
																		  this.Cancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeNodeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change node";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			// A dynamic node finds its address by name on every check, so its address is not
			// validated.
			if(validateNodeName(localArr, localArr.Length, nodeNameBox.Text, index) & (dynamicCheck.Checked | IPValidator.validate(nodeIpBox.Text)))
			{
				glNodeName = nodeNameBox.Text;
				nodeIp = nodeIpBox.Text;
				alarm = alarmCheck.Checked;
				dynamic = dynamicCheck.Checked;
				this.DialogResult = DialogResult.OK;
			}
			else
				MessageBox.Show(this, "You must enter a unique node name and a valid IP address.", "Giraffe Error Message");
		}

		/// <summary>
		/// An empty name is refused, and so is the name of any of the first count nodes other than
		/// the one at index.
		/// </summary>
		public static bool validateNodeName(IList nodes, int count, string s, int index)
		{
			if(s=="")
				return false;
			// Example: with nodes "A" and "B", editing index 1 and entering "A" returns false at
			// i=0, while keeping "B" returns true because i=1 is skipped.
			for(int i=0; i<count; i++)
				if(s==((NodeObj)nodes[i]).NodeName & i!=index)
					return false;
			return true;
		}
	}
}
