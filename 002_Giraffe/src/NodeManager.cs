/*
 * A settings dialog for node monitoring: the update interval and its on/off switch, the image pair
 * for up and down nodes, IP display, and per-node details. The constructor makes fresh NodeObj
 * copies of the caller's list so that edits stay local, and Load moves the current settings into
 * the controls. nodeChange_Click edits a copy through ChangeNodeForm, and OK_Click writes the
 * copies back into arrList and the tree and stores the chosen settings in public fields.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Giraffe
{
	public partial class NodeManager : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox autoUpdatesEnabled;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown intervalValue;
		private Crownwood.Magic.Menus.MenuCommand menuCommand1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton nrespTri;
		private System.Windows.Forms.RadioButton nrespSqr;
		private System.Windows.Forms.RadioButton nrespCirc;
		private System.Windows.Forms.RadioButton nrespComp;
		private System.Windows.Forms.RadioButton respTri;
		private System.Windows.Forms.RadioButton respSqr;
		private System.Windows.Forms.RadioButton respCirc;
		private System.Windows.Forms.RadioButton respComp;
		/// <summary>
		/// Public fields carry settings in and results out; NODE_OK is an even image index from 8
		/// to 14, and NODE_NOK is the odd value just above it.
		/// </summary>
		public int updateInterval;
		public int NODE_OK;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ListBox nodeListBox;
		private System.Windows.Forms.Button nodeChange;
		public int NODE_NOK;
		public int nodeCount;
		public TreeView tree;
		public ArrayList arrList;
		public NodeObj[] arr;
		public NodeObj[] localArr;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox ipAddressCheckBox;
		public RichTextBox rtb;
		private System.ComponentModel.Container components = null;
		public bool autoUpdateEnabled = true;

		public NodeManager(int updateInterval,
		                   bool autoUpdateEnabled, 
		                   int NODE_OK, int NODE_NOK,
		                   ArrayList arrList, int nodeCount,
		                   TreeView tree, RichTextBox textbox)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.autoUpdateEnabled = autoUpdateEnabled;
			this.updateInterval = updateInterval;
			
			this.NODE_NOK = NODE_NOK;
			this.NODE_OK = NODE_OK;
			this.nodeCount = nodeCount;
			
			this.tree = tree;
			this.rtb = textbox;
			
			this.arrList = arrList;
			// arr holds new NodeObj objects built from the caller's values, so editing them does
			// not touch arrList's objects until OK is pressed.
			this.arr = new NodeObj[nodeCount];
			this.localArr = new NodeObj[nodeCount];
			
			NodeObj o;
			for(int i=0; i<nodeCount; i++)
			{
				o = new NodeObj(((NodeObj)arrList[i]).IpAddress, ((NodeObj)arrList[i]).NodeName,
				                            ((NodeObj)arrList[i]).AlarmOn, ((NodeObj)arrList[i]).dynamicIp);
				o.IsUpAndRunning = ((NodeObj)arrList[i]).IsUpAndRunning;
				this.arr[i] = o;
				nodeListBox.Items.Add(o);			
			}
			// Array.Copy of reference types copies references, so localArr and arr point at the
			// same NodeObj objects.
			Array.Copy(this.arr, 0, this.localArr, 0, nodeCount);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void autoUpdatesEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			label1.Enabled = autoUpdatesEnabled.Checked;
			intervalValue.Enabled = autoUpdatesEnabled.Checked;
			label2.Enabled = autoUpdatesEnabled.Checked;
		}
		
		private void NodeManager_Load(object sender, System.EventArgs e)
		{
			ipAddressCheckBox.Checked = NodeObj.ShowIP;
			intervalValue.Value = (decimal)updateInterval;
			autoUpdatesEnabled.Checked = autoUpdateEnabled;
			
			// Maps the stored image index to its radio button: 8, 10, 12 and 14 select respComp,
			// respCirc, respSqr and respTri. Any other value leaves none of them checked.
			if(NODE_OK == 8)
			{
				respComp.Checked = true;
			}
			else if(NODE_OK == 10)
			{
				respCirc.Checked = true;
			}
			else if(NODE_OK == 12)
			{
				respSqr.Checked = true;
			}
			else if(NODE_OK == 14)
			{
				respTri.Checked = true;
			}
			
			if(NODE_NOK == 9)
			{
				nrespComp.Checked = true;
			}
			else if(NODE_NOK == 11)
			{
				nrespCirc.Checked = true;
			}
			else if(NODE_NOK == 13)
			{
				nrespSqr.Checked = true;
			}
			else if(NODE_NOK == 15)
			{
				nrespTri.Checked = true;
			}
		}
		
		private void OK_Click(object sender, System.EventArgs e)
		{
			// ShowIP is set before the loop because ToString reads it when the tree text is
			// rebuilt below.
			NodeObj.ShowIP = ipAddressCheckBox.Checked;
			for(int i=0; i<nodeCount; i++)
			{
				// NodeObj does not override Equals, so this compares references. localArr holds
				// the copies made in the constructor, never arrList's own objects, so every entry
				// is replaced and its tree text refreshed.
				if(!((NodeObj)arrList[i]).Equals(localArr[i]))
				{
					arrList[i] = localArr[i];
					tree.Nodes[i].Text = localArr[i].ToString();
				}
			}	
			autoUpdateEnabled = autoUpdatesEnabled.Checked;
			updateInterval = (int)intervalValue.Value;
			NODE_OK = getOKNode(true);
			NODE_NOK = getOKNode(false);
		}
		
		/// <summary>
		/// Turns the checked radio buttons back into an image index: true asks for the up image (8,
		/// 10, 12, else 14), false for the down image (9, 11, 13, else 15). With no button checked,
		/// the last value is returned.
		/// </summary>
		private int getOKNode(bool b)
		{
			if(b)
			{
				if(respComp.Checked)
				{
					return 8;
				}
				else if(respCirc.Checked)
				{
					return 10;
				}
				else if(respSqr.Checked)
				{
					return 12;
				}
				else
				{
					return 14;
				}
			}
			else
			{
				if(nrespComp.Checked)
				{
					return 9;
				}
				else if(nrespCirc.Checked)
				{
					return 11;
				}
				else if(nrespSqr.Checked)
				{
					return 13;
				}
				else
				{
					return 15;
				}
			}
		}
		
		void addNodeText(string s)
		{
			rtb.SelectionColor = Color.Black;
			// A line ending in "not responding" also ends in "responding", so the later test wins
			// and colours it red.
			if(s.EndsWith("responding"))
			{
				rtb.SelectionColor = Color.Green;
			}
			
			if(s.EndsWith("not responding"))
			{
				rtb.SelectionColor = Color.Red;
			}
            
			rtb.SelectionFont = new Font("Tahoma", 8, FontStyle.Bold);
			rtb.AppendText(DateTime.Now.ToLongTimeString() + "  ");
			rtb.SelectionFont = new Font("Tahoma", 8, FontStyle.Regular);
			rtb.AppendText(s+'\n');
		}
		
		private void nodeChange_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With nothing selected, SelectedIndex is -1 and localArr[-1] throws; the catch
				// turns that, or any other failure in the dialog, into the selection message.
				int index = nodeListBox.SelectedIndex;
				NodeObj node = localArr[index];
				ChangeNodeForm cnd = new ChangeNodeForm(node.NodeName, node.IpAddress, node.AlarmOn, node.dynamicIp, 
		                          localArr, index);
				if(cnd.ShowDialog(this) == DialogResult.OK)
				{
					// The chosen node is changed in place; assigning it back to Items makes the
					// list box redraw its text.
					node.NodeName = cnd.glNodeName;
					node.AlarmOn = cnd.alarm;
					node.IpAddress = cnd.nodeIp;
					node.dynamicIp = cnd.dynamic;
					nodeListBox.Items[index] = node;
				}
				cnd.Dispose();
			}
			catch(Exception)
			{
				MessageBox.Show(this, "You must select a node.", "Giraffe Error Message");
			}
		}

		private void ipAddressCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void Cancel_Click(object sender, System.EventArgs e)
		{
		
		}

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{

		}
	}
}
