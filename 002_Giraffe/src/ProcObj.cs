using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Giraffe 
{
	/// <summary>
	/// Class for containing information about a Process. 
	/// </summary>
	public class ProcObj
	{
		public string processName = "";
		public string host = "";
		public bool alarmOn = true;
		public bool responding = true;
		/// <summary>
		/// This is static, so one severity is shared by every process. ProcChecker uses it for its
		/// down alarms.
		/// </summary>
		public static string procDownSeverity = "MEDIUM";

		public ProcObj() {}
		public ProcObj(string processName, string host, bool alarmOn){
				this.processName = processName;
				this.host = host;
				this.alarmOn = alarmOn;
		}
		/// <summary>
		/// Returns true when a process named processName (case-insensitive) runs on host, and
		/// records the result in responding.
		/// </summary>
		public bool update(){
			// Create an array of processes that are currently running on certain host.
			// If the host is localhost we can use te Process.GetProcess() method inctead,
			// because it is faster
			Process[] temp;
			try{
			//localhost cannot be used as a hostit has to be the actual machine name.
			if(host.ToLower().StartsWith("localhost")|host.ToLower().Equals("127.0.0.1")){
				
				temp = Process.GetProcesses();
			}else{
				temp = Process.GetProcesses(host);
			}

			// Check all the processes in the temp list and compare value with the process object. If a existing process
			// equals the one in the object return TRUE meaning that the Process is currently running
			
				for (int i = 0 ; i < temp.Length ; i++){
					// A process that ended after the list was taken cannot be read: skip it.
					try{
					if ((temp[i].ProcessName.ToLower() == this.processName.ToLower())){
					 responding = true;
						return true; // Return true if process is running
					}
					}catch (InvalidOperationException){}
				}

				// Return false if the proocess is not running
				responding = false;
			return false;
				
				}catch (Exception){
					
					
					// On failure the result is false, but responding keeps its previous value.
					return false;
				}
		}
		public override string ToString(){
			// The "name@host" form is the text shown in lists and the tree and used in alarm
			// messages.
			return this.processName+"@"+this.host;
		}
	}
}
