/*
 * Collects one alarm filter in a modal dialog: an alarmer, a severity from HIGH, MEDIUM and LOW,
 * and the event-log and mail destinations. The mail box follows the mail check box. The OK handler
 * checks that a destination is chosen and that mail has an address, then copies the controls into
 * the public f fields and closes with OK. Cancel closes without touching those fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Asks for one alarm filter: the alarmer, the lowest severity it takes, and whether matching
	/// alarms go to the event log, to mail addresses, or both. The public fields are set only on OK.
	/// </summary>
	public class AddFilterForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox alarmerTextBox;
		private System.Windows.Forms.ComboBox severityCombo;
		private System.Windows.Forms.CheckBox eventCheck;
		private System.Windows.Forms.CheckBox mailCheck;
		private System.Windows.Forms.TextBox mailTextBox;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		private System.ComponentModel.Container components = null;
		public string fAlarmer;
		public string fSeverity;
		public bool fEvent;
		public bool fEmail;
		public string fEmails;

		public AddFilterForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Index 0 is HIGH, and a DropDownList only allows one of the three items, so fSeverity
			// is never empty on OK.
			severityCombo.SelectedIndex = 0;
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.alarmerTextBox = new System.Windows.Forms.TextBox();
			this.severityCombo = new System.Windows.Forms.ComboBox();
			this.eventCheck = new System.Windows.Forms.CheckBox();
			this.mailCheck = new System.Windows.Forms.CheckBox();
			this.mailTextBox = new System.Windows.Forms.TextBox();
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
			this.label3.Size = new System.Drawing.Size(250, 36);
			this.label3.TabIndex = 9;
			this.label3.Text = "Choose the alarmer, the lowest severity and where matching alarms are sent.";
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
			this.label1.Size = new System.Drawing.Size(96, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Alarmer:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// alarmerTextBox
			// 
			this.alarmerTextBox.Location = new System.Drawing.Point(112, 48);
			this.alarmerTextBox.Name = "alarmerTextBox";
			this.alarmerTextBox.Size = new System.Drawing.Size(184, 20);
			this.alarmerTextBox.TabIndex = 1;
			this.alarmerTextBox.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Severity:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// severityCombo
			// 
			this.severityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.severityCombo.Items.AddRange(new object[] {
															   "HIGH",
															   "MEDIUM",
															   "LOW"});
			this.severityCombo.Location = new System.Drawing.Point(112, 76);
			this.severityCombo.Name = "severityCombo";
			this.severityCombo.Size = new System.Drawing.Size(96, 21);
			this.severityCombo.TabIndex = 3;
			// 
			// eventCheck
			// 
			this.eventCheck.Location = new System.Drawing.Point(8, 108);
			this.eventCheck.Name = "eventCheck";
			this.eventCheck.Size = new System.Drawing.Size(288, 20);
			this.eventCheck.TabIndex = 4;
			this.eventCheck.Text = "Write to the event log";
			// 
			// mailCheck
			// 
			this.mailCheck.Location = new System.Drawing.Point(8, 132);
			this.mailCheck.Name = "mailCheck";
			this.mailCheck.Size = new System.Drawing.Size(96, 20);
			this.mailCheck.TabIndex = 5;
			this.mailCheck.Text = "Mail to:";
			this.mailCheck.CheckedChanged += new System.EventHandler(this.mailCheck_CheckedChanged);
			// 
			// mailTextBox
			// 
			this.mailTextBox.Enabled = false;
			this.mailTextBox.Location = new System.Drawing.Point(112, 132);
			this.mailTextBox.Name = "mailTextBox";
			this.mailTextBox.Size = new System.Drawing.Size(184, 20);
			this.mailTextBox.TabIndex = 6;
			this.mailTextBox.Text = "";
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(64, 168);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(80, 24);
			this.OK.TabIndex = 7;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(160, 168);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(80, 24);
			this.Cancel.TabIndex = 8;
			this.Cancel.Text = "Cancel";
			// 
			// AddFilterForm
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(306, 201);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.label1,
																		  this.alarmerTextBox,
																		  this.label2,
																		  this.severityCombo,
																		  this.eventCheck,
																		  this.mailCheck,
																		  this.mailTextBox,
																		  this.OK,
																		  this.Cancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddFilterForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add filter";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void mailCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// The box starts disabled, so an address can be typed only while mail is chosen.
			mailTextBox.Enabled = mailCheck.Checked;
		}

		/// <summary>
		/// OK has no DialogResult of its own, so a failed check leaves the dialog open for
		/// correction. The alarmer itself is not checked and may be empty.
		/// </summary>
		private void OK_Click(object sender, System.EventArgs e)
		{
			if (!eventCheck.Checked && !mailCheck.Checked)
			{
				MessageBox.Show(this, "You must choose the event log, mail or both.", "Giraffe Error Message");
			}
			else if (mailCheck.Checked && mailTextBox.Text.Trim() == "")
			{
				// The address is trimmed before the check, so an address of only spaces is
				// rejected.
				MessageBox.Show(this, "You must enter a mail address.", "Giraffe Error Message");
			}
			else
			{
				fAlarmer = alarmerTextBox.Text;
				fSeverity = severityCombo.Text;
				fEvent = eventCheck.Checked;
				fEmail = mailCheck.Checked;
				fEmails = mailTextBox.Text;
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
