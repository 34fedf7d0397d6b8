/*
 * A modal dialog that edits the settings shared by all files (automatic updates, the interval in
 * seconds, and how names and paths are shown) and each file's alarm settings. The constructor
 * copies one FileObj per row of fileList, taken from fileArrayList by position, into localArr and
 * the list box. Change file settings edits the selected copy through ChangeFileForm. OK_Click
 * writes the interval and flag to public fields, sets the static FileObj display flags, puts the
 * copies back into fileArrayList and rewrites the text columns of each row.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// File Manager: the update interval, the display flags and the settings of each file.
	/// </summary>
	public class FileManager : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox autoUpdatesEnabled;
		private System.Windows.Forms.NumericUpDown intervalValue;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button fileChange;
		private System.Windows.Forms.ListBox fileListBox;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton nameOnly;
		private System.Windows.Forms.RadioButton nameAndPath;
		private System.Windows.Forms.RadioButton pathOnly;
		/// <summary>
		/// autoEnabled and interval come in through the constructor and are read back by the caller
		/// after OK.
		/// </summary>
		public bool autoEnabled;
		public int interval;
		private ListView fileList;
		private ArrayList fileArrayList;
		private FileObj[] localArr;

		/// <summary>
		/// The dialog edits copies of the files; fileArrayList and fileList change only in OK_Click.
		/// </summary>
		public FileManager(int interval, bool enabled, ListView fileList, ArrayList fileArrayList)
		{
			InitializeComponent();
			this.interval = interval;
			this.autoEnabled = enabled;
			this.fileList = fileList;
			this.fileArrayList = fileArrayList;
			// localArr is sized from the rows of fileList, so fileArrayList must hold at least
			// that many entries, matched by position.
			localArr = new FileObj[fileList.Items.Count];
			for (int i = 0; i < localArr.Length; i++)
			{
				FileObj fo = (FileObj)fileArrayList[i];
				localArr[i] = new FileObj(fo.fileName, fo.filePath, fo.alarmIfExists, fo.alarmIfNotExists, fo.thresholdOnSize, fo.alarmOnSize);
				// exists and size from the last check are carried over, since the constructor call
				// does not take them.
				localArr[i].exists = fo.exists;
				localArr[i].size = fo.size;
				fileListBox.Items.Add(localArr[i]);
			}
		}

		private void InitializeComponent()
		{
			this.Cancel = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.autoUpdatesEnabled = new System.Windows.Forms.CheckBox();
			this.intervalValue = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.fileChange = new System.Windows.Forms.Button();
			this.fileListBox = new System.Windows.Forms.ListBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.nameAndPath = new System.Windows.Forms.RadioButton();
			this.pathOnly = new System.Windows.Forms.RadioButton();
			this.nameOnly = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.intervalValue)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(184, 344);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(64, 24);
			this.Cancel.TabIndex = 32;
			this.Cancel.Text = "Cancel";
			// 
			// OK
			// 
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.Location = new System.Drawing.Point(104, 344);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(64, 24);
			this.OK.TabIndex = 31;
			this.OK.Tag = "8";
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.autoUpdatesEnabled);
			this.groupBox1.Controls.Add(this.intervalValue);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(8, 272);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 64);
			this.groupBox1.TabIndex = 30;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Automatic updates (applies to all files)";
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
			this.label1.Size = new System.Drawing.Size(144, 24);
			this.label1.TabIndex = 18;
			this.label1.Text = "Interval between updates:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.fileChange);
			this.groupBox3.Controls.Add(this.fileListBox);
			this.groupBox3.Location = new System.Drawing.Point(8, 48);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(328, 128);
			this.groupBox3.TabIndex = 29;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Configured files";
			// 
			// fileChange
			// 
			this.fileChange.Location = new System.Drawing.Point(216, 24);
			this.fileChange.Name = "fileChange";
			this.fileChange.Size = new System.Drawing.Size(104, 32);
			this.fileChange.TabIndex = 3;
			this.fileChange.Text = "Change file settings";
			this.fileChange.Click += new System.EventHandler(this.fileChange_Click);
			// 
			// fileListBox
			// 
			this.fileListBox.Location = new System.Drawing.Point(8, 24);
			this.fileListBox.Name = "fileListBox";
			this.fileListBox.Size = new System.Drawing.Size(200, 95);
			this.fileListBox.TabIndex = 0;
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
			this.label3.Size = new System.Drawing.Size(304, 36);
			this.label3.TabIndex = 9;
			this.label3.Text = "Manage your configured files.";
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
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.nameAndPath);
			this.groupBox4.Controls.Add(this.pathOnly);
			this.groupBox4.Controls.Add(this.nameOnly);
			this.groupBox4.Location = new System.Drawing.Point(8, 184);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(327, 80);
			this.groupBox4.TabIndex = 33;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Names and paths (applies to all files)";
			// 
			// nameAndPath
			// 
			this.nameAndPath.Checked = true;
			this.nameAndPath.Location = new System.Drawing.Point(32, 56);
			this.nameAndPath.Name = "nameAndPath";
			this.nameAndPath.Size = new System.Drawing.Size(224, 16);
			this.nameAndPath.TabIndex = 3;
			this.nameAndPath.TabStop = true;
			this.nameAndPath.Text = "Show file name and path";
			// 
			// pathOnly
			// 
			this.pathOnly.Location = new System.Drawing.Point(32, 40);
			this.pathOnly.Name = "pathOnly";
			this.pathOnly.Size = new System.Drawing.Size(208, 16);
			this.pathOnly.TabIndex = 2;
			this.pathOnly.Text = "Show file path only";
			// 
			// nameOnly
			// 
			this.nameOnly.Location = new System.Drawing.Point(32, 24);
			this.nameOnly.Name = "nameOnly";
			this.nameOnly.Size = new System.Drawing.Size(208, 16);
			this.nameOnly.TabIndex = 1;
			this.nameOnly.Text = "Show file name only";
			// 
			// WebManager
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(346, 376);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FileManager";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "File Manager";
			this.Load += new System.EventHandler(this.FileManager_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.intervalValue)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		private void FileManager_Load(object sender, System.EventArgs e)
		{
			autoUpdatesEnabled.Checked = autoEnabled;
			// A value outside the box's 10 to 100000 range makes this assignment throw.
			intervalValue.Value = interval;
			nameOnly.Checked = FileObj.fileShowName;
			pathOnly.Checked = FileObj.fileShowPath;
			nameAndPath.Checked = FileObj.fileShowPathAndName;
		}

		private void autoUpdatesEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			intervalValue.Enabled = autoUpdatesEnabled.Checked;
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			autoEnabled = autoUpdatesEnabled.Checked;
			// The box holds a whole number from 10 to 100000, so the cast loses nothing.
			interval = (int)intervalValue.Value;
			FileObj.fileShowName = nameOnly.Checked;
			FileObj.fileShowPath = pathOnly.Checked;
			FileObj.fileShowPathAndName = nameAndPath.Checked;
			// Every row is rewritten, since the display flags apply to all of them.
			for (int i = 0; i < localArr.Length; i++)
			{
				fileArrayList[i] = localArr[i];
				string[] str = Giraffe.fileRowText(localArr[i]);
				// Only columns 0, 2 and 4 come from fileRowText here; columns 1 and 3, the
				// existence and size that FileChecker writes, keep their text.
				fileList.Items[i].SubItems[0].Text = str[0];
				fileList.Items[i].SubItems[2].Text = str[2];
				fileList.Items[i].SubItems[4].Text = str[4];
			}
		}

		private void fileChange_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With nothing selected SelectedIndex is -1, so localArr[i] throws and the catch
				// shows the message.
				int i = fileListBox.SelectedIndex;
				FileObj updatedFile = localArr[i];
				ChangeFileForm cff = new ChangeFileForm(updatedFile, localArr, i);
				if (cff.ShowDialog(this) == DialogResult.OK)
				{
					updatedFile.fileName = cff.newFileName;
					updatedFile.filePath = cff.newFilePath;
					updatedFile.alarmIfExists = cff.newAlarmIfExists;
					updatedFile.alarmIfNotExists = cff.newAlarmIfNotExists;
					updatedFile.thresholdOnSize = cff.newThresholdSize;
					updatedFile.alarmOnSize = cff.newAlarmOnSize;
					// Reassigning the same object makes the list box redraw the entry with its new
					// text.
					fileListBox.Items[i] = updatedFile;
				}
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a file.", "Giraffe Error Message");
			}
		}
	}
}
