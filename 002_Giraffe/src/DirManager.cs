/*
 * A modal dialog that edits the settings shared by all directories: whether automatic updates run,
 * their interval in seconds, and whether name, path or both are shown. The constructor copies the
 * first dirCount DirObj entries into localArr and the list box. Change directory settings opens
 * ChangeDirForm on the selected copy and writes its results back into that copy. OK_Click stores
 * the interval and auto-update flag in public fields, sets the static DirObj display flags and
 * replaces the arrList entries with the copies; Cancel leaves arrList as it was.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Directory Manager
	/// </summary>
	public class DirManager : System.Windows.Forms.Form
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
		private System.Windows.Forms.Button dirChange;
		private System.Windows.Forms.ListBox dirListBox;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton nameOnly;
		private System.Windows.Forms.RadioButton nameAndPath;
		private System.Windows.Forms.RadioButton pathOnly;
		/// <summary>
		/// The list box items are these same objects, so an edit to an entry shows in the list once
		/// the item is reassigned.
		/// </summary>
		public DirObj[] localArr;
		/// <summary>
		/// updateInterval and autoUpdateEnabled are inputs at construction and hold the new values
		/// after OK, where the caller reads them back.
		/// </summary>
		public int updateInterval;
		public bool autoUpdateEnabled;
		public int dirCount;
		public ArrayList arrList;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Copies the first dirCount entries of arrList; the dialog edits the copies, and arrList
		/// changes only in OK_Click.
		/// </summary>
		public DirManager(int updateInterval, bool autoUpdateEnabled, ArrayList arrList, int dirCount)
		{
			InitializeComponent();
			this.updateInterval = updateInterval;
			this.autoUpdateEnabled = autoUpdateEnabled;
			this.dirCount = dirCount;
			this.arrList = arrList;
			// arrList must hold at least dirCount entries, or arrList[i] below throws.
			localArr = new DirObj[dirCount];
			for (int i = 0; i < dirCount; i++)
			{
				DirObj d = (DirObj)arrList[i];
				DirObj dirObj = new DirObj(d.DirName, d.DirPath, d.DirThresholdFiles, d.DirThresholdSize, d.DirDepth, d.AlarmOnFiles, d.AlarmOnSize);
				// Counts and threshold flags from the last update are carried over, so the copies
				// still describe the current state until the next update.
				dirObj.DirFiles = d.DirFiles;
				dirObj.DirSize = d.DirSize;
				dirObj.exceedsFileThreshold = d.exceedsFileThreshold;
				dirObj.exceedsSizeThreshold = d.exceedsSizeThreshold;
				dirObj.dirIsGone = d.dirIsGone;
				localArr[i] = dirObj;
				dirListBox.Items.Add(dirObj);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
			this.dirChange = new System.Windows.Forms.Button();
			this.dirListBox = new System.Windows.Forms.ListBox();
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
			this.groupBox1.Text = "Automatic updates (applies to all directories)";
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
			this.groupBox3.Controls.Add(this.dirChange);
			this.groupBox3.Controls.Add(this.dirListBox);
			this.groupBox3.Location = new System.Drawing.Point(8, 48);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(328, 128);
			this.groupBox3.TabIndex = 29;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Configured directories";
			// 
			// dirChange
			// 
			this.dirChange.Location = new System.Drawing.Point(216, 24);
			this.dirChange.Name = "dirChange";
			this.dirChange.Size = new System.Drawing.Size(104, 32);
			this.dirChange.TabIndex = 3;
			this.dirChange.Text = "Change directory settings";
			this.dirChange.Click += new System.EventHandler(this.dirChange_Click);
			// 
			// dirListBox
			// 
			this.dirListBox.Location = new System.Drawing.Point(8, 24);
			this.dirListBox.Name = "dirListBox";
			this.dirListBox.Size = new System.Drawing.Size(200, 95);
			this.dirListBox.TabIndex = 0;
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
			this.label3.Size = new System.Drawing.Size(290, 36);
			this.label3.TabIndex = 9;
			this.label3.Text = "Manage your configured directories.";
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
			this.groupBox4.Text = "Names and paths (applies to all directories)";
			// 
			// nameAndPath
			// 
			this.nameAndPath.Checked = true;
			this.nameAndPath.Location = new System.Drawing.Point(32, 56);
			this.nameAndPath.Name = "nameAndPath";
			this.nameAndPath.Size = new System.Drawing.Size(224, 16);
			this.nameAndPath.TabIndex = 3;
			this.nameAndPath.TabStop = true;
			this.nameAndPath.Text = "Show directory name and path";
			// 
			// pathOnly
			// 
			this.pathOnly.Location = new System.Drawing.Point(32, 40);
			this.pathOnly.Name = "pathOnly";
			this.pathOnly.Size = new System.Drawing.Size(208, 16);
			this.pathOnly.TabIndex = 2;
			this.pathOnly.Text = "Show directory path only";
			// 
			// nameOnly
			// 
			this.nameOnly.Location = new System.Drawing.Point(32, 24);
			this.nameOnly.Name = "nameOnly";
			this.nameOnly.Size = new System.Drawing.Size(208, 16);
			this.nameOnly.TabIndex = 1;
			this.nameOnly.Text = "Show directory name only";
			// 
			// DirManager
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.Cancel;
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
			this.Name = "DirManager";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Directory Manager";
			this.Load += new System.EventHandler(this.DirManager_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.intervalValue)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void DirManager_Load(object sender, System.EventArgs e)
		{
			autoUpdatesEnabled.Checked = autoUpdateEnabled;
			// intervalValue only takes 10 to 100000, so an updateInterval outside that range
			// throws here.
			intervalValue.Value = updateInterval;
			// When one of the three flags is true, its button ends up checked; setting a button
			// false never checks another one.
			nameOnly.Checked = DirObj.showName;
			pathOnly.Checked = DirObj.showPath;
			nameAndPath.Checked = DirObj.showPathAndName;
		}

		private void autoUpdatesEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			intervalValue.Enabled = autoUpdatesEnabled.Checked;
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			autoUpdateEnabled = autoUpdatesEnabled.Checked;
			// The box holds a whole number of seconds from 10 to 100000, so the cast loses
			// nothing.
			updateInterval = (int)intervalValue.Value;
			// These flags are static, so the change applies to every DirObj's ToString, including
			// entries shown outside this dialog.
			DirObj.showName = nameOnly.Checked;
			DirObj.showPath = pathOnly.Checked;
			DirObj.showPathAndName = nameAndPath.Checked;
			for (int i = 0; i < dirCount; i++)
			{
				// OK also has DialogResult.OK preset, so the dialog closes after this handler
				// runs; the copies replace the originals position by position.
				arrList[i] = localArr[i];
			}
		}

		private void dirChange_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With nothing selected this is -1, and the indexer below throws into the message.
				int i = dirListBox.SelectedIndex;
				DirObj d = localArr[i];
				ChangeDirForm cdf = new ChangeDirForm(d, localArr, i);
				if (cdf.ShowDialog(this) == DialogResult.OK)
				{
					d.DirName = cdf.newDirName;
					d.DirPath = cdf.newDirPath;
					d.DirThresholdFiles = cdf.newDirThresholdFiles;
					d.DirThresholdSize = cdf.newDirThresholdSize;
					d.AlarmOnFiles = cdf.newAlarmFiles;
					d.AlarmOnSize = cdf.newAlarmSize;
					d.DirDepth = cdf.newSearchDepth;
					// Reassigning the same object makes the list box redraw the entry with its new
					// ToString text.
					dirListBox.Items[i] = d;
				}
			}
			catch (Exception)
			{
				// Any exception in the block ends here with this message, not only the one from a
				// missing selection.
				MessageBox.Show(this, "You must select a directory.", "Giraffe Error Message");
			}
		}
	}
}
