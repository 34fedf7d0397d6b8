/*
 * Displays one alarm read-only. The constructor writes its six arguments into labels and a text
 * box, and a single Close button ends the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Shows one alarm of the alarm list: first and latest time, alarmer, severity, text and
	/// whether it is still active.
	/// </summary>
	public class AlarmDisplayForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label firstAlarm;
		private System.Windows.Forms.Label latestAlarm;
		private System.Windows.Forms.Label alarmer;
		private System.Windows.Forms.Label severity;
		private System.Windows.Forms.Label activeLabel;
		/// <summary>
		/// Read-only, multiline and scrolling, so long alarm text can be read and copied but not
		/// changed.
		/// </summary>
		private System.Windows.Forms.TextBox alarmText;
		/// <summary>
		/// Close is both AcceptButton and CancelButton and carries DialogResult Cancel, so Enter,
		/// Esc and a click all close with Cancel.
		/// </summary>
		private System.Windows.Forms.Button CloseButton;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Go by the assignments, not the parameter names: alarmTime is the first alarm time,
		/// alarmType the latest time, alarmDevice the alarmer, alarmOB the severity and
		/// alarmFunction the specification text.
		/// </summary>
		public AlarmDisplayForm(string alarmTime, string alarmType, string alarmDevice, string alarmOB, string alarmFunction, bool active)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			firstAlarm.Text = alarmTime;
			latestAlarm.Text = alarmType;
			alarmer.Text = alarmDevice;
			severity.Text = alarmOB;
			alarmText.Text = alarmFunction;
			// The active flag is shown as Yes or No.
			if (active)
			{
				activeLabel.Text = "Yes";
			}
			else
			{
				activeLabel.Text = "No";
			}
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
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.firstAlarm = new System.Windows.Forms.Label();
			this.latestAlarm = new System.Windows.Forms.Label();
			this.alarmer = new System.Windows.Forms.Label();
			this.severity = new System.Windows.Forms.Label();
			this.activeLabel = new System.Windows.Forms.Label();
			this.alarmText = new System.Windows.Forms.TextBox();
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
			this.panel1.Size = new System.Drawing.Size(330, 38);
			this.panel1.TabIndex = 20;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(48, 1);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(224, 36);
			this.label3.TabIndex = 9;
			this.label3.Text = "Details of the selected alarm.";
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
			this.label1.Text = "First alarm:";
			// 
			// firstAlarm
			// 
			this.firstAlarm.Location = new System.Drawing.Point(112, 48);
			this.firstAlarm.Name = "firstAlarm";
			this.firstAlarm.Size = new System.Drawing.Size(208, 20);
			this.firstAlarm.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Latest alarm:";
			// 
			// latestAlarm
			// 
			this.latestAlarm.Location = new System.Drawing.Point(112, 72);
			this.latestAlarm.Name = "latestAlarm";
			this.latestAlarm.Size = new System.Drawing.Size(208, 20);
			this.latestAlarm.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 20);
			this.label4.TabIndex = 4;
			this.label4.Text = "Alarmer:";
			// 
			// alarmer
			// 
			this.alarmer.Location = new System.Drawing.Point(112, 96);
			this.alarmer.Name = "alarmer";
			this.alarmer.Size = new System.Drawing.Size(208, 20);
			this.alarmer.TabIndex = 5;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 120);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 20);
			this.label5.TabIndex = 6;
			this.label5.Text = "Severity:";
			// 
			// severity
			// 
			this.severity.Location = new System.Drawing.Point(112, 120);
			this.severity.Name = "severity";
			this.severity.Size = new System.Drawing.Size(208, 20);
			this.severity.TabIndex = 7;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 144);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 20);
			this.label6.TabIndex = 8;
			this.label6.Text = "Active:";
			// 
			// activeLabel
			// 
			this.activeLabel.Location = new System.Drawing.Point(112, 144);
			this.activeLabel.Name = "activeLabel";
			this.activeLabel.Size = new System.Drawing.Size(208, 20);
			this.activeLabel.TabIndex = 9;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 168);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(96, 20);
			this.label7.TabIndex = 10;
			this.label7.Text = "Specification:";
			// 
			// alarmText
			// 
			this.alarmText.Location = new System.Drawing.Point(8, 188);
			this.alarmText.Multiline = true;
			this.alarmText.Name = "alarmText";
			this.alarmText.ReadOnly = true;
			this.alarmText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.alarmText.Size = new System.Drawing.Size(312, 72);
			this.alarmText.TabIndex = 11;
			// 
			// CloseButton
			// 
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(125, 272);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(80, 24);
			this.CloseButton.TabIndex = 12;
			this.CloseButton.Text = "Close";
			// 
			// AlarmDisplayForm
			// 
			this.AcceptButton = this.CloseButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(330, 305);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.label1,
																		  this.firstAlarm,
																		  this.label2,
																		  this.latestAlarm,
																		  this.label4,
																		  this.alarmer,
																		  this.label5,
																		  this.severity,
																		  this.label6,
																		  this.activeLabel,
																		  this.label7,
																		  this.alarmText,
																		  this.CloseButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AlarmDisplayForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Alarm details";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
