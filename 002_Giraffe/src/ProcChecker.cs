using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;


namespace Giraffe
{
	/// <summary>
	/// The class responsible of metod and functionality of remotely checking and displaying processes
	/// </summary>
	public class ProcChecker
	{
		RichTextBox rtb;
		ArrayList al;
		StatusBarPanel sbp;
		TreeView pt;
		int procCount;
		string primAlarmPath;
		/// <summary>
		/// One pair of fonts for every logged line, so no fonts pile up over the passes.
		/// </summary>
		static readonly Font boldFont = new Font("Tahoma",8,FontStyle.Bold);
		static readonly Font regularFont = new Font("Tahoma",8,FontStyle.Regular);
		/// <summary>
		/// Main constructor 
		/// </summary>
		/// <param name="rtb">textbox to handle updates</param>
		/// <param name="al">list of updates</param>
		/// <param name="sbp">status bar to handle updates</param>
		/// <param name="pt">Process tree to handle updates</param>
		/// <param name="procCount">number of processes in system</param>
		public ProcChecker(RichTextBox rtb, ArrayList al, StatusBarPanel sbp, TreeView pt, int procCount,string primAlarmPath)
		{
			// Just initializing Variables
			this.rtb = rtb;
			this.al = al;
			this.sbp = sbp;
			this.pt = pt;
			this.procCount = procCount;
			this.primAlarmPath = primAlarmPath;
		}
		/// <summary>
		/// al[i] and pt.Nodes[i] must describe the same process in the same order, and both must
		/// hold at least procCount entries.
		/// </summary>
		public void refreshProcs(){
			setStatus("ProcChecker running...");
			for (int i=0 ; i<this.procCount; i++){
				// Store previous value for responding and compare it with the new value from update. If it is the same we do not have to add 
				// text to textbox
				bool lastUpdate = ((ProcObj)al[i]).responding;
				bool up = ((ProcObj)al[i]).update();
				// The process list is read on this thread; the window's thread shows the result.
				Giraffe.onWindowThread(rtb, delegate {
				if(up){
					
					// We have a positive response and change the icon the the GREEN dot
					pt.Nodes[i].ImageIndex = 10;
					pt.Nodes[i].SelectedImageIndex = 10;
					// If the lastUpdate variable is false then we need to make an update of the update textbox
					if(!lastUpdate){
					addProcText("'"+((ProcObj)al[i]).ToString()+"' responding");
					}
				}else{
					// We have a negative response and change the icon the the RED dot
					pt.Nodes[i].ImageIndex = 11;
					pt.Nodes[i].SelectedImageIndex = 11;
					// If the lastUpdate variable is true then we need to make an update of the update textbox 
					// We check if this service should be monitord by the alarm system
					// If it should we create a alarm
					if(lastUpdate){
					addProcText("'"+((ProcObj)al[i]).ToString()+"' not responding");
					if(((ProcObj)al[i]).alarmOn){
						AlarmWriter autoAlarm = new AlarmWriter(primAlarmPath);
						autoAlarm.writeAlarm("ProcChecker",ProcObj.procDownSeverity,((ProcObj)al[i]).ToString()+" : Process not responding");
					}
					}else{
					// While a process stays down, nothing is logged, but an alarm is written again
					// on every pass as long as alarmOn is set.
					if(((ProcObj)al[i]).alarmOn){
						AlarmWriter autoAlarm = new AlarmWriter(primAlarmPath);
						autoAlarm.writeAlarm("ProcChecker",ProcObj.procDownSeverity,((ProcObj)al[i]).ToString()+" : Process not responding");
					}
				}
				}
				// force the TreeView to take its update
				pt.Update();
				});
			}
			setStatus("ProcChecker done");
		}
		/// <summary>
		/// Method to add text to our textbox
		/// </summary>
		/// <param name="s">string to add to textbox. In the case of process this can be "Process x ON" or "Process Y down"</param>
		private void addProcText(string s){
			rtb.SelectionColor = Color.Black;
			// "not responding" also ends with "responding", so the red test must come after the
			// green one to override it.
			if(s.EndsWith("responding")){
				rtb.SelectionColor = Color.Green;
			}
			if(s.EndsWith("not responding")){
				rtb.SelectionColor = Color.Red;
			}
			// Font and colour apply only to text appended after they are set: a bold timestamp,
			// then the message in regular.
			rtb.SelectionFont = boldFont;
			rtb.AppendText(DateTime.Now.ToLongTimeString()+"  ");
			rtb.SelectionFont = regularFont;
			rtb.AppendText(s+'\n');
		}
		/// <summary>
		/// Method to set the status bar.
		/// </summary>
		/// <param name="s">string to put in status bar. Here its "ProcChecker running..." or "ProcChecker done"</param>
		private void setStatus(string s){
			// The two leading spaces pad the text away from the panel edge.
			Giraffe.onWindowThread(rtb, delegate { sbp.Text = "  " + s; });
		}
	}
}
