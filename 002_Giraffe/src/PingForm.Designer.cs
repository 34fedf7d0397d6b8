namespace Giraffe
{
	public partial class PingForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.hostBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.noOfPingsSpinner = new System.Windows.Forms.NumericUpDown();
			this.ping = new System.Windows.Forms.Button();
			this.stop = new System.Windows.Forms.Button();
			this.pingResultBox = new System.Windows.Forms.RichTextBox();
			this.close = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.noOfPingsSpinner)).BeginInit();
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
			this.panel1.Size = new System.Drawing.Size(402, 38);
			this.panel1.TabIndex = 20;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(48, 1);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(344, 36);
			this.label3.TabIndex = 9;
			this.label3.Text = "Enter a host name or an IP address, and click Ping";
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
			this.label1.Size = new System.Drawing.Size(40, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Host:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// hostBox
			// 
			this.hostBox.Location = new System.Drawing.Point(48, 48);
			this.hostBox.Name = "hostBox";
			this.hostBox.Size = new System.Drawing.Size(160, 20);
			this.hostBox.TabIndex = 1;
			this.hostBox.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(216, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Pings:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// noOfPingsSpinner
			// 
			this.noOfPingsSpinner.Location = new System.Drawing.Point(264, 48);
			this.noOfPingsSpinner.Maximum = new System.Decimal(new int[] {
																			 20,
																			 0,
																			 0,
																			 0});
			this.noOfPingsSpinner.Minimum = new System.Decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
			this.noOfPingsSpinner.Name = "noOfPingsSpinner";
			this.noOfPingsSpinner.Size = new System.Drawing.Size(40, 20);
			this.noOfPingsSpinner.TabIndex = 3;
			this.noOfPingsSpinner.Value = new System.Decimal(new int[] {
																		   4,
																		   0,
																		   0,
																		   0});
			// 
			// ping
			// 
			this.ping.Location = new System.Drawing.Point(312, 46);
			this.ping.Name = "ping";
			this.ping.Size = new System.Drawing.Size(80, 24);
			this.ping.TabIndex = 4;
			this.ping.Text = "Ping";
			this.ping.Click += new System.EventHandler(this.Ping_Click);
			// 
			// stop
			// 
			this.stop.Location = new System.Drawing.Point(312, 46);
			this.stop.Name = "stop";
			this.stop.Size = new System.Drawing.Size(80, 24);
			this.stop.TabIndex = 5;
			this.stop.Text = "Stop";
			this.stop.Visible = false;
			this.stop.Click += new System.EventHandler(this.stop_Click);
			// 
			// pingResultBox
			// 
			this.pingResultBox.Location = new System.Drawing.Point(8, 80);
			this.pingResultBox.Name = "pingResultBox";
			this.pingResultBox.ReadOnly = true;
			this.pingResultBox.Size = new System.Drawing.Size(384, 176);
			this.pingResultBox.TabIndex = 6;
			this.pingResultBox.Text = "";
			this.pingResultBox.TextChanged += new System.EventHandler(this.pingResultBox_TextChanged);
			// 
			// close
			// 
			this.close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.close.Location = new System.Drawing.Point(312, 264);
			this.close.Name = "close";
			this.close.Size = new System.Drawing.Size(80, 24);
			this.close.TabIndex = 7;
			this.close.Text = "Close";
			this.close.Click += new System.EventHandler(this.close_Click);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// PingForm
			// 
			this.AcceptButton = this.ping;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.close;
			this.ClientSize = new System.Drawing.Size(402, 296);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.label1,
																		  this.hostBox,
																		  this.label2,
																		  this.noOfPingsSpinner,
																		  this.ping,
																		  this.stop,
																		  this.pingResultBox,
																		  this.close});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PingForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ping";
			this.Load += new System.EventHandler(this.PingForm_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.noOfPingsSpinner)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
