using System;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// A small window with the program's name and edition, shown for a moment at start-up.
	/// </summary>
	public class SplashScreen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Timer closeTimer;

		public SplashScreen()
		{
			InitializeComponent();
			this.versionLabel.Text = "Version: " + Version.version();
			// The window belongs to the thread that makes the splash, and that thread draws it.
			this.CreateHandle();
		}

		private void InitializeComponent()
		{
			this.nameLabel = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.closeTimer = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
			this.nameLabel.Location = new System.Drawing.Point(8, 16);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(264, 40);
			this.nameLabel.Text = "Giraffe";
			this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// versionLabel
			// 
			this.versionLabel.Location = new System.Drawing.Point(8, 64);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(264, 24);
			this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// closeTimer
			// 
			this.closeTimer.Interval = 2000;
			this.closeTimer.Tick += new System.EventHandler(this.closeTimer_Tick);
			// 
			// SplashScreen
			// 
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(280, 104);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.nameLabel,
																		  this.versionLabel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Runs on its own thread and hands the showing to the window's thread, as Mono's text
		/// layout fails when two threads draw. The timer closes the window.
		/// </summary>
		public void splash()
		{
			this.BeginInvoke(new MethodInvoker(this.showSplash));
		}

		private void showSplash()
		{
			this.closeTimer.Start();
			this.Show();
		}

		private void closeTimer_Tick(object sender, System.EventArgs e)
		{
			this.closeTimer.Stop();
			this.Close();
		}
	}
}
