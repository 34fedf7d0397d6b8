/*
 * Handles the main window's node commands: adding, cloning and removing nodes, the node manager
 * dialog, refreshing one node or all of them, exporting, and the node log. nodeArrayList, the rows
 * of nodeTree and nodeNumberOfNodes change together, so row i of the tree shows nodeArrayList[i]
 * and every handler finds the selected node through SelectedNode.Index. A full check runs
 * NodeChecker on ncThread through startCheck, while a single-node refresh runs it on the window's
 * thread. Removing a node aborts a running full check first, because that check walks the list and
 * the tree by index.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Giraffe
{
	public partial class Giraffe : System.Windows.Forms.Form
	{
		private void mnuNodesAdd_Click(object sender, System.EventArgs e)
		{
			// Edition limits: when Version.version() is "smallbusiness" an eleventh node is
			// refused, and when it is "mediumbusiness" a twenty-sixth is refused; any other value
			// sets no limit here.
			if ((Version.version() == "smallbusiness") && (nodeNumberOfNodes >= 10))
			{
				MessageBox.Show(this, "This version can only monitor 10 nodes", "Giraffe Error Message");
				return;
			}
			if ((Version.version() == "mediumbusiness") && (nodeNumberOfNodes >= 25))
			{
				MessageBox.Show(this, "This version can only monitor 25 nodes", "Giraffe Error Message");
				return;
			}
			// AddNodeForm is given the current list and count; its newNodeObj is added only on OK,
			// and Cancel changes nothing.
			AddNodeForm form = new AddNodeForm(nodeArrayList, nodeNumberOfNodes);
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				addNode(form.newNodeObj);
			}
		}

		/// <summary>
		/// The node goes into the list, then the count, then the tree row, in that order, so the
		/// new row's index matches the node's index in nodeArrayList. It is then logged and the
		/// tree is scrolled.
		/// </summary>
		private void addNode(NodeObj node)
		{
			nodeArrayList.Add(node);
			nodeNumberOfNodes++;
			addNodeRow(node);
			addNodeText("Added '" + node.NodeName + "'");
			SendMessage(nodeTree.Handle, 0x115, 7, 0);
		}

		private void contextmenuCloneNode_Click(object sender, System.EventArgs e)
		{
			if ((Version.version() == "smallbusiness") && (nodeNumberOfNodes >= 10))
			{
				MessageBox.Show(this, "This version can only monitor 10 nodes", "Giraffe Error Message");
				return;
			}
			if ((Version.version() == "mediumbusiness") && (nodeNumberOfNodes >= 25))
			{
				MessageBox.Show(this, "This version can only monitor 25 nodes", "Giraffe Error Message");
				return;
			}
			try
			{
				// With nothing selected, SelectedNode is null and the exception lands in the catch
				// below.
				NodeObj node = (NodeObj)nodeArrayList[nodeTree.SelectedNode.Index];
				// The clone gets the first free name "<name>_clone_N".
				int n = 0;
				// The loop tries n = 0, 1, 2 and so on. For a node "srv" where "srv_clone_0" is
				// taken and "srv_clone_1" is free, n stops at 1.
				while (!ChangeNodeForm.validateNodeName(nodeArrayList, nodeNumberOfNodes, node.NodeName + "_clone_" + n, -1))
				{
					n++;
				}
				addNode(new NodeObj(node.IpAddress, node.NodeName + "_clone_" + n, node.AlarmOn, node.dynamicIp));
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a node.", "Giraffe Error Message");
			}
		}

		/// <summary>
		/// The checker thread is stopped first, since it walks the list by index.
		/// </summary>
		private void reallyRemoveNode(int index)
		{
			if (ncThread != null && ncThread.IsAlive)
			{
				ncThread.Abort();
			}
			nodeArrayList.RemoveAt(index);
			nodeTree.Nodes.RemoveAt(index);
			nodeNumberOfNodes--;
		}

		private void mnuNodesRemove_Click(object sender, System.EventArgs e)
		{
			RemoveNodeForm form = new RemoveNodeForm();
			form.addNodesToList(nodeArrayList, nodeNumberOfNodes);
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				// Removing from the end of removeIndex down means that, when removeIndex is
				// ascending, each removal leaves the indexes still to be removed unchanged.
				for (int i = form.removeIndex.Length - 1; i >= 0; i--)
				{
					reallyRemoveNode(form.removeIndex[i]);
				}
			}
		}

		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			try
			{
				int selIndex = nodeTree.SelectedNode.Index;
				// A null SelectedNode throws before the prompt and ends in the selection message.
				if (DialogResult.OK == MessageBox.Show(this, "Really remove '" + ((NodeObj)nodeArrayList[selIndex]).NodeName + "'?", "Confirm node removal", MessageBoxButtons.OKCancel))
				{
					reallyRemoveNode(selIndex);
				}
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a node.", "Giraffe Error Message");
			}
		}

		private void mnuNodeManager_Click(object sender, System.EventArgs e)
		{
			// timer1 counts milliseconds and NodeManager seconds.
			NodeManager form = new NodeManager(timer1.Interval / 1000, timer1.Enabled, NODE_OK, NODE_NOK, nodeArrayList, nodeNumberOfNodes, nodeTree, nodeAlertTextBox);
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				timer1.Enabled = form.autoUpdateEnabled;
				// Opening the dialog uses integer division, which drops part seconds: 1500 ms
				// shows as 1 and comes back as 1000 ms once OK is pressed.
				timer1.Interval = form.updateInterval * 1000;
				NODE_OK = form.NODE_OK;
				NODE_NOK = form.NODE_NOK;
				// NODE_OK or NODE_NOK may have changed, so the icon of every row is redrawn from
				// its node's IsUpAndRunning.
				for (int i = 0; i < nodeNumberOfNodes; i++)
				{
					setNodeIcon(nodeTree.Nodes[i], (NodeObj)nodeArrayList[i]);
				}
			}
		}

		private void setNodeIcon(TreeNode tn, NodeObj node)
		{
			tn.ImageIndex = node.IsUpAndRunning ? NODE_OK : NODE_NOK;
			// The row shows the same icon whether or not it is selected.
			tn.SelectedImageIndex = tn.ImageIndex;
		}

		/// <summary>
		/// Runs NodeChecker on the selected node alone, through a one-row tree of its own.
		/// </summary>
		private void contextmenuRefreshNode_Click(object sender, System.EventArgs e)
		{
			try
			{
				TreeNode tn = nodeTree.SelectedNode;
				TreeView one = new TreeView();
				one.Nodes.Add(tn.Text);
				// The new ArrayList holds the same NodeObj reference, so whatever the checker
				// updates on the node is seen through nodeArrayList. refreshNodes runs here on the
				// window's thread, not on ncThread.
				new NodeChecker(nodeAlertTextBox, new ArrayList(new object[] { nodeArrayList[tn.Index] }), statusBarPanel1, one, 1, NODE_OK, NODE_NOK, primAlarmPath).refreshNodes();
				// The text the checker left in the one-row tree is copied back to the real row.
				tn.Text = one.Nodes[0].Text;
				setNodeIcon(tn, (NodeObj)nodeArrayList[tn.Index]);
				one.Dispose();
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a node.", "Giraffe Error Message");
			}
		}

		/// <summary>
		/// Checks all nodes on ncThread; a check that is still running is left to finish.
		/// </summary>
		private void mnuViewRefreshNodes_Click(object sender, System.EventArgs e)
		{
			// Returning here stops a timer tick from starting a second check over the same list
			// and tree.
			if (ncThread != null && ncThread.IsAlive)
			{
				return;
			}
			NodeChecker nc = new NodeChecker(nodeAlertTextBox, nodeArrayList, statusBarPanel1, nodeTree, nodeNumberOfNodes, NODE_OK, NODE_NOK, primAlarmPath);
			ncThread = startCheck(new ThreadStart(nc.refreshNodes));
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// A thread can be started only once: once arThread has run and ended, Start
				// throws, as it also does when arThread is null, and the empty catch ignores both
				// so that the tick still goes on.
				if (arThread.IsAlive == false)
				{
					arThread.Start();
				}
			}
			catch (Exception) { }

			mnuViewRefreshNodes_Click(sender, e);
		}

		private void contextmenuPing_Click(object sender, System.EventArgs e)
		{
			try
			{
				PingForm form = new PingForm();
				form.setIp(((NodeObj)nodeArrayList[nodeTree.SelectedNode.Index]).IpAddress);
				form.ShowDialog(this);
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a node.", "Giraffe Error Message");
			}
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			new PingForm().ShowDialog(this);
		}

		private void mnuToolsNSLookup_Click(object sender, System.EventArgs e)
		{
			new NSLookupForm().ShowDialog(this);
		}

		private void nodeContextExport_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.FileName = "nodeStatus";
			if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				// The ending of the chosen file name picks the format. Both .skv and .csv go
				// through generateNodeCsv, and any other ending writes no file.
				if (saveFileDialog1.FileName.EndsWith(".html"))
				{
					HtmlGenerator.generateNodeHtml(saveFileDialog1.FileName, nodeArrayList, nodeNumberOfNodes);
				}
				else if (saveFileDialog1.FileName.EndsWith(".skv"))
				{
					CsvGenerator.generateNodeCsv(saveFileDialog1.FileName, nodeArrayList, nodeNumberOfNodes);
				}
				else if (saveFileDialog1.FileName.EndsWith(".xml"))
				{
					XmlGenerator.generateNodeXml(saveFileDialog1.FileName, nodeArrayList, nodeNumberOfNodes);
				}
				else if (saveFileDialog1.FileName.EndsWith(".csv"))
				{
					CsvGenerator.generateNodeCsv(saveFileDialog1.FileName, nodeArrayList, nodeNumberOfNodes);
				}
			}
		}

		private void contextClearLog_Click(object sender, System.EventArgs e)
		{
			nodeAlertTextBox.Clear();
		}

		private void nodeAlertTextBox_TextChanged(object sender, System.EventArgs e)
		{
			SendMessage(nodeAlertTextBox.Handle, WM_VSCROLL, SB_BOTTOM, 0);
		}

		/// <summary>
		/// Writes a log line coloured as NodeChecker does: green for "responding", red for "not
		/// responding", black otherwise.
		/// </summary>
		private void addNodeText(string s)
		{
			nodeAlertTextBox.SelectionColor = Color.Black;
			// A "not responding" line also ends with "responding", so the red check must come
			// after the green one: "host not responding" is first set green, then red.
			if (s.EndsWith("responding"))
			{
				nodeAlertTextBox.SelectionColor = Color.Green;
			}
			if (s.EndsWith("not responding"))
			{
				nodeAlertTextBox.SelectionColor = Color.Red;
			}
			nodeAlertTextBox.SelectionFont = new Font("Tahoma", 8, FontStyle.Bold);
			// The time prefix is bold and the message is regular. Each font is set before its
			// AppendText so that it applies to the text being appended.
			nodeAlertTextBox.AppendText(DateTime.Now.ToLongTimeString() + "  ");
			nodeAlertTextBox.SelectionFont = new Font("Tahoma", 8, FontStyle.Regular);
			nodeAlertTextBox.AppendText(s + '\n');
		}

		/// <summary>Adds the tree row of a node that is already in nodeArrayList.</summary>
		private void addNodeRow(NodeObj node)
		{
			setNodeIcon(nodeTree.Nodes.Add(node.ToString()), node);
		}
	}
}
