namespace Giraffe
{
	public partial class ChangeDirForm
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
			this.label1 = new System.Windows.Forms.Label();
			this.dirName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.dirPath = new System.Windows.Forms.TextBox();
			this.browse = new System.Windows.Forms.Button();
			this.filealarmCheck = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.dirThresholdFiles = new System.Windows.Forms.NumericUpDown();
			this.sizealarmCheck = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.dirThresholdSize = new System.Windows.Forms.NumericUpDown();
			this.byteCombo = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.dirSearchDepth = new System.Windows.Forms.NumericUpDown();
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dirThresholdFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dirThresholdSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dirSearchDepth)).BeginInit();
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
			this.label3.Size = new System.Drawing.Size(290, 36);
			this.label3.TabIndex = 9;
			this.label3.Text = "Enter the directory\'s name, path, thresholds and search depth.";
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
			this.label1.Size = new System.Drawing.Size(88, 20);
			this.label1.TabIndex = 10;
			this.label1.Text = "Name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dirName
			// 
			this.dirName.Location = new System.Drawing.Point(104, 52);
			this.dirName.Name = "dirName";
			this.dirName.Size = new System.Drawing.Size(232, 20);
			this.dirName.TabIndex = 0;
			this.dirName.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 20);
			this.label2.TabIndex = 11;
			this.label2.Text = "Path:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dirPath
			// 
			this.dirPath.Location = new System.Drawing.Point(104, 80);
			this.dirPath.Name = "dirPath";
			this.dirPath.Size = new System.Drawing.Size(192, 20);
			this.dirPath.TabIndex = 1;
			this.dirPath.Text = "";
			// 
			// browse
			// 
			this.browse.Location = new System.Drawing.Point(304, 78);
			this.browse.Name = "browse";
			this.browse.Size = new System.Drawing.Size(32, 24);
			this.browse.TabIndex = 2;
			this.browse.Text = "...";
			this.browse.Click += new System.EventHandler(this.browse_Click);
			// 
			// filealarmCheck
			// 
			this.filealarmCheck.Checked = true;
			this.filealarmCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.filealarmCheck.Location = new System.Drawing.Point(104, 112);
			this.filealarmCheck.Name = "filealarmCheck";
			this.filealarmCheck.Size = new System.Drawing.Size(232, 16);
			this.filealarmCheck.TabIndex = 3;
			this.filealarmCheck.Text = "Alarm when the file count exceeds";
			this.filealarmCheck.CheckedChanged += new System.EventHandler(this.filealarmCheck_CheckedChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 132);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 20);
			this.label4.TabIndex = 12;
			this.label4.Text = "Files:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dirThresholdFiles
			// 
			this.dirThresholdFiles.Location = new System.Drawing.Point(104, 132);
			this.dirThresholdFiles.Maximum = new System.Decimal(new int[] {
																			  1000000000,
																			  0,
																			  0,
																			  0});
			this.dirThresholdFiles.Name = "dirThresholdFiles";
			this.dirThresholdFiles.Size = new System.Drawing.Size(96, 20);
			this.dirThresholdFiles.TabIndex = 4;
			// 
			// sizealarmCheck
			// 
			this.sizealarmCheck.Checked = true;
			this.sizealarmCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sizealarmCheck.Location = new System.Drawing.Point(104, 164);
			this.sizealarmCheck.Name = "sizealarmCheck";
			this.sizealarmCheck.Size = new System.Drawing.Size(232, 16);
			this.sizealarmCheck.TabIndex = 5;
			this.sizealarmCheck.Text = "Alarm when the size exceeds";
			this.sizealarmCheck.CheckedChanged += new System.EventHandler(this.sizealarmCheck_CheckedChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 184);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 20);
			this.label5.TabIndex = 13;
			this.label5.Text = "Size:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dirThresholdSize
			// 
			this.dirThresholdSize.Location = new System.Drawing.Point(104, 184);
			this.dirThresholdSize.Maximum = new System.Decimal(new int[] {
																			 1024,
																			 0,
																			 0,
																			 0});
			this.dirThresholdSize.Name = "dirThresholdSize";
			this.dirThresholdSize.Size = new System.Drawing.Size(96, 20);
			this.dirThresholdSize.TabIndex = 6;
			// 
			// byteCombo
			// 
			this.byteCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.byteCombo.Items.AddRange(new object[] {
														   "bytes",
														   "KB",
														   "MB",
														   "GB",
														   "TB"});
			this.byteCombo.Location = new System.Drawing.Point(208, 184);
			this.byteCombo.Name = "byteCombo";
			this.byteCombo.Size = new System.Drawing.Size(64, 21);
			this.byteCombo.TabIndex = 7;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 216);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 20);
			this.label6.TabIndex = 14;
			this.label6.Text = "Search depth:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dirSearchDepth
			// 
			this.dirSearchDepth.Location = new System.Drawing.Point(104, 216);
			this.dirSearchDepth.Maximum = new System.Decimal(new int[] {
																		   100,
																		   0,
																		   0,
																		   0});
			this.dirSearchDepth.Name = "dirSearchDepth";
			this.dirSearchDepth.Size = new System.Drawing.Size(56, 20);
			this.dirSearchDepth.TabIndex = 8;
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(96, 252);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(72, 24);
			this.OK.TabIndex = 9;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(184, 252);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(72, 24);
			this.Cancel.TabIndex = 10;
			this.Cancel.Text = "Cancel";
			// 
			// ChangeDirForm
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(346, 286);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.label1,
																		  this.dirName,
																		  this.label2,
																		  this.dirPath,
																		  this.browse,
																		  this.filealarmCheck,
																		  this.label4,
																		  this.dirThresholdFiles,
																		  this.sizealarmCheck,
																		  this.label5,
																		  this.dirThresholdSize,
																		  this.byteCombo,
																		  this.label6,
																		  this.dirSearchDepth,
																		  this.OK,
																		  this.Cancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeDirForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change directory settings";
			this.Load += new System.EventHandler(this.ChangeDirForm_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dirThresholdFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dirThresholdSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dirSearchDepth)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
