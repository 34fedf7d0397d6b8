/*
 * Handles the process commands: adding, cloning and removing processes, the process manager
 * dialog, refreshing one process or all of them, exporting, and clearing the log. procArrayList,
 * the rows of processTree and procNumberOfProcs change together, so row i shows procArrayList[i]
 * and handlers reach the selected process through SelectedNode.Index. Adding and cloning go
 * through procLimitReached first. Full checks run ProcChecker on pcThread via startCheck, and a
 * removal aborts a running check before it shrinks the list.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public partial class Giraffe : System.Windows.Forms.Form
	{
		private void mnuProcessesAdd_Click(object sender, System.EventArgs e)
		{
			// When procLimitReached returns true, it has already shown the message.
			if (procLimitReached())
			{
				return;
			}
			AddProcForm form = new AddProcForm();
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				// The process goes into the list, then the count, then the row, which keeps row
				// indexes aligned with procArrayList.
				procArrayList.Add(form.newProcObj);
				procNumberOfProcs++;
				addProcRow(form.newProcObj);
			}
		}

		private void mnuProcessesClone_Click(object sender, System.EventArgs e)
		{
			if (procLimitReached())
			{
				return;
			}
			try
			{
				// With nothing selected SelectedNode is null, and the catch gives the selection
				// message. The clone keeps the name, since the name is what is looked for.
				ProcObj p = (ProcObj)procArrayList[processTree.SelectedNode.Index];
				ProcObj newProc = new ProcObj(p.processName, p.host, p.alarmOn);
				procArrayList.Add(newProc);
				procNumberOfProcs++;
				addProcRow(newProc);
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a process.", "Giraffe Error Message");
			}
		}

		/// <summary>
		/// Shows the edition limit message and returns true when no more processes may be added.
		/// </summary>
		private bool procLimitReached()
		{
			// With "smallbusiness", a count of 10 or more returns true, so at most 10 processes
			// get added; "mediumbusiness" stops at 25, and any other version never blocks.
			if ((Version.version() == "smallbusiness") && (procNumberOfProcs >= 10))
			{
				MessageBox.Show(this, "This version can only monitor 10 processes", "Giraffe Error Message");
				return true;
			}
			if ((Version.version() == "mediumbusiness") && (procNumberOfProcs >= 25))
			{
				MessageBox.Show(this, "This version can only monitor 25 processes", "Giraffe Error Message");
				return true;
			}
			return false;
		}

		private void mnuProcessesRemove_Click(object sender, System.EventArgs e)
		{
			RemoveProcForm form = new RemoveProcForm();
			form.addProcsToList(procArrayList, procNumberOfProcs);
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				// Removing from the last entry of removeIndex down means that, when removeIndex is
				// ascending, the indexes not yet removed still point at the right rows.
				for (int i = form.removeIndex.Length - 1; i >= 0; i--)
				{
					reallyRemoveProc(form.removeIndex[i]);
				}
			}
		}

		private void procContextRemove_Click(object sender, System.EventArgs e)
		{
			try
			{
				int selIndex = processTree.SelectedNode.Index;
				// A null SelectedNode throws before the prompt appears, and the catch shows the
				// selection message.
				if (DialogResult.OK == MessageBox.Show(this, "Really remove '" + ((ProcObj)procArrayList[selIndex]).ToString() + "'?", "Confirm process removal", MessageBoxButtons.OKCancel))
				{
					reallyRemoveProc(selIndex);
				}
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a process.", "Giraffe Error Message");
			}
		}

		/// <summary>
		/// Stops a running check first, since it walks procArrayList and the tree by index.
		/// </summary>
		private void reallyRemoveProc(int index)
		{
			try
			{
				// pcThread is null until the first full check, so IsAlive throws; the empty catch
				// lets the removal go ahead anyway.
				if (pcThread.IsAlive)
				{
					pcThread.Abort();
				}
			}
			catch (Exception) { }
			// The list, the row and the count shrink together so that the indexes stay aligned.
			procArrayList.RemoveAt(index);
			processTree.Nodes.RemoveAt(index);
			procNumberOfProcs--;
		}

		private void mnuProcessesManager_Click(object sender, System.EventArgs e)
		{
			// timer3 counts milliseconds and the manager seconds.
			ProcManager form = new ProcManager(timer3.Interval / 1000, timer3.Enabled, procArrayList, procNumberOfProcs, processTree, processAlertTextBox);
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				// The seconds from the dialog are turned back into the milliseconds the timer
				// uses.
				timer3.Enabled = form.autoUpdateEnabled;
				timer3.Interval = form.updateInterval * 1000;
			}
		}

		private void procContextRefresh_Click(object sender, System.EventArgs e)
		{
			try
			{
				// ProcChecker walks a list and a tree by index, so the selected process is checked
				// with a one-row tree whose icon is then copied to the real row.
				TreeNode node = processTree.SelectedNode;
				ArrayList one = new ArrayList();
				one.Add(procArrayList[node.Index]);
				TreeView oneTree = new TreeView();
				oneTree.Nodes.Add(node.Text);
				// refreshProcs runs here on the window's thread. The one-row list shares its
				// ProcObj reference with procArrayList, and only the icon is copied back, not the
				// row text.
				new ProcChecker(processAlertTextBox, one, statusBarPanel4, oneTree, 1, primAlarmPath).refreshProcs();
				node.ImageIndex = oneTree.Nodes[0].ImageIndex;
				node.SelectedImageIndex = oneTree.Nodes[0].SelectedImageIndex;
			}
			catch (Exception)
			{
				MessageBox.Show(this, "You must select a process.", "Giraffe Error Message");
			}
		}

		private void mnuViewRefreshProcs_Click(object sender, System.EventArgs e)
		{
			// Every call, including each timer3 tick, starts a new thread whether or not the
			// previous check has ended. pcThread keeps only the latest one, and that is the thread
			// reallyRemoveProc aborts.
			ProcChecker pc = new ProcChecker(processAlertTextBox, procArrayList, statusBarPanel4, processTree, procNumberOfProcs, primAlarmPath);
			pcThread = startCheck(new System.Threading.ThreadStart(pc.refreshProcs));
		}

		private void timer3_Tick(object sender, System.EventArgs e)
		{
			mnuViewRefreshProcs_Click(sender, e);
		}

		private void procContextExport_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.FileName = "processStatus";
			if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				// The format is chosen as in the node export: .skv and .csv both write CSV, and
				// any other ending writes nothing.
				if (saveFileDialog1.FileName.EndsWith(".html"))
				{
					HtmlGenerator.generateProcHtml(saveFileDialog1.FileName, procArrayList, procNumberOfProcs);
				}
				else if (saveFileDialog1.FileName.EndsWith(".skv"))
				{
					CsvGenerator.generateProcCsv(saveFileDialog1.FileName, procArrayList, procNumberOfProcs);
				}
				else if (saveFileDialog1.FileName.EndsWith(".xml"))
				{
					XmlGenerator.generateProcXml(saveFileDialog1.FileName, procArrayList, procNumberOfProcs);
				}
				else if (saveFileDialog1.FileName.EndsWith(".csv"))
				{
					CsvGenerator.generateProcCsv(saveFileDialog1.FileName, procArrayList, procNumberOfProcs);
				}
			}
		}

		private void mnuContextProcessLogClear_Click(object sender, System.EventArgs e)
		{
			processAlertTextBox.Clear();
		}

		private void processAlertTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Scrolls to the bottom so that the newest log line stays in view.
			SendMessage(processAlertTextBox.Handle, WM_VSCROLL, SB_BOTTOM, 0);
		}

		private void mnuToolsRemTaskView_Click(object sender, System.EventArgs e)
		{
			RemoteProcessViewer form = new RemoteProcessViewer();
			form.ShowDialog(this);
		}

		/// <summary>Adds the tree row of a process that is already in procArrayList.</summary>
		private void addProcRow(ProcObj proc)
		{
			// The row is added without setting ImageIndex, so it shows the tree's default image
			// until a check sets one.
			processTree.Nodes.Add(proc.ToString());
		}
	}
}
