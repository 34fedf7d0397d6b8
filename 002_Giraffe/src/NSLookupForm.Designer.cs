namespace Giraffe
{
	public partial class NSLookupForm
	{
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.hostBox = new System.Windows.Forms.TextBox();
			this.lookup = new System.Windows.Forms.Button();
			this.lookupResultBox = new System.Windows.Forms.RichTextBox();
			this.close = new System.Windows.Forms.Button();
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
			this.panel1.Size = new System.Drawing.Size(346, 38);
			this.panel1.TabIndex = 20;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(48, 1);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(288, 36);
			this.label3.TabIndex = 9;
			this.label3.Text = "Enter a host name or an IP address, and click Lookup";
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
			this.hostBox.Size = new System.Drawing.Size(200, 20);
			this.hostBox.TabIndex = 1;
			this.hostBox.Text = "";
			// 
			// lookup
			// 
			this.lookup.Location = new System.Drawing.Point(256, 46);
			this.lookup.Name = "lookup";
			this.lookup.Size = new System.Drawing.Size(80, 24);
			this.lookup.TabIndex = 2;
			this.lookup.Text = "Lookup";
			this.lookup.Click += new System.EventHandler(this.lookup_Click);
			// 
			// lookupResultBox
			// 
			this.lookupResultBox.Location = new System.Drawing.Point(8, 80);
			this.lookupResultBox.Name = "lookupResultBox";
			this.lookupResultBox.ReadOnly = true;
			this.lookupResultBox.Size = new System.Drawing.Size(328, 120);
			this.lookupResultBox.TabIndex = 3;
			this.lookupResultBox.Text = "";
			this.lookupResultBox.TextChanged += new System.EventHandler(this.lookupResultBox_TextChanged);
			// 
			// close
			// 
			this.close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.close.Location = new System.Drawing.Point(256, 208);
			this.close.Name = "close";
			this.close.Size = new System.Drawing.Size(80, 24);
			this.close.TabIndex = 4;
			this.close.Text = "Close";
			// 
			// NSLookupForm
			// 
			this.AcceptButton = this.lookup;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.close;
			this.ClientSize = new System.Drawing.Size(346, 240);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.label1,
																		  this.hostBox,
																		  this.lookup,
																		  this.lookupResultBox,
																		  this.close});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NSLookupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "NS Lookup";
			this.Load += new System.EventHandler(this.NSLookupForm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
