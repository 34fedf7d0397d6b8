namespace Giraffe
{
	public partial class ProcManager
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.procChange = new System.Windows.Forms.Button();
			this.procListBox = new System.Windows.Forms.ListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.autoUpdatesEnabled = new System.Windows.Forms.CheckBox();
			this.intervalValue = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.Cancel = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.intervalValue)).BeginInit();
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
			this.panel1.TabIndex = 28;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(48, 1);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(288, 36);
			this.label3.TabIndex = 9;
			this.label3.Text = "Manage your configured processes.";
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
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.procChange);
			this.groupBox3.Controls.Add(this.procListBox);
			this.groupBox3.Location = new System.Drawing.Point(8, 48);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(328, 128);
			this.groupBox3.TabIndex = 29;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Configured processes";
			// 
			// procChange
			// 
			this.procChange.Location = new System.Drawing.Point(216, 24);
			this.procChange.Name = "procChange";
			this.procChange.Size = new System.Drawing.Size(104, 32);
			this.procChange.TabIndex = 3;
			this.procChange.Text = "Change process";
			this.procChange.Click += new System.EventHandler(this.procChange_Click);
			// 
			// procListBox
			// 
			this.procListBox.Location = new System.Drawing.Point(8, 24);
			this.procListBox.Name = "procListBox";
			this.procListBox.Size = new System.Drawing.Size(200, 95);
			this.procListBox.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.autoUpdatesEnabled);
			this.groupBox1.Controls.Add(this.intervalValue);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(8, 184);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 64);
			this.groupBox1.TabIndex = 30;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Automatic updates (applies to all processes)";
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// autoUpdatesEnabled
			// 
			this.autoUpdatesEnabled.Checked = true;
			this.autoUpdatesEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
			this.autoUpdatesEnabled.Location = new System.Drawing.Point(27, 16);
			this.autoUpdatesEnabled.Name = "autoUpdatesEnabled";
			this.autoUpdatesEnabled.Size = new System.Drawing.Size(80, 16);
			this.autoUpdatesEnabled.TabIndex = 20;
			this.autoUpdatesEnabled.Text = "Enabled";
			this.autoUpdatesEnabled.CheckedChanged += new System.EventHandler(this.autoUpdatesEnabled_CheckedChanged);
			// 
			// intervalValue
			// 
			this.intervalValue.Location = new System.Drawing.Point(152, 32);
			this.intervalValue.Maximum = new System.Decimal(new int[] {
																		  100000,
																		  0,
																		  0,
																		  0});
			this.intervalValue.Minimum = new System.Decimal(new int[] {
																		  10,
																		  0,
																		  0,
																		  0});
			this.intervalValue.Name = "intervalValue";
			this.intervalValue.Size = new System.Drawing.Size(72, 20);
			this.intervalValue.TabIndex = 17;
			this.intervalValue.Value = new System.Decimal(new int[] {
																		30,
																		0,
																		0,
																		0});
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(224, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 24);
			this.label2.TabIndex = 19;
			this.label2.Text = "seconds";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 24);
			this.label1.TabIndex = 18;
			this.label1.Text = "Interval between updates:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(184, 256);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(64, 24);
			this.Cancel.TabIndex = 32;
			this.Cancel.Text = "Cancel";
			// 
			// OK
			// 
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.Location = new System.Drawing.Point(104, 256);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(64, 24);
			this.OK.TabIndex = 31;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// ProcManager
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(346, 288);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.Cancel,
																		  this.OK,
																		  this.groupBox1,
																		  this.groupBox3,
																		  this.panel1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProcManager";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Process Manager";
			this.Load += new System.EventHandler(this.ProcManager_Load);
			this.panel1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.intervalValue)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
