/*
 * Shows one process's name, host and alarm flag in an edit dialog and hands back the edited
 * values. The constructor only fills the controls. OK_Click passes the texts to validateProc. On
 * success it copies them into the public fields and sets DialogResult to OK, which closes the
 * dialog.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Edits the name, host and alarm setting of one process for the process manager.
	/// </summary>
	public class ChangeProcForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox procName;
		private System.Windows.Forms.TextBox procHost;
		private System.Windows.Forms.CheckBox alarmCheck;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		/// <summary>
		/// These results are set only when OK passes validation, so the caller should read them
		/// only after an OK result.
		/// </summary>
		public string newProcessName;
		public string newHost;
		public bool newAlarmOn;

		public ChangeProcForm(string processName, string host, bool alarmOn, ProcObj[] localArr, int index)
		{
			InitializeComponent();
			procName.Text = processName;
			procHost.Text = host;
			alarmCheck.Checked = alarmOn;
		}

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.procName = new System.Windows.Forms.TextBox();
			this.procHost = new System.Windows.Forms.TextBox();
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
			this.label3.Text = "Enter the name of a process and the host it runs on.";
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
			this.label1.Location = new System.Drawing.Point(8, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 20);
			this.label1.TabIndex = 10;
			this.label1.Text = "Process name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// procName
			// 
			this.procName.Location = new System.Drawing.Point(96, 56);
			this.procName.Name = "procName";
			this.procName.Size = new System.Drawing.Size(200, 20);
			this.procName.TabIndex = 0;
			this.procName.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 84);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.TabIndex = 11;
			this.label2.Text = "Host:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// procHost
			// 
			this.procHost.Location = new System.Drawing.Point(96, 84);
			this.procHost.Name = "procHost";
			this.procHost.Size = new System.Drawing.Size(200, 20);
			this.procHost.TabIndex = 1;
			this.procHost.Text = "";
			// 
			// alarmCheck
			// 
			this.alarmCheck.Checked = true;
			this.alarmCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.alarmCheck.Location = new System.Drawing.Point(96, 112);
			this.alarmCheck.Name = "alarmCheck";
			this.alarmCheck.Size = new System.Drawing.Size(200, 16);
			this.alarmCheck.TabIndex = 2;
			this.alarmCheck.Text = "Alarm when not running";
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(64, 140);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(80, 24);
			this.OK.TabIndex = 3;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(160, 140);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(80, 24);
			this.Cancel.TabIndex = 4;
			this.Cancel.Text = "Cancel";
			// 
			// ChangeProcForm
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(306, 172);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.label1,
																		  this.procName,
																		  this.label2,
																		  this.procHost,
																		  this.alarmCheck,
																		  this.OK,
																		  this.Cancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeProcForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change process";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			// On failure validateProc has already shown the message, and the dialog stays open
			// with the text as typed.
			if(validateProc(this, procName.Text, procHost.Text))
			{
				newProcessName = procName.Text;
				newHost = procHost.Text;
				newAlarmOn = alarmCheck.Checked;
				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Refuses an empty process name or host with a message; AddProcForm checks the same way.
		/// </summary>
		public static bool validateProc(IWin32Window owner, string name, string host)
		{
			// The name is checked first, so an entry with both fields empty shows only the name
			// message. Only an exactly empty string is refused here, so a name made only of spaces
			// passes.
			if(name == "")
			{
				MessageBox.Show(owner, "You must enter a process name.", "Giraffe Error Message");
				return false;
			}
			if(host == "")
			{
				MessageBox.Show(owner, "You must enter a host.", "Giraffe Error Message");
				return false;
			}
			return true;
		}
	}
}
