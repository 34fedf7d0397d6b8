/*
 * Provides a modal dialog that edits the monitor's general settings: alarm directories,
 * per-condition severity levels, external alarm filters, alarm timeouts and SMTP mail settings.
 * The caller passes the current values to the constructor and may then call setEventAlarms and
 * setMailAlarms to fill the filter lists. GeneralSettingsForm_Load copies the values into the
 * controls. While the dialog is open, handlers edit list boxes and parallel arrays and recolour
 * severity combos. OK_Click copies every control back into the public fields, which the caller
 * reads after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Giraffe
{
	public class GeneralSettingsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button browsePrimary;
		private System.Windows.Forms.Button browseSecondary;
		private System.Windows.Forms.Button removeSecondary;
		private System.Windows.Forms.TextBox primAlarmPathTextBox;
		private System.Windows.Forms.ListBox secAlarmPathsListBox;
		/// <summary>
		/// Shown in the primary directory text box on Load; browsePrimary_Click and OK_Click
		/// overwrite it.
		/// </summary>
		public string primAlarmPath;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox nodeDownSevCombo;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox dirSizeSev;
		private System.Windows.Forms.ComboBox dirFileSev;
		private System.Windows.Forms.ComboBox dirFileSizeSev;
		/// <summary>
		/// Stays null until OK_Click builds it from the secondary directory list box; the
		/// constructor's input only fills the list box.
		/// </summary>
		public string[] secAlarmPaths;
		public string nodeDownSev;
		public string fileSev;
		public string sizeSev;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox procNotRespSev;
		private System.Windows.Forms.Label label7;
		public string bothSev;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button FilterAddButton;
		public string procSev;
		/// <summary>
		/// The five filter arrays are parallel, fixed at 300 slots by the constructor, with only
		/// the first noOfEvents or noOfMails entries in use. Slot i matches row i of listBox1 or
		/// listBox2, and add and remove must keep both in step.
		/// </summary>
		public string[] eventAlarmers;
		public string[] eventSeveritys;
		public string[] mailAlarmers;
		public string[] mailSeveritys;
		public string[] mailAddresses;
		private System.Windows.Forms.ListBox listBox2;
		private System.Windows.Forms.Button filterRemoveEventButton;
		private System.Windows.Forms.Button filterRemoveMailButton;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		public string SMTPServer;
		public string SMTPAccount;
		public string SMTPPassword;
		public bool SMTPAuthenticate;
		public int activeTimeout;
		public int removeTimeout;
		public bool removeAlarmsAutomatically;
		public string fileMissingSev;
		public string fileExistsSev;
		private System.Windows.Forms.ComboBox filePresCombo;
		private System.Windows.Forms.ComboBox fileMissCombo;
		private System.Windows.Forms.ComboBox fileSizeCombo;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.TextBox txtAccount;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.NumericUpDown activeSpinner;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.NumericUpDown removeSpinner;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.CheckBox checkRemove;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.ComboBox webGoneCombo;
		private System.Windows.Forms.ComboBox webChangedCombo;
		public string fileExceedsSev;
		public string webGoneSev;
		public string webChangedSev;

		/// <summary>
		/// Count of used slots in the event arrays and the mail arrays. Each also serves as the
		/// next free slot index in FilterAddButton_Click.
		/// </summary>
		public int noOfEvents = 0;
		public int noOfMails = 0;

		private System.ComponentModel.Container components = null;


		/// <summary>
		/// Only stores the values here; most controls are filled later in GeneralSettingsForm_Load,
		/// which reads these fields. Secondary paths go straight into the list box, and
		/// secAlarmPathsin must be non-null.
		/// </summary>
		public GeneralSettingsForm(string primAlarmPath, string[] secAlarmPathsin, string nodeDownSev, string fileSev, string sizeSev, string bothSev, string procSev,string SMTPServer,string fileExistsSev, string fileMissingSev,string fileExceedsSev, string SMTPAccount, string SMTPPassword, int activeTimeout, int removeTimeout, bool removeTimeoutEnabled, string webGoneSev, string webChangedSev)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The text box gets this value on Load, not here.
			this.primAlarmPath = primAlarmPath;
			for(int i=0;i<secAlarmPathsin.Length;i++)
			{
				secAlarmPathsListBox.Items.Add(secAlarmPathsin[i]);
			}
			this.nodeDownSev = nodeDownSev;
			this.fileSev = fileSev;
			this.sizeSev = sizeSev;
			this.bothSev = bothSev;
			this.procSev = procSev;
			this.fileExceedsSev = fileExceedsSev;
			this.fileExistsSev = fileExistsSev;
			this.fileMissingSev = fileMissingSev;
			this.webChangedSev = webChangedSev;
			this.webGoneSev = webGoneSev;

			this.SMTPServer = SMTPServer;
			this.SMTPAccount = SMTPAccount;
			this.SMTPPassword = SMTPPassword;

			this.activeTimeout = activeTimeout;
			this.removeAlarmsAutomatically = removeTimeoutEnabled;
			this.removeTimeout = removeTimeout;

			// build interface
			textBox1.Text = this.SMTPServer;
			// Authentication counts as on only when both account and password are non-empty.
			// Checking the box also fires checkBox1_CheckedChanged, which enables the same two
			// text boxes.
			if(this.SMTPAccount!="" & this.SMTPPassword!="")
			{
				checkBox1.Checked=true;
				txtAccount.Enabled=true;
				txtPassword.Enabled=true;
				txtAccount.Text = this.SMTPAccount;
				txtPassword.Text = this.SMTPPassword;
			}
			// The filter arrays are created only here, so setEventAlarms and setMailAlarms work
			// only after construction. More than 300 entries in total cannot be held.
			eventAlarmers = new string[300];
			eventSeveritys = new string[300];
			mailAlarmers = new string[300];
			mailSeveritys = new string[300];
			mailAddresses = new string[300];
		}

		/// <summary>
		/// Copies the given parallel arrays into the 300-slot buffers and adds one "alarmer,
		/// severity, EventLog" row per entry. Array.Copy throws if the input is longer than 300 or
		/// eventSeveritys is shorter than eventAlarmers. The count comes from eventAlarmers alone.
		/// </summary>
		public void setEventAlarms(string [] eventAlarmers, string [] eventSeveritys)
		{
			Array.Copy(eventAlarmers,0,this.eventAlarmers,0,eventAlarmers.Length);
			Array.Copy(eventSeveritys,0,this.eventSeveritys,0,eventSeveritys.Length);
			// Replaces the count rather than adding to it, so a second call overwrites the array
			// slots but appends duplicate list rows.
			this.noOfEvents = eventAlarmers.Length;

			for(int i=0;i<noOfEvents;i++)
			{
				string itemString = this.eventAlarmers[i] + ", " + this.eventSeveritys[i] + ", EventLog";
				this.listBox1.Items.Add(itemString);
			}
		}
		/// <summary>
		/// Same as setEventAlarms for mail filters, with rows ending in ", Mail to: " plus the
		/// address. All three arrays must be at least as long as mailAlarmers.
		/// </summary>
		public void setMailAlarms(string [] mailAlarmers, string [] mailSeveritys, string [] mailAddresses)
		{
			Array.Copy(mailAlarmers,0,this.mailAlarmers,0,mailAlarmers.Length);
			Array.Copy(mailSeveritys,0,this.mailSeveritys,0,mailSeveritys.Length);
			Array.Copy(mailAddresses,0,this.mailAddresses,0,mailAddresses.Length);
			this.noOfMails = mailAlarmers.Length;

			for(int i=0;i<noOfMails;i++)
			{
				string itemString = this.mailAlarmers[i] + ", " + this.mailSeveritys[i] + ", Mail to: " + this.mailAddresses[i];
				this.listBox2.Items.Add(itemString);
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's component container is released here; child controls are
			// disposed by the base Form.
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GeneralSettingsForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.removeSecondary = new System.Windows.Forms.Button();
			this.browseSecondary = new System.Windows.Forms.Button();
			this.browsePrimary = new System.Windows.Forms.Button();
			this.secAlarmPathsListBox = new System.Windows.Forms.ListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.primAlarmPathTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.fileSizeCombo = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.fileMissCombo = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.filePresCombo = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.procNotRespSev = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.dirFileSizeSev = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.dirFileSev = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.dirSizeSev = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.nodeDownSevCombo = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkRemove = new System.Windows.Forms.CheckBox();
			this.label20 = new System.Windows.Forms.Label();
			this.removeSpinner = new System.Windows.Forms.NumericUpDown();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label19 = new System.Windows.Forms.Label();
			this.activeSpinner = new System.Windows.Forms.NumericUpDown();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.filterRemoveMailButton = new System.Windows.Forms.Button();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.filterRemoveEventButton = new System.Windows.Forms.Button();
			this.FilterAddButton = new System.Windows.Forms.Button();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.label16 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtAccount = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.webGoneCombo = new System.Windows.Forms.ComboBox();
			this.webChangedCombo = new System.Windows.Forms.ComboBox();
			this.panel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.removeSpinner)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.activeSpinner)).BeginInit();
			this.tabPage4.SuspendLayout();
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
			this.panel1.Size = new System.Drawing.Size(440, 38);
			this.panel1.TabIndex = 9;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(48, 1);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(192, 36);
			this.label3.TabIndex = 9;
			this.label3.Text = "Edit general settings.";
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
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Location = new System.Drawing.Point(0, 40);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(440, 336);
			this.tabControl1.TabIndex = 10;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.removeSecondary);
			this.tabPage1.Controls.Add(this.browseSecondary);
			this.tabPage1.Controls.Add(this.browsePrimary);
			this.tabPage1.Controls.Add(this.secAlarmPathsListBox);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.primAlarmPathTextBox);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(432, 310);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Alarm directories";
			// 
			// removeSecondary
			// 
			this.removeSecondary.Location = new System.Drawing.Point(336, 112);
			this.removeSecondary.Name = "removeSecondary";
			this.removeSecondary.Size = new System.Drawing.Size(64, 20);
			this.removeSecondary.TabIndex = 13;
			this.removeSecondary.Text = "Remove";
			this.removeSecondary.Click += new System.EventHandler(this.removeSecondary_Click);
			// 
			// browseSecondary
			// 
			this.browseSecondary.Location = new System.Drawing.Point(336, 88);
			this.browseSecondary.Name = "browseSecondary";
			this.browseSecondary.Size = new System.Drawing.Size(64, 20);
			this.browseSecondary.TabIndex = 12;
			this.browseSecondary.Text = "Add";
			this.browseSecondary.Click += new System.EventHandler(this.browseSecondary_Click);
			// 
			// browsePrimary
			// 
			this.browsePrimary.Location = new System.Drawing.Point(336, 56);
			this.browsePrimary.Name = "browsePrimary";
			this.browsePrimary.Size = new System.Drawing.Size(24, 20);
			this.browsePrimary.TabIndex = 11;
			this.browsePrimary.Text = "...";
			this.browsePrimary.Click += new System.EventHandler(this.browsePrimary_Click);
			// 
			// secAlarmPathsListBox
			// 
			this.secAlarmPathsListBox.Location = new System.Drawing.Point(144, 88);
			this.secAlarmPathsListBox.Name = "secAlarmPathsListBox";
			this.secAlarmPathsListBox.Size = new System.Drawing.Size(184, 212);
			this.secAlarmPathsListBox.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(0, 88);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(152, 20);
			this.label4.TabIndex = 3;
			this.label4.Text = "Secondary alarm directories:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// primAlarmPathTextBox
			// 
			this.primAlarmPathTextBox.Location = new System.Drawing.Point(144, 56);
			this.primAlarmPathTextBox.Name = "primAlarmPathTextBox";
			this.primAlarmPathTextBox.Size = new System.Drawing.Size(184, 20);
			this.primAlarmPathTextBox.TabIndex = 2;
			this.primAlarmPathTextBox.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 20);
			this.label2.TabIndex = 1;
			this.label2.Text = "Primary alarm directory:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(384, 48);
			this.label1.TabIndex = 0;
			this.label1.Text = "Alarms will be written to the primary alarm directory, all secondary directories " +
				"will only be scanned for alarm files from external systems";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.webChangedCombo);
			this.tabPage2.Controls.Add(this.webGoneCombo);
			this.tabPage2.Controls.Add(this.label24);
			this.tabPage2.Controls.Add(this.label23);
			this.tabPage2.Controls.Add(this.fileSizeCombo);
			this.tabPage2.Controls.Add(this.label13);
			this.tabPage2.Controls.Add(this.fileMissCombo);
			this.tabPage2.Controls.Add(this.label12);
			this.tabPage2.Controls.Add(this.filePresCombo);
			this.tabPage2.Controls.Add(this.label11);
			this.tabPage2.Controls.Add(this.procNotRespSev);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.dirFileSizeSev);
			this.tabPage2.Controls.Add(this.label10);
			this.tabPage2.Controls.Add(this.dirFileSev);
			this.tabPage2.Controls.Add(this.label9);
			this.tabPage2.Controls.Add(this.dirSizeSev);
			this.tabPage2.Controls.Add(this.label6);
			this.tabPage2.Controls.Add(this.nodeDownSevCombo);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(432, 310);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Alarm levels";
			// 
			// fileSizeCombo
			// 
			this.fileSizeCombo.Items.AddRange(new object[] {
															   "LOW",
															   "MEDIUM",
															   "HIGH"});
			this.fileSizeCombo.Location = new System.Drawing.Point(256, 216);
			this.fileSizeCombo.Name = "fileSizeCombo";
			this.fileSizeCombo.Size = new System.Drawing.Size(96, 21);
			this.fileSizeCombo.TabIndex = 17;
			this.fileSizeCombo.Text = "MEDIUM";
			this.fileSizeCombo.SelectedIndexChanged += new System.EventHandler(this.fileSizeCombo_SelectedIndexChanged);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(56, 216);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(200, 20);
			this.label13.TabIndex = 18;
			this.label13.Text = "File size exceeds threshold:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fileMissCombo
			// 
			this.fileMissCombo.Items.AddRange(new object[] {
															   "LOW",
															   "MEDIUM",
															   "HIGH"});
			this.fileMissCombo.Location = new System.Drawing.Point(256, 192);
			this.fileMissCombo.Name = "fileMissCombo";
			this.fileMissCombo.Size = new System.Drawing.Size(96, 21);
			this.fileMissCombo.TabIndex = 15;
			this.fileMissCombo.Text = "MEDIUM";
			this.fileMissCombo.SelectedIndexChanged += new System.EventHandler(this.fileMissCombo_SelectedIndexChanged);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(56, 192);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(200, 20);
			this.label12.TabIndex = 16;
			this.label12.Text = "File is missing:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// filePresCombo
			// 
			this.filePresCombo.Items.AddRange(new object[] {
															   "LOW",
															   "MEDIUM",
															   "HIGH"});
			this.filePresCombo.Location = new System.Drawing.Point(256, 168);
			this.filePresCombo.Name = "filePresCombo";
			this.filePresCombo.Size = new System.Drawing.Size(96, 21);
			this.filePresCombo.TabIndex = 13;
			this.filePresCombo.Text = "MEDIUM";
			this.filePresCombo.SelectedIndexChanged += new System.EventHandler(this.filePresCombo_SelectedIndexChanged);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(56, 168);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(200, 20);
			this.label11.TabIndex = 14;
			this.label11.Text = "File is present:  ";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// procNotRespSev
			// 
			this.procNotRespSev.Items.AddRange(new object[] {
																"LOW",
																"MEDIUM",
																"HIGH"});
			this.procNotRespSev.Location = new System.Drawing.Point(256, 48);
			this.procNotRespSev.Name = "procNotRespSev";
			this.procNotRespSev.Size = new System.Drawing.Size(96, 21);
			this.procNotRespSev.TabIndex = 11;
			this.procNotRespSev.Text = "MEDIUM";
			this.procNotRespSev.SelectedIndexChanged += new System.EventHandler(this.procNotRespSev_SelectedIndexChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(56, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(200, 20);
			this.label7.TabIndex = 12;
			this.label7.Text = "Process not responding:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dirFileSizeSev
			// 
			this.dirFileSizeSev.Items.AddRange(new object[] {
																"LOW",
																"MEDIUM",
																"HIGH"});
			this.dirFileSizeSev.Location = new System.Drawing.Point(256, 136);
			this.dirFileSizeSev.Name = "dirFileSizeSev";
			this.dirFileSizeSev.Size = new System.Drawing.Size(96, 21);
			this.dirFileSizeSev.TabIndex = 7;
			this.dirFileSizeSev.Text = "MEDIUM";
			this.dirFileSizeSev.SelectedIndexChanged += new System.EventHandler(this.dirFileSizeSev_SelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(56, 136);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(200, 20);
			this.label10.TabIndex = 10;
			this.label10.Text = "Both of the above combined:  ";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dirFileSev
			// 
			this.dirFileSev.Items.AddRange(new object[] {
															"LOW",
															"MEDIUM",
															"HIGH"});
			this.dirFileSev.Location = new System.Drawing.Point(256, 112);
			this.dirFileSev.Name = "dirFileSev";
			this.dirFileSev.Size = new System.Drawing.Size(96, 21);
			this.dirFileSev.TabIndex = 5;
			this.dirFileSev.Text = "LOW";
			this.dirFileSev.SelectedIndexChanged += new System.EventHandler(this.dirFileSev_SelectedIndexChanged);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(56, 112);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(200, 20);
			this.label9.TabIndex = 9;
			this.label9.Text = "Directory file count exceeds threshold:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dirSizeSev
			// 
			this.dirSizeSev.Items.AddRange(new object[] {
															"LOW",
															"MEDIUM",
															"HIGH"});
			this.dirSizeSev.Location = new System.Drawing.Point(256, 88);
			this.dirSizeSev.Name = "dirSizeSev";
			this.dirSizeSev.Size = new System.Drawing.Size(96, 21);
			this.dirSizeSev.TabIndex = 3;
			this.dirSizeSev.Text = "LOW";
			this.dirSizeSev.SelectedIndexChanged += new System.EventHandler(this.dirSizeSev_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(56, 88);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(200, 20);
			this.label6.TabIndex = 2;
			this.label6.Text = "Directory file size exceeds threshold:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nodeDownSevCombo
			// 
			this.nodeDownSevCombo.Items.AddRange(new object[] {
																  "LOW",
																  "MEDIUM",
																  "HIGH"});
			this.nodeDownSevCombo.Location = new System.Drawing.Point(256, 16);
			this.nodeDownSevCombo.Name = "nodeDownSevCombo";
			this.nodeDownSevCombo.Size = new System.Drawing.Size(96, 21);
			this.nodeDownSevCombo.TabIndex = 1;
			this.nodeDownSevCombo.Text = "MEDIUM";
			this.nodeDownSevCombo.SelectedIndexChanged += new System.EventHandler(this.nodeDownSevCombo_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(56, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(200, 20);
			this.label5.TabIndex = 0;
			this.label5.Text = "Node down:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.groupBox2);
			this.tabPage5.Controls.Add(this.groupBox1);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(432, 310);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Alarm validity timeouts";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkRemove);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.removeSpinner);
			this.groupBox2.Controls.Add(this.label21);
			this.groupBox2.Controls.Add(this.label22);
			this.groupBox2.Location = new System.Drawing.Point(8, 160);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(416, 136);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Automatic removal of alarms";
			// 
			// checkRemove
			// 
			this.checkRemove.Location = new System.Drawing.Point(40, 72);
			this.checkRemove.Name = "checkRemove";
			this.checkRemove.Size = new System.Drawing.Size(248, 16);
			this.checkRemove.TabIndex = 4;
			this.checkRemove.Text = "Enable automatic alarm removal";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(248, 104);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(112, 20);
			this.label20.TabIndex = 3;
			this.label20.Text = "minutes";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// removeSpinner
			// 
			this.removeSpinner.Location = new System.Drawing.Point(160, 104);
			this.removeSpinner.Maximum = new System.Decimal(new int[] {
																		  1000000,
																		  0,
																		  0,
																		  0});
			this.removeSpinner.Minimum = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.removeSpinner.Name = "removeSpinner";
			this.removeSpinner.Size = new System.Drawing.Size(80, 20);
			this.removeSpinner.TabIndex = 1;
			this.removeSpinner.Value = new System.Decimal(new int[] {
																		120,
																		0,
																		0,
																		0});
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(40, 104);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(128, 20);
			this.label21.TabIndex = 2;
			this.label21.Text = "Alarm removal timeout:";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(16, 24);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(392, 32);
			this.label22.TabIndex = 0;
			this.label22.Text = "Alarms can be automatically removed if they have been inactive for a preiod of ti" +
				"me longer than the timeout. A removed alarm can never be seen again.";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label19);
			this.groupBox1.Controls.Add(this.activeSpinner);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(416, 136);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Automatic deactivation of alarms";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(248, 88);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(112, 20);
			this.label19.TabIndex = 3;
			this.label19.Text = "minutes";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// activeSpinner
			// 
			this.activeSpinner.Location = new System.Drawing.Point(160, 88);
			this.activeSpinner.Maximum = new System.Decimal(new int[] {
																		  1000000,
																		  0,
																		  0,
																		  0});
			this.activeSpinner.Minimum = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.activeSpinner.Name = "activeSpinner";
			this.activeSpinner.Size = new System.Drawing.Size(80, 20);
			this.activeSpinner.TabIndex = 1;
			this.activeSpinner.Value = new System.Decimal(new int[] {
																		15,
																		0,
																		0,
																		0});
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(40, 88);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(112, 20);
			this.label18.TabIndex = 2;
			this.label18.Text = "Alarm active timeout:";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(16, 24);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(392, 48);
			this.label17.TabIndex = 0;
			this.label17.Text = "An alarm is only active for a short while after it last occurred. When the alarm " +
				"hasn\'t occurred during this timeout value but it happens again later it will be " +
				"concidered as a new alarm and will yield a new row in the alarm view.";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.filterRemoveMailButton);
			this.tabPage3.Controls.Add(this.listBox2);
			this.tabPage3.Controls.Add(this.filterRemoveEventButton);
			this.tabPage3.Controls.Add(this.FilterAddButton);
			this.tabPage3.Controls.Add(this.listBox1);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(432, 310);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "External alarms";
			this.tabPage3.Click += new System.EventHandler(this.tabPage3_Click);
			// 
			// filterRemoveMailButton
			// 
			this.filterRemoveMailButton.Location = new System.Drawing.Point(344, 280);
			this.filterRemoveMailButton.Name = "filterRemoveMailButton";
			this.filterRemoveMailButton.Size = new System.Drawing.Size(80, 24);
			this.filterRemoveMailButton.TabIndex = 6;
			this.filterRemoveMailButton.Text = "Remove filter";
			this.filterRemoveMailButton.Click += new System.EventHandler(this.filterRemoveMailButton_Click);
			// 
			// listBox2
			// 
			this.listBox2.Location = new System.Drawing.Point(8, 160);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new System.Drawing.Size(328, 147);
			this.listBox2.TabIndex = 5;
			// 
			// filterRemoveEventButton
			// 
			this.filterRemoveEventButton.Location = new System.Drawing.Point(344, 128);
			this.filterRemoveEventButton.Name = "filterRemoveEventButton";
			this.filterRemoveEventButton.Size = new System.Drawing.Size(80, 24);
			this.filterRemoveEventButton.TabIndex = 2;
			this.filterRemoveEventButton.Text = "Remove filter";
			this.filterRemoveEventButton.Click += new System.EventHandler(this.filterRemoveEventButton_Click);
			// 
			// FilterAddButton
			// 
			this.FilterAddButton.Location = new System.Drawing.Point(344, 8);
			this.FilterAddButton.Name = "FilterAddButton";
			this.FilterAddButton.Size = new System.Drawing.Size(80, 24);
			this.FilterAddButton.TabIndex = 1;
			this.FilterAddButton.Text = "Add filter";
			this.FilterAddButton.Click += new System.EventHandler(this.FilterAddButton_Click);
			// 
			// listBox1
			// 
			this.listBox1.Location = new System.Drawing.Point(8, 8);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(328, 147);
			this.listBox1.TabIndex = 0;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.label16);
			this.tabPage4.Controls.Add(this.checkBox1);
			this.tabPage4.Controls.Add(this.txtPassword);
			this.tabPage4.Controls.Add(this.label15);
			this.tabPage4.Controls.Add(this.txtAccount);
			this.tabPage4.Controls.Add(this.label14);
			this.tabPage4.Controls.Add(this.textBox1);
			this.tabPage4.Controls.Add(this.label8);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(432, 310);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Mail settings";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(16, 16);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(400, 48);
			this.label16.TabIndex = 12;
			this.label16.Text = "Enter the SMTP server that should be used for outgoing e-mails. If necessary also" +
				" enter an account name and a password for that SMTP server.";
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(48, 120);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(312, 16);
			this.checkBox1.TabIndex = 11;
			this.checkBox1.Text = "The server requires authentication";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// txtPassword
			// 
			this.txtPassword.Enabled = false;
			this.txtPassword.Location = new System.Drawing.Point(128, 184);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(232, 20);
			this.txtPassword.TabIndex = 10;
			this.txtPassword.Text = "";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(48, 184);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(80, 20);
			this.label15.TabIndex = 9;
			this.label15.Text = "Password:";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAccount
			// 
			this.txtAccount.Enabled = false;
			this.txtAccount.Location = new System.Drawing.Point(128, 152);
			this.txtAccount.Name = "txtAccount";
			this.txtAccount.Size = new System.Drawing.Size(232, 20);
			this.txtAccount.TabIndex = 8;
			this.txtAccount.Text = "";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(48, 152);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(80, 20);
			this.label14.TabIndex = 7;
			this.label14.Text = "Account name:";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(128, 88);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(232, 20);
			this.textBox1.TabIndex = 6;
			this.textBox1.Text = "";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(48, 88);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(80, 20);
			this.label8.TabIndex = 5;
			this.label8.Text = "SMTP server:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(224, 384);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 24);
			this.button1.TabIndex = 18;
			this.button1.Text = "Cancel";
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(136, 384);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(80, 24);
			this.OK.TabIndex = 17;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(56, 248);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(200, 20);
			this.label23.TabIndex = 19;
			this.label23.Text = "Web not reachable";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(56, 272);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(200, 20);
			this.label24.TabIndex = 20;
			this.label24.Text = "Web checksum changed";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// webGoneCombo
			// 
			this.webGoneCombo.Items.AddRange(new object[] {
															  "LOW",
															  "MEDIUM",
															  "HIGH"});
			this.webGoneCombo.Location = new System.Drawing.Point(256, 248);
			this.webGoneCombo.Name = "webGoneCombo";
			this.webGoneCombo.Size = new System.Drawing.Size(96, 21);
			this.webGoneCombo.TabIndex = 21;
			this.webGoneCombo.Text = "MEDIUM";
			this.webGoneCombo.SelectedIndexChanged += new System.EventHandler(this.webGoneCombo_SelectedIndexChanged);
			// 
			// webChangedCombo
			// 
			this.webChangedCombo.Items.AddRange(new object[] {
																 "LOW",
																 "MEDIUM",
																 "HIGH"});
			this.webChangedCombo.Location = new System.Drawing.Point(256, 272);
			this.webChangedCombo.Name = "webChangedCombo";
			this.webChangedCombo.Size = new System.Drawing.Size(96, 21);
			this.webChangedCombo.TabIndex = 22;
			this.webChangedCombo.Text = "MEDIUM";
			this.webChangedCombo.SelectedIndexChanged += new System.EventHandler(this.webChangedCombo_SelectedIndexChanged);
			// 
			// GeneralSettingsForm
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(440, 415);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GeneralSettingsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "General Settings";
			this.Load += new System.EventHandler(this.GeneralSettingsForm_Load);
			this.panel1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.removeSpinner)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.activeSpinner)).EndInit();
			this.tabPage4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Severity strings are upper-cased so that stored values such as "medium" match the combo
		/// items "LOW", "MEDIUM" and "HIGH". Each combo is then coloured by its selected index.
		/// </summary>
		private void GeneralSettingsForm_Load(object sender, System.EventArgs e)
		{
			primAlarmPathTextBox.Text = this.primAlarmPath;		
			nodeDownSevCombo.Text = this.nodeDownSev.ToUpper();
			dirFileSev.Text = this.fileSev.ToUpper();
			dirSizeSev.Text = this.sizeSev.ToUpper();
			dirFileSizeSev.Text = this.bothSev.ToUpper();
			procNotRespSev.Text = this.procSev.ToUpper();
			fileMissCombo.Text = this.fileMissingSev.ToUpper();
			filePresCombo.Text = this.fileExistsSev.ToUpper();
			fileSizeCombo.Text = this.fileExceedsSev.ToUpper();
			webGoneCombo.Text = this.webGoneSev.ToUpper();
			webChangedCombo.Text = this.webChangedSev.ToUpper();

			// Index 0 (LOW) is white and 1 (MEDIUM) is light yellow, RGB 255,255,128. Any other
			// index falls to Tomato, including HIGH and -1, the index when the text matches no
			// item. The same three-way rule is repeated for every severity combo below and in each
			// SelectedIndexChanged handler.
			if(nodeDownSevCombo.SelectedIndex == 0)
			{
				nodeDownSevCombo.BackColor=Color.White;
			}
			else if(nodeDownSevCombo.SelectedIndex == 1)
			{
				nodeDownSevCombo.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				nodeDownSevCombo.BackColor=Color.Tomato;
			}

			if(dirSizeSev.SelectedIndex == 0)
			{
				dirSizeSev.BackColor=Color.White;
			}
			else if(dirSizeSev.SelectedIndex == 1)
			{
				dirSizeSev.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				dirSizeSev.BackColor=Color.Tomato;
			}

			if(dirFileSev.SelectedIndex == 0)
			{
				dirFileSev.BackColor=Color.White;
			}
			else if(dirFileSev.SelectedIndex == 1)
			{
				dirFileSev.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				dirFileSev.BackColor=Color.Tomato;
			}

			if(dirFileSizeSev.SelectedIndex == 0)
			{
				dirFileSizeSev.BackColor=Color.White;
			}
			else if(dirFileSizeSev.SelectedIndex == 1)
			{
				dirFileSizeSev.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				dirFileSizeSev.BackColor=Color.Tomato;
			}

			if(procNotRespSev.SelectedIndex == 0)
			{
				procNotRespSev.BackColor=Color.White;
			}
			else if(procNotRespSev.SelectedIndex == 1)
			{
				procNotRespSev.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				procNotRespSev.BackColor=Color.Tomato;
			}

			if(fileMissCombo.SelectedIndex == 0)
			{
				fileMissCombo.BackColor=Color.White;
			}
			else if(fileMissCombo.SelectedIndex == 1)
			{
				fileMissCombo.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				fileMissCombo.BackColor=Color.Tomato;
			}			

			if(filePresCombo.SelectedIndex == 0)
			{
				filePresCombo.BackColor=Color.White;
			}
			else if(filePresCombo.SelectedIndex == 1)
			{
				filePresCombo.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				filePresCombo.BackColor=Color.Tomato;
			}			

			if(fileSizeCombo.SelectedIndex == 0)
			{
				fileSizeCombo.BackColor=Color.White;
			}
			else if(fileSizeCombo.SelectedIndex == 1)
			{
				fileSizeCombo.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				fileSizeCombo.BackColor=Color.Tomato;
			}			

			if(webGoneCombo.SelectedIndex == 0)
			{
				webGoneCombo.BackColor=Color.White;
			}
			else if(webGoneCombo.SelectedIndex == 1)
			{
				webGoneCombo.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				webGoneCombo.BackColor=Color.Tomato;
			}			

			if(webChangedCombo.SelectedIndex == 0)
			{
				webChangedCombo.BackColor=Color.White;
			}
			else if(webChangedCombo.SelectedIndex == 1)
			{
				webChangedCombo.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				webChangedCombo.BackColor=Color.Tomato;
			}			

			// NumericUpDown throws if the value lies outside its 1 to 1,000,000 range. A stored
			// timeout of 0 would therefore fail here.
			removeSpinner.Value = this.removeTimeout;
			activeSpinner.Value = this.activeTimeout;
			checkRemove.Checked = this.removeAlarmsAutomatically;


		}

		/// <summary>
		/// Opens the directory picker at the C: root. Only on OK does the chosen dir replace both
		/// the field and the text box, and the picker is disposed either way.
		/// </summary>
		private void browsePrimary_Click(object sender, System.EventArgs e)
		{
			FindDirForm fdf = new FindDirForm("c:\\");
			if(fdf.ShowDialog(this) == DialogResult.OK)
			{
				primAlarmPath = fdf.dir;
				primAlarmPathTextBox.Text = fdf.dir;
			}
			fdf.Dispose();
		}

		/// <summary>
		/// Appends the picked directory without checking for duplicates or the primary path.
		/// </summary>
		private void browseSecondary_Click(object sender, System.EventArgs e)
		{
			FindDirForm fdf = new FindDirForm("c:\\");
			if(fdf.ShowDialog(this) == DialogResult.OK)
			{
				secAlarmPathsListBox.Items.Add(fdf.dir);
			}
			fdf.Dispose();
		}

		/// <summary>
		/// With no selection, SelectedIndex is -1, so RemoveAt throws and the catch shows the
		/// selection message instead.
		/// </summary>
		private void removeSecondary_Click(object sender, System.EventArgs e)
		{
			try
			{
				int index = secAlarmPathsListBox.SelectedIndex;				
				secAlarmPathsListBox.Items.RemoveAt(index);
			}
			catch(Exception)
			{
				MessageBox.Show(this,"You must select a directory","Giraffe Error Message");
			}
		}

		/// <summary>
		/// Collects every control into the public fields before deciding whether to close. A
		/// rejected OK still leaves the fields updated, and a later Cancel does not undo them.
		/// </summary>
		private void OK_Click(object sender, System.EventArgs e)
		{
			secAlarmPaths = new string[secAlarmPathsListBox.Items.Count];
			for(int i=0;i<secAlarmPathsListBox.Items.Count;i++)
			{
				// List items are stored as objects, so ToString returns the path string that was
				// added.
				secAlarmPaths[i] = secAlarmPathsListBox.Items[i].ToString();
			}
			// The text box holds a browsed path or one typed in.
			this.primAlarmPath = primAlarmPathTextBox.Text;
			// Combo Text is stored as shown, so a value typed into a combo passes through
			// unchecked.
			this.nodeDownSev = nodeDownSevCombo.Text;
			this.webChangedSev = webChangedCombo.Text;
			this.webGoneSev = webGoneCombo.Text;
			this.fileSev = dirFileSev.Text;
			this.sizeSev = dirSizeSev.Text;
			this.bothSev = dirFileSizeSev.Text;
			this.procSev = procNotRespSev.Text;
			this.fileExceedsSev = fileSizeCombo.Text;
			this.fileExistsSev = filePresCombo.Text;
			this.fileMissingSev = fileMissCombo.Text;
			
			this.SMTPServer = textBox1.Text;
			// These text boxes are cleared when authentication is unchecked, so the account and
			// password come back empty in that case.
			this.SMTPAccount = txtAccount.Text;
			this.SMTPPassword = txtPassword.Text;
			this.SMTPAuthenticate = checkBox1.Checked;

			// The cast cannot overflow because both spinners are capped at 1,000,000, and the
			// decimal has no fraction since the spinners show no decimal places.
			this.activeTimeout = (int)activeSpinner.Value;
			this.removeTimeout = (int)removeSpinner.Value;
			this.removeAlarmsAutomatically = (bool)checkRemove.Checked;

			// Mail filters in listBox2 need an SMTP server. The non-short-circuit & still acts as
			// a plain logical AND on these two bools.
			if(this.SMTPServer == "" & this.listBox2.Items.Count>0)
			{
				MessageBox.Show(this,"You have chosen to export alarms using emails, but you have not entered an SMTP server. Please return and do so.","Giraffe message");
				// Tab index 4 is "Mail settings", because pages are added in the order
				// directories, external alarms, levels, timeouts, mail. DialogResult is left
				// unset, so the dialog stays open.
				tabControl1.SelectedTab = tabControl1.TabPages[4];
			}
			else
			{
				// Setting DialogResult closes the modal dialog and makes ShowDialog return OK. The
				// Cancel button closes through its own DialogResult.
				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Recolours the combo whenever the user picks a severity, using the same index-to-colour
		/// rule as GeneralSettingsForm_Load.
		/// </summary>
		private void nodeDownSevCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(nodeDownSevCombo.SelectedIndex == 0)
			{
				nodeDownSevCombo.BackColor=Color.White;
			}
			else if(nodeDownSevCombo.SelectedIndex == 1)
			{
				nodeDownSevCombo.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				nodeDownSevCombo.BackColor=Color.Tomato;
			}
		}

		private void dirSizeSev_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(dirSizeSev.SelectedIndex == 0)
			{
				dirSizeSev.BackColor=Color.White;
			}
			else if(dirSizeSev.SelectedIndex == 1)
			{
				dirSizeSev.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				dirSizeSev.BackColor=Color.Tomato;
			}

		}

		private void dirFileSev_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			if(dirFileSev.SelectedIndex == 0)
			{
				dirFileSev.BackColor=Color.White;
			}
			else if(dirFileSev.SelectedIndex == 1)
			{
				dirFileSev.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				dirFileSev.BackColor=Color.Tomato;
			}

		}

		private void dirFileSizeSev_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(dirFileSizeSev.SelectedIndex == 0)
			{
				dirFileSizeSev.BackColor=Color.White;
			}
			else if(dirFileSizeSev.SelectedIndex == 1)
			{
				dirFileSizeSev.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				dirFileSizeSev.BackColor=Color.Tomato;
			}

		}

		private void procNotRespSev_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(procNotRespSev.SelectedIndex == 0)
			{
				procNotRespSev.BackColor=Color.White;
			}
			else if(procNotRespSev.SelectedIndex == 1)
			{
				procNotRespSev.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				procNotRespSev.BackColor=Color.Tomato;
			}

		}

		/// <summary>
		/// One AddFilterForm result can add both an EventLog filter and a mail filter when fEvent
		/// and fEmail are both true. Each is written at the current count, which is then
		/// incremented, so with noOfEvents = 2 the new event entry goes into slot 2 and the count
		/// becomes 3.
		/// </summary>
		private void FilterAddButton_Click(object sender, System.EventArgs e)
		{
			AddFilterForm addForm = new AddFilterForm();
			if(addForm.ShowDialog(this)==DialogResult.OK)
			{
				if(addForm.fEvent==true)
				{
					this.eventAlarmers[noOfEvents] = addForm.fAlarmer;
					this.eventSeveritys[noOfEvents] = addForm.fSeverity;
					noOfEvents++;

					// The row text uses the same format as setEventAlarms so that loaded and new
					// rows look alike.
					string itemString = addForm.fAlarmer + ", " + addForm.fSeverity + ", EventLog";
					this.listBox1.Items.Add(itemString);
				}
				
				if(addForm.fEmail==true)
				{
					this.mailAlarmers[noOfMails] = addForm.fAlarmer;
					this.mailSeveritys[noOfMails] = addForm.fSeverity;
					this.mailAddresses[noOfMails] = addForm.fEmails;
					noOfMails++;
					string itemString = addForm.fAlarmer + ", " + addForm.fSeverity + ", Mail to: " + addForm.fEmails;
					this.listBox2.Items.Add(itemString);
				}
			}
			// Disposed after its values have been read above.
			addForm.Dispose();
		}

		private void tabPage3_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Removes the selected row and shifts the later array entries down one slot. For example,
		/// with 3 entries and row 1 selected, slot 2 moves to 1, slot 3 moves to 2, and the count
		/// becomes 2.
		/// </summary>
		private void filterRemoveEventButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				int index = listBox1.SelectedIndex;
				// With no selection, the index is -1 and the first access to slot -1 throws. The
				// catch then shows the message before the count or the list changes.
				for(int i=index;i<this.noOfEvents;i++)
				{
					this.eventAlarmers[i]=this.eventAlarmers[i+1];
					this.eventSeveritys[i]=this.eventSeveritys[i+1];	
				}
				this.noOfEvents --;
				listBox1.Items.RemoveAt(index);
			}
			catch(Exception)
			{
				MessageBox.Show(this,"You must select an item.","Giraffe Error Message");
			}
		}

		/// <summary>
		/// Same shift-down removal as the event list, applied to all three mail arrays together so
		/// that alarmer, severity and address stay aligned.
		/// </summary>
		private void filterRemoveMailButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				int index = listBox2.SelectedIndex;
				for(int i=index;i<this.noOfMails;i++)
				{
					this.mailAlarmers[i]=this.mailAlarmers[i+1];
					this.mailSeveritys[i]=this.mailSeveritys[i+1];	
					this.mailAddresses[i]=this.mailAddresses[i+1];
				}
				this.noOfMails --;
				listBox2.Items.RemoveAt(index);
			}
			catch(Exception)
			{
				MessageBox.Show(this,"You must select an item.","Giraffe Error Message");
			}
		}

		private void filePresCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(filePresCombo.SelectedIndex == 0)
			{
				filePresCombo.BackColor=Color.White;
			}
			else if(filePresCombo.SelectedIndex == 1)
			{
				filePresCombo.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				filePresCombo.BackColor=Color.Tomato;
			}
		}

		private void fileMissCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(fileMissCombo.SelectedIndex == 0)
			{
				fileMissCombo.BackColor=Color.White;
			}
			else if(fileMissCombo.SelectedIndex == 1)
			{
				fileMissCombo.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				fileMissCombo.BackColor=Color.Tomato;
			}
		}

		private void fileSizeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(fileSizeCombo.SelectedIndex == 0)
			{
				fileSizeCombo.BackColor=Color.White;
			}
			else if(fileSizeCombo.SelectedIndex == 1)
			{
				fileSizeCombo.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				fileSizeCombo.BackColor=Color.Tomato;
			}
		}

		/// <summary>
		/// Unchecking clears and disables both fields, so OK_Click then returns empty credentials.
		/// Checking only enables the fields and leaves them blank.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.checkBox1.Checked==true)
			{
				txtAccount.Enabled=true;
				txtPassword.Enabled=true;
			}
			else
			{
				txtAccount.Enabled=false;
				txtPassword.Enabled=false;
				txtAccount.Text="";
				txtPassword.Text="";
			}
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void webGoneCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(webGoneCombo.SelectedIndex == 0)
			{
				webGoneCombo.BackColor=Color.White;
			}
			else if(webGoneCombo.SelectedIndex == 1)
			{
				webGoneCombo.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				webGoneCombo.BackColor=Color.Tomato;
			}
		}

		private void webChangedCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(webChangedCombo.SelectedIndex == 0)
			{
				webChangedCombo.BackColor=Color.White;
			}
			else if(webChangedCombo.SelectedIndex == 1)
			{
				webChangedCombo.BackColor=Color.FromArgb(255,255,128);
			}
			else
			{
				webChangedCombo.BackColor=Color.Tomato;
			}
		}
	}
}
