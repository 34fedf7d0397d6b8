/*
 * Dialog that edits one watched folder's settings. Load copies the DirObj into the controls. OK
 * checks that the path exists and the name is unique, adds a trailing separator, and copies the
 * values into the public new fields, which the caller reads after an OK result. The size threshold
 * is held in bytes but shown as a number and a unit index, each unit step a factor of 1024.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Giraffe
{
	/// <summary>
	/// Summary description for ChangeDirForm.
	/// </summary>
	public partial class ChangeDirForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.NumericUpDown dirSearchDepth;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox sizealarmCheck;
		private System.Windows.Forms.CheckBox filealarmCheck;
		private System.Windows.Forms.ComboBox byteCombo;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button browse;
		private System.Windows.Forms.NumericUpDown dirThresholdSize;
		private System.Windows.Forms.NumericUpDown dirThresholdFiles;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox dirPath;
		private System.Windows.Forms.TextBox dirName;
		/// <summary>
		/// The folder being edited; localarr and index serve only to check that its name is unique
		/// among the others.
		/// </summary>
		public DirObj diro;
		private int index;
		private DirObj[] localarr;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Results read by the caller; they keep these defaults unless OK succeeds.
		/// </summary>
		public string newDirName="";
		public string newDirPath="";
		public int newDirThresholdFiles=0;
		public long newDirThresholdSize=0;
		public bool newAlarmFiles=true;
		public bool newAlarmSize=true;
		public int newSearchDepth=0;
	
		public ChangeDirForm(DirObj diro, DirObj[] localarr, int index)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.diro=diro;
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

		private void filealarmCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			this.dirThresholdFiles.Enabled=this.filealarmCheck.Checked;
		}

		private void sizealarmCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			this.dirThresholdSize.Enabled=this.sizealarmCheck.Checked;		
		}

		private void ChangeDirForm_Load(object sender, System.EventArgs e)
		{
			this.dirName.Text=diro.DirName;
			this.dirPath.Text=diro.DirPath;
			this.dirThresholdFiles.Value=diro.DirThresholdFiles;
			this.sizealarmCheck.Checked=diro.AlarmOnSize;
			this.filealarmCheck.Checked=diro.AlarmOnFiles;
			this.dirSearchDepth.Value=diro.DirDepth;
			this.sizeThresFix(diro.DirThresholdSize);
		}


		/// <summary>
		/// Divides by 1024 while the value is above 1024. For example, 5242880 gives 5 at index 2,
		/// 1024 stays 1024 at index 0, and 1536 shows as 1 at index 1, dropping the remainder.
		/// </summary>
		private void sizeThresFix(long l)
		{
			int exp=0;
			while(l>1024)
			{
				l/=1024;
				exp++;
			}
			this.dirThresholdSize.Value=l;
			this.byteCombo.SelectedIndex=exp;
		}

		private void browse_Click(object sender, System.EventArgs e)
		{
			FindDirForm fdf;
			if(Directory.Exists(this.dirPath.Text))
				fdf=new FindDirForm(this.dirPath.Text);
			else
				fdf=new FindDirForm("c:\\");
			if(fdf.ShowDialog(this)==DialogResult.OK)
				this.dirPath.Text=fdf.dir;
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			if(Directory.Exists(this.dirPath.Text)&validateDirName(this.dirName.Text))
			{
				// Stored paths always end with a path separator.
				if(!this.dirPath.Text.EndsWith(Path.DirectorySeparatorChar.ToString()))
					this.dirPath.Text+=Path.DirectorySeparatorChar;
				this.newDirName=this.dirName.Text;
				this.newDirPath=this.dirPath.Text;
				this.newDirThresholdFiles=(int)this.dirThresholdFiles.Value;
				// Converts back to bytes as value times 1024 to the power of the unit index, so 5
				// at index 2 gives 5242880.
				this.newDirThresholdSize=(long)(((decimal)this.dirThresholdSize.Value)*((decimal)(long)Math.Pow(1024, this.byteCombo.SelectedIndex)));
				this.newAlarmFiles=this.filealarmCheck.Checked;
				this.newAlarmSize=this.sizealarmCheck.Checked;
				this.newSearchDepth=(int)this.dirSearchDepth.Value;
				this.DialogResult=DialogResult.OK;
			}
			else
				MessageBox.Show(this, "You must enter a unique directory name and a valid path.", "Giraffe Error Message");
		}


		/// <summary>
		/// Rejects an empty name, or one equal (case-sensitive) to another entry's name. The entry
		/// at index is skipped, so keeping the current name passes.
		/// </summary>
		private bool validateDirName(string s)
		{
			if(s=="")
				return false;
			for(int i=0; i<this.localarr.Length; i++)
				if(s==localarr[i].DirName & i!=index)
					return false;
			return true;
		}
	}
}
