namespace Giraffe
{
	public partial class NodeManager
	{
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.nodeListBox = new System.Windows.Forms.ListBox();
			this.nodeChange = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.respComp = new System.Windows.Forms.RadioButton();
			this.respCirc = new System.Windows.Forms.RadioButton();
			this.respSqr = new System.Windows.Forms.RadioButton();
			this.respTri = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.nrespComp = new System.Windows.Forms.RadioButton();
			this.nrespCirc = new System.Windows.Forms.RadioButton();
			this.nrespSqr = new System.Windows.Forms.RadioButton();
			this.nrespTri = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.ipAddressCheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.autoUpdatesEnabled = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.intervalValue = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.menuCommand1 = new Crownwood.Magic.Menus.MenuCommand();
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox4.SuspendLayout();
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
			this.label3.Text = "Manage your configured nodes.";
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
			this.groupBox3.Controls.Add(this.nodeChange);
			this.groupBox3.Controls.Add(this.nodeListBox);
			this.groupBox3.Location = new System.Drawing.Point(8, 48);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(328, 128);
			this.groupBox3.TabIndex = 29;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Configured nodes";
			// 
			// nodeListBox
			// 
			this.nodeListBox.Location = new System.Drawing.Point(8, 24);
			this.nodeListBox.Name = "nodeListBox";
			this.nodeListBox.Size = new System.Drawing.Size(200, 95);
			this.nodeListBox.TabIndex = 0;
			// 
			// nodeChange
			// 
			this.nodeChange.Location = new System.Drawing.Point(216, 24);
			this.nodeChange.Name = "nodeChange";
			this.nodeChange.Size = new System.Drawing.Size(104, 32);
			this.nodeChange.TabIndex = 1;
			this.nodeChange.Text = "Change node settings";
			this.nodeChange.Click += new System.EventHandler(this.nodeChange_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.respComp);
			this.groupBox2.Controls.Add(this.respCirc);
			this.groupBox2.Controls.Add(this.respSqr);
			this.groupBox2.Controls.Add(this.respTri);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.panel2);
			this.groupBox2.Location = new System.Drawing.Point(8, 184);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(328, 112);
			this.groupBox2.TabIndex = 30;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Icons (applies to all nodes)";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(140, 20);
			this.label4.TabIndex = 0;
			this.label4.Text = "Responding:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// respComp
			// 
			this.respComp.Location = new System.Drawing.Point(16, 36);
			this.respComp.Name = "respComp";
			this.respComp.Size = new System.Drawing.Size(140, 18);
			this.respComp.TabIndex = 2;
			this.respComp.Text = "Computer";
			// 
			// respCirc
			// 
			this.respCirc.Location = new System.Drawing.Point(16, 54);
			this.respCirc.Name = "respCirc";
			this.respCirc.Size = new System.Drawing.Size(140, 18);
			this.respCirc.TabIndex = 3;
			this.respCirc.Text = "Circle";
			// 
			// respSqr
			// 
			this.respSqr.Location = new System.Drawing.Point(16, 72);
			this.respSqr.Name = "respSqr";
			this.respSqr.Size = new System.Drawing.Size(140, 18);
			this.respSqr.TabIndex = 4;
			this.respSqr.Text = "Square";
			// 
			// respTri
			// 
			this.respTri.Location = new System.Drawing.Point(16, 90);
			this.respTri.Name = "respTri";
			this.respTri.Size = new System.Drawing.Size(140, 18);
			this.respTri.TabIndex = 5;
			this.respTri.Text = "Triangle";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(168, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(140, 20);
			this.label5.TabIndex = 6;
			this.label5.Text = "Not responding:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.nrespComp);
			this.panel2.Controls.Add(this.nrespCirc);
			this.panel2.Controls.Add(this.nrespSqr);
			this.panel2.Controls.Add(this.nrespTri);
			this.panel2.Location = new System.Drawing.Point(168, 36);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(150, 72);
			this.panel2.TabIndex = 7;
			// 
			// nrespComp
			// 
			this.nrespComp.Location = new System.Drawing.Point(0, 0);
			this.nrespComp.Name = "nrespComp";
			this.nrespComp.Size = new System.Drawing.Size(140, 18);
			this.nrespComp.TabIndex = 0;
			this.nrespComp.Text = "Computer";
			// 
			// nrespCirc
			// 
			this.nrespCirc.Location = new System.Drawing.Point(0, 18);
			this.nrespCirc.Name = "nrespCirc";
			this.nrespCirc.Size = new System.Drawing.Size(140, 18);
			this.nrespCirc.TabIndex = 1;
			this.nrespCirc.Text = "Circle";
			// 
			// nrespSqr
			// 
			this.nrespSqr.Location = new System.Drawing.Point(0, 36);
			this.nrespSqr.Name = "nrespSqr";
			this.nrespSqr.Size = new System.Drawing.Size(140, 18);
			this.nrespSqr.TabIndex = 2;
			this.nrespSqr.Text = "Square";
			// 
			// nrespTri
			// 
			this.nrespTri.Location = new System.Drawing.Point(0, 54);
			this.nrespTri.Name = "nrespTri";
			this.nrespTri.Size = new System.Drawing.Size(140, 18);
			this.nrespTri.TabIndex = 3;
			this.nrespTri.Text = "Triangle";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.ipAddressCheckBox);
			this.groupBox4.Location = new System.Drawing.Point(8, 304);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(328, 48);
			this.groupBox4.TabIndex = 31;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "IP addresses (applies to all nodes)";
			// 
			// ipAddressCheckBox
			// 
			this.ipAddressCheckBox.Location = new System.Drawing.Point(16, 20);
			this.ipAddressCheckBox.Name = "ipAddressCheckBox";
			this.ipAddressCheckBox.Size = new System.Drawing.Size(224, 20);
			this.ipAddressCheckBox.TabIndex = 0;
			this.ipAddressCheckBox.Text = "Show IP addresses";
			this.ipAddressCheckBox.CheckedChanged += new System.EventHandler(this.ipAddressCheckBox_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.autoUpdatesEnabled);
			this.groupBox1.Controls.Add(this.intervalValue);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(8, 360);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 64);
			this.groupBox1.TabIndex = 32;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Automatic updates (applies to all nodes)";
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// autoUpdatesEnabled
			// 
			this.autoUpdatesEnabled.Checked = true;
			this.autoUpdatesEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
			this.autoUpdatesEnabled.Location = new System.Drawing.Point(27, 16);
			this.autoUpdatesEnabled.Name = "autoUpdatesEnabled";
			this.autoUpdatesEnabled.Size = new System.Drawing.Size(80, 16);
			this.autoUpdatesEnabled.TabIndex = 0;
			this.autoUpdatesEnabled.Text = "Enabled";
			this.autoUpdatesEnabled.CheckedChanged += new System.EventHandler(this.autoUpdatesEnabled_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 24);
			this.label1.TabIndex = 1;
			this.label1.Text = "Interval between updates:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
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
			this.intervalValue.TabIndex = 2;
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
			this.label2.TabIndex = 3;
			this.label2.Text = "seconds";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// OK
			// 
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.Location = new System.Drawing.Point(104, 432);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(64, 24);
			this.OK.TabIndex = 33;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(184, 432);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(64, 24);
			this.Cancel.TabIndex = 34;
			this.Cancel.Text = "Cancel";
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// NodeManager
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(346, 464);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.groupBox3,
																		  this.groupBox2,
																		  this.groupBox4,
																		  this.groupBox1,
																		  this.OK,
																		  this.Cancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NodeManager";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Node Manager";
			this.Load += new System.EventHandler(this.NodeManager_Load);
			this.panel1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.intervalValue)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
