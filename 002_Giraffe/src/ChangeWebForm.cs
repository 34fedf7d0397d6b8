/*
 * A modal dialog that edits one web's name, URL, expected checksum and two alarm flags. The caller
 * passes the web, the array of all webs and that web's index. Load copies the web's values into
 * the controls, and the web object itself is never written here. OK_Click checks the name against
 * the other entries and copies the controls into the public new* fields, which the caller reads
 * once ShowDialog returns OK. Get checksum probes the URL typed so far, using a separate temporary
 * object.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Changes the name, URL, expected checksum and alarms of one web.
	/// </summary>
	public class ChangeWebForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox webName;
		private System.Windows.Forms.TextBox webPath;
		private System.Windows.Forms.CheckBox alarmGoneCheck;
		private System.Windows.Forms.CheckBox alarmChksumCheck;
		private System.Windows.Forms.NumericUpDown expectedChksum;
		private System.Windows.Forms.Button getChksum;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		/// <summary>
		/// Only read, in Load, to fill the controls.
		/// </summary>
		public WebObj web;
		private WebObj[] localArr;
		private int index;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The new* fields keep these defaults until OK_Click accepts the input, so they mean
		/// something only after a DialogResult of OK.
		/// </summary>
		public string newWebName="";
		public string newWebPath="";
		public ushort newWebExpectedChksum=0;
		public bool newAlarmChksum=true;
		public bool newAlarmGone=true;

		public ChangeWebForm(WebObj web, WebObj[] localArr, int index)
		{
			InitializeComponent();
			this.web = web;
			this.localArr = localArr;
			this.index = index;
		}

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

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.webName = new System.Windows.Forms.TextBox();
			this.webPath = new System.Windows.Forms.TextBox();
			this.alarmGoneCheck = new System.Windows.Forms.CheckBox();
			this.alarmChksumCheck = new System.Windows.Forms.CheckBox();
			this.expectedChksum = new System.Windows.Forms.NumericUpDown();
			this.getChksum = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.expectedChksum)).BeginInit();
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
			this.label3.Text = "Enter the web\'s name, URL and alarms.";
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
			this.label1.Text = "Name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// webName
			// 
			this.webName.Location = new System.Drawing.Point(96, 56);
			this.webName.Name = "webName";
			this.webName.Size = new System.Drawing.Size(240, 20);
			this.webName.TabIndex = 0;
			this.webName.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 84);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.TabIndex = 11;
			this.label2.Text = "URL:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// webPath
			// 
			this.webPath.Location = new System.Drawing.Point(96, 84);
			this.webPath.Name = "webPath";
			this.webPath.Size = new System.Drawing.Size(240, 20);
			this.webPath.TabIndex = 1;
			this.webPath.Text = "";
			// 
			// alarmGoneCheck
			// 
			this.alarmGoneCheck.Checked = true;
			this.alarmGoneCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.alarmGoneCheck.Location = new System.Drawing.Point(16, 116);
			this.alarmGoneCheck.Name = "alarmGoneCheck";
			this.alarmGoneCheck.Size = new System.Drawing.Size(240, 16);
			this.alarmGoneCheck.TabIndex = 2;
			this.alarmGoneCheck.Text = "Alarm when the web is not reachable";
			// 
			// alarmChksumCheck
			// 
			this.alarmChksumCheck.Checked = true;
			this.alarmChksumCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.alarmChksumCheck.Location = new System.Drawing.Point(16, 140);
			this.alarmChksumCheck.Name = "alarmChksumCheck";
			this.alarmChksumCheck.Size = new System.Drawing.Size(240, 16);
			this.alarmChksumCheck.TabIndex = 3;
			this.alarmChksumCheck.Text = "Alarm when the checksum changes";
			this.alarmChksumCheck.CheckedChanged += new System.EventHandler(this.alarmChksumCheck_CheckedChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 166);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 20);
			this.label4.TabIndex = 12;
			this.label4.Text = "Expected checksum:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// expectedChksum
			// 
			this.expectedChksum.Location = new System.Drawing.Point(144, 166);
			this.expectedChksum.Maximum = new System.Decimal(new int[] {
																		  65535,
																		  0,
																		  0,
																		  0});
			this.expectedChksum.Name = "expectedChksum";
			this.expectedChksum.Size = new System.Drawing.Size(80, 20);
			this.expectedChksum.TabIndex = 4;
			// 
			// getChksum
			// 
			this.getChksum.Location = new System.Drawing.Point(232, 164);
			this.getChksum.Name = "getChksum";
			this.getChksum.Size = new System.Drawing.Size(104, 24);
			this.getChksum.TabIndex = 5;
			this.getChksum.Text = "Get checksum";
			this.getChksum.Click += new System.EventHandler(this.getChksum_Click);
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(104, 200);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(64, 24);
			this.OK.TabIndex = 6;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(184, 200);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(64, 24);
			this.Cancel.TabIndex = 7;
			this.Cancel.Text = "Cancel";
			// 
			// ChangeWebForm
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(346, 232);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.label1,
																		  this.webName,
																		  this.label2,
																		  this.webPath,
																		  this.alarmGoneCheck,
																		  this.alarmChksumCheck,
																		  this.label4,
																		  this.expectedChksum,
																		  this.getChksum,
																		  this.OK,
																		  this.Cancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeWebForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change web";
			this.Load += new System.EventHandler(this.ChangeWebForm_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.expectedChksum)).EndInit();
			this.ResumeLayout(false);

		}

		private void ChangeWebForm_Load(object sender, System.EventArgs e)
		{
			this.webName.Text=web.name;
			this.webPath.Text=web.url;
			// The box allows 0 to 65535, so a stored value outside that range makes this
			// assignment throw.
			this.expectedChksum.Value=web.expectedchksum;
			this.alarmGoneCheck.Checked=web.alarmOnNotReachable;
			// The box starts checked, so CheckedChanged fires only when this sets it false, which
			// then disables the expected checksum box; a true value leaves the box enabled.
			this.alarmChksumCheck.Checked=web.alarmOnChksumChange;
		}

		private void alarmChksumCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			this.expectedChksum.Enabled=this.alarmChksumCheck.Checked;
		}

		/// <summary>
		/// Reads the page once and takes its current checksum as the expected one.
		/// </summary>
		private void getChksum_Click(object sender, System.EventArgs e)
		{
			WebObj wo=new WebObj(this.webName.Text, this.webPath.Text, 0, true, true);
			// The single & evaluates update() first and then reads reachable, so a failed probe
			// and an unreachable page both end in the message.
			if(wo.update() & wo.reachable)
				this.expectedChksum.Value=wo.chksum;
			else
				MessageBox.Show(this, "The web could not be reached.", "Giraffe Error Message");
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			// The OK button has no preset DialogResult, so on bad input the dialog stays open;
			// setting DialogResult below is what closes it.
			if(validateWebName(this.webName.Text) & this.webPath.Text!="")
			{
				this.newWebName=this.webName.Text;
				this.newWebPath=this.webPath.Text;
				// The box's 0 to 65535 range keeps this cast inside ushort, so a value of 4660
				// stays 4660.
				this.newWebExpectedChksum=(ushort)this.expectedChksum.Value;
				this.newAlarmGone=this.alarmGoneCheck.Checked;
				this.newAlarmChksum=this.alarmChksumCheck.Checked;
				this.DialogResult=DialogResult.OK;
			}
			else
				MessageBox.Show(this, "You must enter a unique web name and a URL.", "Giraffe Error Message");
		}

		/// <summary>
		/// An empty name is rejected, and so is the name of any other web than the one at index.
		/// </summary>
		private bool validateWebName(string s)
		{
			if(s=="")
				return false;
			// String == is an ordinal, case-sensitive comparison, so a name that differs only in
			// case counts as unique; skipping index lets the web keep its own name.
			for(int i=0; i<this.localArr.Length; i++)
				if(s==localArr[i].name & i!=index)
					return false;
			return true;
		}
	}
}
