using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;




namespace Giraffe
{
	/// <summary>
	/// The class responsible for all actions connected to the process manager. This 
	/// class handles all the information processes connected to the process manager only
	/// as well as functionallity for adding, managing and removing.
	/// 
	/// </summary>
	public partial class ProcManager : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button procChange;
		private System.Windows.Forms.ListBox procListBox;
		
		// Process manager specific information. The process manager only contains information about
		// certain process parameters. As time is of concern the process manager is primary a handler or
		// a tool to handle stored information in the connected treeview.
		// The procManager contains information about update interval, autoUpdates, the total number of
		// process within the. As the process manager edits the Procobjects stored in an arraylist it need to
		// contain access to two sets of Process objects. A array tagged Curent contains the same ProcObjects
		// as stored in an arraylist located in mainform and the other contains ProcObjects to be monitored after
		// process manager has been closed.
		public int updateInterval;
		public bool autoUpdateEnabled;
		public int procCount;
		public TreeView tree;
		public ArrayList arrList;

		public ProcObj[] arr;
		public ProcObj[] localArr;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox autoUpdatesEnabled;
		private System.Windows.Forms.NumericUpDown intervalValue;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button OK;
		public RichTextBox rtb;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// arrList must hold at least procCount ProcObj entries, in the same order as the nodes of
		/// tree.
		/// </summary>
		public ProcManager(int updateInterval,bool autoUpdateEnabled, ArrayList arrList, int procCount, TreeView tree, RichTextBox textbox)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.updateInterval = updateInterval;
			this.autoUpdateEnabled = autoUpdateEnabled;
			this.procCount = procCount;
			this.tree = tree;
			rtb = textbox;
			this.arrList = arrList;
			// Create localArray and current arr and fill current arr with the objects of the same type in arrList.
			// this is done according to the fact that we need to compare the array at a later point to see if ant changes have been made.
			arr = new ProcObj[procCount];
			// Array.Copy copies references, so arr and localArr share the same ProcObj instances,
			// and an edit through one is seen through the other.
			localArr = new ProcObj[procCount];
			for(int i=0;i<procCount;i++){
				// New ProcObj instances are built here, so edits made in this dialog leave the
				// objects in arrList untouched until OK.
				ProcObj p = new ProcObj(((ProcObj)arrList[i]).processName,((ProcObj)arrList[i]).host,((ProcObj)arrList[i]).alarmOn);
				p.responding = ((ProcObj)arrList[i]).responding;
				arr[i] = p;
				// Adding the same objects to listbox
				procListBox.Items.Add(p);
			}
			// Copy current process objects to the local array
			// thus making the array equal in every single way possible to the objects in arr.
			// The localArr is the array that will remain active after process have closed and 
			// also the array that will remain inuse after ok is getting clicked. The arr array
			// will be used to compare ProcObjects after a OK action and thus eventual changes will be registered.
			// If changes is registered the mainform will also get notified to update the objects within the treeview and the arr.
			Array.Copy(arr,0,localArr,0,procCount);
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

		
		private void ProcManager_Load(object sender, System.EventArgs e)
		{
			autoUpdatesEnabled.Checked = autoUpdateEnabled;
			// Assigning a value outside intervalValue's Minimum to Maximum range throws
			// ArgumentOutOfRangeException.
			intervalValue.Value = (decimal)updateInterval;
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			// ProcObj does not override Equals, so this compares references. The copies never
			// equal the main objects, so every entry is replaced and every node's text is
			// rewritten.
			for(int i=0;i<procCount;i++){
				// Comparing mainform process objects with localarray objects
				ProcObj mainObject = (ProcObj)arrList[i];
				ProcObj localObject = (ProcObj)localArr[i];
				if(!mainObject.Equals(localObject)){
					// If a mainobject and local object is not the same insert new values to local and change
					// constantes in tree
					arrList[i]=localObject;
					tree.Nodes[i].Text = localObject.ToString();
				}
			}
			// The settings are copied back into public fields for the caller to read after the
			// dialog closes.
			autoUpdateEnabled = autoUpdatesEnabled.Checked ;
			updateInterval = (int)intervalValue.Value;
		}

		private void autoUpdatesEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			// The interval controls are enabled only while auto updates are checked.
			label1.Enabled = autoUpdatesEnabled.Checked;
			intervalValue.Enabled = autoUpdatesEnabled.Checked;
			label2.Enabled = autoUpdatesEnabled.Checked;
		}

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void procChange_Click(object sender, System.EventArgs e)
		{
			try{
				// SelectedIndex is -1 when nothing is selected. localArr[-1] then throws, and the
				// catch reports it as a missing selection. Any other exception gets the same
				// message.
				int i= procListBox.SelectedIndex;

				ProcObj singelProc = localArr[i];
			// Use changeprocform to handle proces info and feed tyhis object with information from selected object
				ChangeProcForm changeProc = new ChangeProcForm(singelProc.processName,singelProc.host,singelProc.alarmOn,localArr,i);
				// Wait for accept in changeProcForm. If accept is clicked and changeform closed.
				//Update local array for process. This info will then be handled by a later call from okbutton
				if(changeProc.ShowDialog(this)==DialogResult.OK){
					// singelProc is the same instance held in localArr, so these assignments edit
					// localArr directly.
					singelProc.processName = changeProc.newProcessName;
					singelProc.alarmOn = changeProc.newAlarmOn;
					singelProc.host = changeProc.newHost;
					// Reassigning the item makes the list box redraw it with the new ToString
					// text.
					procListBox.Items[i]=singelProc;
				}
				changeProc.Dispose();
			}catch(Exception){
				MessageBox.Show(this,"You must select a node.","Giraffe Error Message");
			}
		}
	}
}
