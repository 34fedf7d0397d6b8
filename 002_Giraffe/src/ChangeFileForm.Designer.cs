namespace Giraffe
{
	public partial class ChangeFileForm
	{
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.fileName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.filePath = new System.Windows.Forms.TextBox();
			this.browse = new System.Windows.Forms.Button();
			this.alarmMissingCheck = new System.Windows.Forms.CheckBox();
			this.alarmPresentCheck = new System.Windows.Forms.CheckBox();
			this.alarmSizeCheck = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.fileThresholdSize = new System.Windows.Forms.NumericUpDown();
			this.byteCombo = new System.Windows.Forms.ComboBox();
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileThresholdSize)).BeginInit();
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
			this.label3.Text = "Enter the file\'s name, path and alarms.";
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
			this.label1.Location = new System.Drawing.Point(8, 52);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.TabIndex = 10;
			this.label1.Text = "File name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fileName
			// 
			this.fileName.Location = new System.Drawing.Point(80, 52);
			this.fileName.Name = "fileName";
			this.fileName.Size = new System.Drawing.Size(256, 20);
			this.fileName.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 20);
			this.label2.TabIndex = 11;
			this.label2.Text = "File path:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// filePath
			// 
			this.filePath.Location = new System.Drawing.Point(80, 80);
			this.filePath.Name = "filePath";
			this.filePath.Size = new System.Drawing.Size(176, 20);
			this.filePath.TabIndex = 1;
			// 
			// browse
			// 
			this.browse.Location = new System.Drawing.Point(264, 78);
			this.browse.Name = "browse";
			this.browse.Size = new System.Drawing.Size(72, 24);
			this.browse.TabIndex = 2;
			this.browse.Text = "Browse...";
			this.browse.Click += new System.EventHandler(this.browse_Click);
			// 
			// alarmMissingCheck
			// 
			this.alarmMissingCheck.Location = new System.Drawing.Point(80, 112);
			this.alarmMissingCheck.Name = "alarmMissingCheck";
			this.alarmMissingCheck.Size = new System.Drawing.Size(256, 16);
			this.alarmMissingCheck.TabIndex = 3;
			this.alarmMissingCheck.Text = "Alarm if the file is missing (must exist)";
			this.alarmMissingCheck.CheckedChanged += new System.EventHandler(this.alarmMissingCheck_CheckedChanged);
			// 
			// alarmPresentCheck
			// 
			this.alarmPresentCheck.Location = new System.Drawing.Point(80, 132);
			this.alarmPresentCheck.Name = "alarmPresentCheck";
			this.alarmPresentCheck.Size = new System.Drawing.Size(256, 16);
			this.alarmPresentCheck.TabIndex = 4;
			this.alarmPresentCheck.Text = "Alarm if the file is present (cannot exist)";
			this.alarmPresentCheck.CheckedChanged += new System.EventHandler(this.alarmPresentCheck_CheckedChanged);
			// 
			// alarmSizeCheck
			// 
			this.alarmSizeCheck.Location = new System.Drawing.Point(80, 152);
			this.alarmSizeCheck.Name = "alarmSizeCheck";
			this.alarmSizeCheck.Size = new System.Drawing.Size(256, 16);
			this.alarmSizeCheck.TabIndex = 5;
			this.alarmSizeCheck.Text = "Alarm if the file size exceeds the threshold";
			this.alarmSizeCheck.CheckedChanged += new System.EventHandler(this.alarmSizeCheck_CheckedChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 176);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 20);
			this.label5.TabIndex = 12;
			this.label5.Text = "Threshold:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fileThresholdSize
			// 
			this.fileThresholdSize.Enabled = false;
			this.fileThresholdSize.Location = new System.Drawing.Point(80, 176);
			this.fileThresholdSize.Maximum = new System.Decimal(new int[] {
																			  1024,
																			  0,
																			  0,
																			  0});
			this.fileThresholdSize.Name = "fileThresholdSize";
			this.fileThresholdSize.Size = new System.Drawing.Size(72, 20);
			this.fileThresholdSize.TabIndex = 6;
			// 
			// byteCombo
			// 
			this.byteCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.byteCombo.Enabled = false;
			this.byteCombo.Items.AddRange(new object[] {
														   "bytes",
														   "KB",
														   "MB",
														   "GB",
														   "TB"});
			this.byteCombo.Location = new System.Drawing.Point(160, 176);
			this.byteCombo.Name = "byteCombo";
			this.byteCombo.Size = new System.Drawing.Size(72, 21);
			this.byteCombo.TabIndex = 7;
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(104, 216);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(64, 24);
			this.OK.TabIndex = 8;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(184, 216);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(64, 24);
			this.Cancel.TabIndex = 9;
			this.Cancel.Text = "Cancel";
			// 
			// ChangeFileForm
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(346, 248);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.label1,
																		  this.fileName,
																		  this.label2,
																		  this.filePath,
																		  this.browse,
																		  this.alarmMissingCheck,
																		  this.alarmPresentCheck,
																		  this.alarmSizeCheck,
																		  this.label5,
																		  this.fileThresholdSize,
																		  this.byteCombo,
																		  this.OK,
																		  this.Cancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeFileForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change file";
			this.Load += new System.EventHandler(this.ChangeFileForm_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fileThresholdSize)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
