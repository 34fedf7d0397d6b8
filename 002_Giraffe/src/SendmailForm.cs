/*
 * Sends one plain-text mail through System.Web.Mail with SMTP settings given to the constructor.
 * Send_Click checks that a recipient and a server are set, builds the message with a fixed sender,
 * adds authentication fields when SMTPAuthenticate is true, and sends. Only a send that returns
 * without an exception sets DialogResult to OK and closes the dialog. A missing value or a failed
 * send shows a message and leaves the text in place for another try. Cancel closes with
 * DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace Giraffe
{
	/// <summary>
	/// Sends one plain mail through the SMTP server of General settings.
	/// </summary>
	public class SendmailForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox toBox;
		private System.Windows.Forms.TextBox subjectBox;
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.Button Send;
		private System.Windows.Forms.Button Cancel;
		private string SMTPServer;
		private string SMTPAccount;
		private string SMTPPassword;
		private bool SMTPAuthenticate;

		/// <summary>
		/// The account and password are read only when SMTPAuthenticate is true; a null or blank
		/// server is caught at send time.
		/// </summary>
		public SendmailForm(string SMTPServer, string SMTPAccount, string SMTPPassword, bool SMTPAuthenticate)
		{
			InitializeComponent();
			this.SMTPServer = SMTPServer;
			this.SMTPAccount = SMTPAccount;
			this.SMTPPassword = SMTPPassword;
			this.SMTPAuthenticate = SMTPAuthenticate;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.toBox = new System.Windows.Forms.TextBox();
			this.subjectBox = new System.Windows.Forms.TextBox();
			this.textBox = new System.Windows.Forms.TextBox();
			this.Send = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.Text = "To:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.Text = "Subject:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 16);
			this.label3.Text = "Text:";
			// 
			// toBox
			// 
			this.toBox.Location = new System.Drawing.Point(64, 8);
			this.toBox.Name = "toBox";
			this.toBox.Size = new System.Drawing.Size(288, 20);
			this.toBox.TabIndex = 0;
			// 
			// subjectBox
			// 
			this.subjectBox.Location = new System.Drawing.Point(64, 36);
			this.subjectBox.Name = "subjectBox";
			this.subjectBox.Size = new System.Drawing.Size(288, 20);
			this.subjectBox.TabIndex = 1;
			// 
			// textBox
			// 
			this.textBox.Location = new System.Drawing.Point(64, 64);
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox.Size = new System.Drawing.Size(288, 128);
			this.textBox.TabIndex = 2;
			// 
			// Send
			// 
			this.Send.Location = new System.Drawing.Point(184, 200);
			this.Send.Name = "Send";
			this.Send.Size = new System.Drawing.Size(80, 24);
			this.Send.TabIndex = 3;
			this.Send.Text = "Send";
			this.Send.Click += new System.EventHandler(this.Send_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(272, 200);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(80, 24);
			this.Cancel.TabIndex = 4;
			this.Cancel.Text = "Cancel";
			// 
			// SendmailForm
			// 
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(360, 232);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.label2,
																		  this.label3,
																		  this.toBox,
																		  this.subjectBox,
																		  this.textBox,
																		  this.Send,
																		  this.Cancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SendmailForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sendmail";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Sends the way AlarmReader.sendEmail does; the dialog closes only after a send.
		/// </summary>
		private void Send_Click(object sender, System.EventArgs e)
		{
			// Trim rejects a recipient of only spaces, but the text goes into mail.To untrimmed.
			if (toBox.Text.Trim() == "")
			{
				MessageBox.Show(this, "You must enter a recipient.", "Giraffe Error Message");
				return;
			}
			if (SMTPServer == null || SMTPServer.Trim() == "")
			{
				MessageBox.Show(this, "You must set an SMTP server in General settings.", "Giraffe Error Message");
				return;
			}
			try
			{
				System.Web.Mail.MailMessage mail = new System.Web.Mail.MailMessage();
				mail.To = toBox.Text;
				mail.From = "giraffe@alarms.example";
				mail.Subject = subjectBox.Text;
				mail.Body = textBox.Text;
				// SmtpServer is static, so this value stays in force for every later SmtpMail.Send
				// in the process.
				System.Web.Mail.SmtpMail.SmtpServer = SMTPServer;
				if (SMTPAuthenticate)
				{
					// These three fields turn on authentication and pass the stored account and
					// password with the message.
					mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpauthenticate", "1");
					mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendusername", SMTPAccount);
					mail.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendpassword", SMTPPassword);
				}
				System.Web.Mail.SmtpMail.Send(mail);
				// The Send button has no DialogResult of its own, so this line is the only way it
				// closes the dialog.
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "The mail could not be sent: " + ex.Message, "Giraffe Error Message");
			}
		}
	}
}
