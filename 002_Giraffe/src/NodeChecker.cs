/*
 * Runs one check pass over the monitored nodes. Each node is pinged on the calling thread, and
 * then the tree icon, the log box and the status bar are updated through Giraffe.onWindowThread.
 * The list entry al[i] and the tree node nt.Nodes[i] must stay in the same order, and nodeCount
 * must not exceed either count. A node that stops answering is logged in red and, when its AlarmOn
 * is set, an alarm file is written to primAlarmPath.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace Giraffe
{
	public class NodeChecker
	{		
		RichTextBox rtb;
		ArrayList al;
		StatusBarPanel sbp;
		TreeView nt;
		int nodeCount;
		string primAlarmPath;
		/// <summary>
		/// One pair of fonts for every logged line, so no fonts pile up over the passes.
		/// </summary>
		static readonly Font boldFont = new Font("Tahoma", 8, FontStyle.Bold);
		static readonly Font regularFont = new Font("Tahoma", 8, FontStyle.Regular);
		
		/// <summary>
		/// Image indices for up and down nodes; these defaults are replaced by the constructor's
		/// arguments.
		/// </summary>
		int NODE_OK = 8;
		int NODE_NOK = 9;
		
		public NodeChecker(RichTextBox rtb, ArrayList al,
		                   StatusBarPanel sbp, TreeView nt,
		                   int nodeCount, int NODE_OK, int NODE_NOK,
		                   string primAlarmPath)
		{
			this.rtb = rtb;
			this.al = al;
			this.sbp = sbp;
			this.nt = nt;
			this.nodeCount = nodeCount;
			this.NODE_OK = NODE_OK;
			this.NODE_NOK = NODE_NOK;
			this.primAlarmPath = primAlarmPath;
		}
		
		public void refreshNodes()
		{
			setStatus("NodeChecker running...");
			
			for(int i=0; i<nodeCount; i++)
			{
				// The old IP and state are read before update(), which may change both, so the
				// handler can spot a change of state and a new address.
				string oldIp = ((NodeObj)al[i]).IpAddress;
				bool wasUp = ((NodeObj)al[i]).IsUpAndRunning;
				
				bool up = ((NodeObj)al[i]).update();
				// The ping runs on this thread; the window's thread shows what came of it.
				Giraffe.onWindowThread(rtb, delegate
				{
				if(up)
				{
					nt.Nodes[i].ImageIndex = NODE_OK;
					nt.Nodes[i].SelectedImageIndex = NODE_OK;
					if(!wasUp)
					{
						// Only a change from down to up is logged, so a node that stays up adds no
						// lines.
						addNodeText("'" + ((NodeObj)al[i]).NodeName + "' responding");
					}
				}
				else
				{
					nt.Nodes[i].ImageIndex = NODE_NOK;
					nt.Nodes[i].SelectedImageIndex = NODE_NOK;					
					if(wasUp)
					{
                        addNodeText("'" + ((NodeObj)al[i]).NodeName + "' not responding");
						if(((NodeObj)al[i]).AlarmOn)
						{
							AlarmWriter aw = new AlarmWriter(primAlarmPath);
							aw.writeAlarm("NodeChecker", NodeObj.nodeDownSeverity, ((NodeObj)al[i]).NodeName + " : Node not responding");
						}
					}
					else
					{
						// A node that was already down gets another alarm on every pass, as long
						// as AlarmOn is set.
						if(((NodeObj)al[i]).AlarmOn)
						{
							AlarmWriter aw = new AlarmWriter(primAlarmPath);
							aw.writeAlarm("NodeChecker", NodeObj.nodeDownSeverity, ((NodeObj)al[i]).NodeName + " : Node not responding");
						}
					}
					
				}
				
				string newIp = ((NodeObj)al[i]).IpAddress;
				if(!oldIp.Equals(newIp))
				{
					nt.Nodes[i].Text = ((NodeObj)al[i]).ToString();
					addNodeText("New IP address detected for " + ((NodeObj)al[i]).NodeName + " [" + oldIp + " --> " + newIp + "]");						
				}
				
				nt.Update();
				});
			}
			setStatus("NodeChecker done");
		}
		
		void addNodeText(string s)
		{
			rtb.SelectionColor = Color.Black;
			// Both checks run in order, so a line ending in "not responding" ends up red, while
			// one ending only in "responding" stays green; anything else is black.
			if(s.EndsWith("responding"))
			{
				rtb.SelectionColor = Color.Green;
			}
			
			if(s.EndsWith("not responding"))
			{
				rtb.SelectionColor = Color.Red;
			}
            
			rtb.SelectionFont = boldFont;
			rtb.AppendText(DateTime.Now.ToLongTimeString() + "  ");
			rtb.SelectionFont = regularFont;
			rtb.AppendText(s+'\n');
		}
		
		void setStatus(string s)
		{
			Giraffe.onWindowThread(rtb, delegate { sbp.Text = "  " + s; });
		}


	}
}
