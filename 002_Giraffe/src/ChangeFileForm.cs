/*
 * Dialog that edits one watched file's settings. Load fills the controls from the FileObj, and OK
 * checks only that the name is set and unique, then copies the values into the public new fields
 * for the caller. The present and missing boxes exclude each other. The size threshold is shown as
 * a number and a power-of-1024 unit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Giraffe
{
	/// <summary>
	/// Summary description for ChangeFileForm.
	/// </summary>
	public partial class ChangeFileForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.CheckBox alarmSizeCheck;
		private System.Windows.Forms.ComboBox byteCombo;
		private System.Windows.Forms.NumericUpDown fileThresholdSize;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox alarmPresentCheck;
		private System.Windows.Forms.CheckBox alarmMissingCheck;
		private System.Windows.Forms.Button browse;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox filePath;
		private System.Windows.Forms.TextBox fileName;
		public FileObj fo;
		private int index;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// The other watched files, used with index to keep names unique.
		/// </summary>
		private FileObj[] localarr;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Results read by the caller; they keep these defaults unless OK succeeds.
		/// </summary>
		public string newFileName="";
		public string newFilePath="";
		public long newThresholdSize=0;
		public bool newAlarmIfExists=true;
		public bool newAlarmIfNotExists=true;
		public bool newAlarmOnSize=true;

		public ChangeFileForm(FileObj fo,FileObj[] localarr, int index)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.fo=fo;
			this.localarr=localarr;
			this.index=index;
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

		private void ChangeFileForm_Load(object sender, System.EventArgs e)
		{
			this.fileName.Text=fo.fileName;
			this.filePath.Text=fo.filePath;
			this.alarmMissingCheck.Checked=fo.alarmIfNotExists;
			this.alarmPresentCheck.Checked=fo.alarmIfExists;
			this.alarmSizeCheck.Checked=fo.alarmOnSize;
			this.sizeThresFix(fo.thresholdOnSize);
		}


		/// <summary>
		/// Same conversion as the folder dialog: 3145728 bytes shows as 3 at unit index 2, and any
		/// remainder below a whole unit is dropped.
		/// </summary>
		private void sizeThresFix(long l)
		{
			int exp=0;
			while(l>1024)
			{
				l/=1024;
				exp++;
			}
			this.fileThresholdSize.Value=l;
			this.byteCombo.SelectedIndex=exp;
		}

		/// <summary>
		/// Ticking missing or present disables the other box, so both cannot be ticked here.
		/// </summary>
		private void alarmMissingCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			this.alarmPresentCheck.Enabled=!this.alarmMissingCheck.Checked;
		}

		private void alarmPresentCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			this.alarmMissingCheck.Enabled=!this.alarmPresentCheck.Checked;
		}

		private void alarmSizeCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			this.fileThresholdSize.Enabled=this.alarmSizeCheck.Checked;
			this.byteCombo.Enabled=this.alarmSizeCheck.Checked;
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			// Only the name is checked; the path is taken as typed, even if no file exists there.
			if(validateFileName(this.fileName.Text))
			{
				this.newAlarmIfExists=this.alarmPresentCheck.Checked;
				this.newAlarmIfNotExists=this.alarmMissingCheck.Checked;
				this.newAlarmOnSize=this.alarmSizeCheck.Checked;
				this.newFileName=this.fileName.Text;
				this.newFilePath=this.filePath.Text;
				// Value times 1024 to the power of the unit index, so 2 at index 1 gives 2048
				// bytes.
				this.newThresholdSize=(long)(((decimal)this.fileThresholdSize.Value)*((decimal)(long)Math.Pow(1024, this.byteCombo.SelectedIndex)));
				this.DialogResult=DialogResult.OK;
			}
			else
				MessageBox.Show(this, "You must enter a unique file name.", "Giraffe Error Message");
		}

		/// <summary>
		/// Rejects an empty name, or one equal to another entry's name. The entry at index is
		/// skipped, so the current name passes.
		/// </summary>
		private bool validateFileName(string s)
		{
			if(s=="")
				return false;
			for(int i=0; i<this.localarr.Length; i++)
				if(s==localarr[i].fileName & i!=index)
					return false;
			return true;
		}

		private void browse_Click(object sender, System.EventArgs e)
		{
			// Opens the file dialog on the current file only when that file exists.
			if(File.Exists(this.filePath.Text))
				this.openFileDialog1.FileName=this.filePath.Text;
			if(this.openFileDialog1.ShowDialog(this)==DialogResult.OK)
				this.filePath.Text=this.openFileDialog1.FileName;
		}
	}
}
