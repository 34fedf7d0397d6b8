/*
 * Edits a set of monitored webs and the shared auto-update settings in a modal dialog. The
 * constructor copies each WebObj from the caller's list into localArr, and the change button edits
 * only those copies. OK_Click writes changed copies back into arrList and the caller's ListView,
 * and stores the interval, the enabled flag and WebObj's static display mode. The caller reads
 * updateInterval and autoUpdateEnabled afterwards; Cancel leaves arrList and the ListView
 * untouched.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Web Manager
	/// </summary>
	public class WebManager : System.Windows.Forms.Form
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
		private System.Windows.Forms.Button webChange;
		private System.Windows.Forms.ListBox webListBox;
		public WebObj[] localArr;
		public int updateInterval;
		public bool autoUpdateEnabled;
		public int webCount;
		public System.Windows.Forms.ListView list;
		public ArrayList arrList;

		public WebObj[] arr;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton nameOnly;
		private System.Windows.Forms.RadioButton nameAndUrl;
		private System.Windows.Forms.RadioButton urlOnly;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// webCount must not exceed arrList.Count and every entry must be a WebObj, or the cast or
		/// index throws here.
		/// </summary>
		public WebManager(int updateInterval, bool autoUpdateEnabled, ArrayList arrList, int webCount, ListView list)
		{
			InitializeComponent();
			this.updateInterval = updateInterval;
			this.autoUpdateEnabled = autoUpdateEnabled;
			this.webCount = webCount;
			this.list = list;
			this.arrList = arrList;
			arr = new WebObj[webCount];
			localArr = new WebObj[webCount];
			for (int i = 0; i < webCount; i++)
			{
				// Copies field by field, so edits in this dialog leave the objects in arrList
				// unchanged until OK.
				WebObj webObj = new WebObj(((WebObj)(arrList[i])).name, ((WebObj)(arrList[i])).url, ((WebObj)(arrList[i])).expectedchksum, ((WebObj)(arrList[i])).alarmOnNotReachable, ((WebObj)(arrList[i])).alarmOnChksumChange);
				webObj.reachable = ((WebObj)(arrList[i])).reachable;
				webObj.chksum = ((WebObj)(arrList[i])).chksum;
				webObj.chksumChanged = ((WebObj)(arrList[i])).chksumChanged;
				arr[i] = webObj;
				webListBox.Items.Add(webObj);
			}
			// Copies references only, so localArr and arr share the same WebObj instances.
			Array.Copy(arr, 0, localArr, 0, webCount);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WebManager));
			this.Cancel = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.autoUpdatesEnabled = new System.Windows.Forms.CheckBox();
			this.intervalValue = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.webChange = new System.Windows.Forms.Button();
			this.webListBox = new System.Windows.Forms.ListBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.nameAndUrl = new System.Windows.Forms.RadioButton();
			this.urlOnly = new System.Windows.Forms.RadioButton();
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
			this.groupBox1.Text = "Automatic updates (applies to all webs)";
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
			this.groupBox3.Controls.Add(this.webChange);
			this.groupBox3.Controls.Add(this.webListBox);
			this.groupBox3.Location = new System.Drawing.Point(8, 48);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(328, 128);
			this.groupBox3.TabIndex = 29;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Configured webs";
			// 
			// webChange
			// 
			this.webChange.Location = new System.Drawing.Point(216, 24);
			this.webChange.Name = "webChange";
			this.webChange.Size = new System.Drawing.Size(104, 32);
			this.webChange.TabIndex = 3;
			this.webChange.Text = "Change web settings";
			this.webChange.Click += new System.EventHandler(this.webChange_Click);
			// 
			// webListBox
			// 
			this.webListBox.Location = new System.Drawing.Point(8, 24);
			this.webListBox.Name = "webListBox";
			this.webListBox.Size = new System.Drawing.Size(200, 95);
			this.webListBox.TabIndex = 0;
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
			this.label3.Text = "Manage your configured processes.";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(3, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 8;
			this.pictureBox1.TabStop = false;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.nameAndUrl);
			this.groupBox4.Controls.Add(this.urlOnly);
			this.groupBox4.Controls.Add(this.nameOnly);
			this.groupBox4.Location = new System.Drawing.Point(8, 184);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(327, 80);
			this.groupBox4.TabIndex = 33;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Names and URL\'s (applies to all webs)";
			// 
			// nameAndUrl
			// 
			this.nameAndUrl.Checked = true;
			this.nameAndUrl.Location = new System.Drawing.Point(32, 56);
			this.nameAndUrl.Name = "nameAndUrl";
			this.nameAndUrl.Size = new System.Drawing.Size(224, 16);
			this.nameAndUrl.TabIndex = 3;
			this.nameAndUrl.TabStop = true;
			this.nameAndUrl.Text = "Show web name and URL";
			// 
			// urlOnly
			// 
			this.urlOnly.Location = new System.Drawing.Point(32, 40);
			this.urlOnly.Name = "urlOnly";
			this.urlOnly.Size = new System.Drawing.Size(208, 16);
			this.urlOnly.TabIndex = 2;
			this.urlOnly.Text = "Show web URL only";
			// 
			// nameOnly
			// 
			this.nameOnly.Location = new System.Drawing.Point(32, 24);
			this.nameOnly.Name = "nameOnly";
			this.nameOnly.Size = new System.Drawing.Size(208, 16);
			this.nameOnly.TabIndex = 1;
			this.nameOnly.Text = "Show web name only";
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
			this.Name = "WebManager";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Web Manager";
			this.Load += new System.EventHandler(this.WebManager_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.intervalValue)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void WebManager_Load(object sender, System.EventArgs e)
		{
			autoUpdatesEnabled.Checked = autoUpdateEnabled;
			// NumericUpDown throws if updateInterval lies outside its 10 to 100000 range.
			intervalValue.Value = updateInterval;
			// Checking one radio button clears the others in groupBox4, so if several of these
			// statics are true the last one set stays checked.
			nameOnly.Checked = WebObj.showName;
			urlOnly.Checked = WebObj.showUrl;
			nameAndUrl.Checked = WebObj.showNameAndUrl;
		}

		private void autoUpdatesEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			if (autoUpdatesEnabled.Checked)
			{
				intervalValue.Enabled = true;
			}
			else
			{
				intervalValue.Enabled = false;
			}
		}


		private void OK_Click(object sender, System.EventArgs e)
		{
			//actually change the values if OK button is clicked
			autoUpdateEnabled = autoUpdatesEnabled.Checked;
			updateInterval = (int)intervalValue.Value;

			// These statics change ToString for every WebObj at once, so the row text written
			// below already uses the new mode.
			WebObj.showName = nameOnly.Checked;
			WebObj.showUrl = urlOnly.Checked;
			WebObj.showNameAndUrl = nameAndUrl.Checked;

			// Assumes ListView row i, arrList[i] and localArr[i] describe the same web.
			for (int i = 0; i < list.Items.Count; i++)
			{
				WebObj originalWeb = (WebObj)arrList[i];
				WebObj updatedWeb = localArr[i];
				
				//if the new settings are different, change the values and redraw the listview
				if (!(originalWeb.Equals(updatedWeb)))
				{
					// WebObj shows no Equals override, so the test above compares references; the
					// edited copy replaces the original in the caller's list.
					arrList[i] = updatedWeb;
					list.Items[i].SubItems[0].Text = updatedWeb.ToString();
					if (!(updatedWeb.alarmOnChksumChange))
					{
						list.Items[i].SubItems[2].Text = "";
						list.Items[i].SubItems[3].Text = "";
					}
					else
					{
						// An empty column 2 is set to Unknown; otherwise only the expected
						// checksum in column 3 is refreshed.
						if (list.Items[i].SubItems[2].Text == "")
						{
							list.Items[i].SubItems[2].Text = "Unknown";
							list.Items[i].SubItems[3].Text = updatedWeb.expectedchksum.ToString();
						}
						else
						{ 
							list.Items[i].SubItems[3].Text = updatedWeb.expectedchksum.ToString();
						}
					}
				}
			}
		}

		private void webChange_Click(object sender, System.EventArgs e)
		{
			try
			{
				// SelectedIndex is -1 with nothing selected, so indexing localArr throws and the
				// catch below shows the message.
				int i = webListBox.SelectedIndex;
				WebObj updatedWeb = localArr[i];
				ChangeWebForm cwf = new ChangeWebForm(updatedWeb, localArr, i);
				if(cwf.ShowDialog (this) == DialogResult.OK)
				{
					updatedWeb.name = cwf.newWebName;
					updatedWeb.url = cwf.newWebPath;
					updatedWeb.expectedchksum = cwf.newWebExpectedChksum;
					updatedWeb.alarmOnChksumChange = cwf.newAlarmChksum;
					updatedWeb.alarmOnNotReachable = cwf.newAlarmGone;
					// Reassigning the same object makes the list box redraw the entry from its
					// ToString.
					webListBox.Items[i] = updatedWeb;
				}
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a web.", "Giraffe Error Message");
			}
		}
	}
}
