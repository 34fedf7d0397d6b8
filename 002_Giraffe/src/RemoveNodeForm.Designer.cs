namespace Giraffe
{
	public partial class RemoveNodeForm
	{
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.CloseButton = new System.Windows.Forms.Button();
			this.Remove = new System.Windows.Forms.Button();
			this.nodeList = new System.Windows.Forms.ListBox();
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
			this.panel1.Size = new System.Drawing.Size(306, 38);
			this.panel1.TabIndex = 20;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(48, 1);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(224, 36);
			this.label3.TabIndex = 9;
			this.label3.Text = "Select the nodes you want to remove, and click Remove";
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
			// CloseButton
			// 
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(160, 176);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(80, 24);
			this.CloseButton.TabIndex = 17;
			this.CloseButton.Text = "Close";
			// 
			// Remove
			// 
			this.Remove.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Remove.Location = new System.Drawing.Point(64, 176);
			this.Remove.Name = "Remove";
			this.Remove.Size = new System.Drawing.Size(80, 24);
			this.Remove.TabIndex = 16;
			this.Remove.Text = "Remove";
			this.Remove.Click += new System.EventHandler(this.Remove_Click);
			// 
			// nodeList
			// 
			this.nodeList.Location = new System.Drawing.Point(8, 48);
			this.nodeList.Name = "nodeList";
			this.nodeList.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.nodeList.Size = new System.Drawing.Size(288, 121);
			this.nodeList.TabIndex = 15;
			// 
			// RemoveNodeForm
			// 
			this.AcceptButton = this.Remove;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(306, 207);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.CloseButton,
																		  this.Remove,
																		  this.nodeList});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RemoveNodeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Remove nodes";
			this.Load += new System.EventHandler(this.RemoveNodeForm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
