/*
 * Pings a host a chosen number of times on the window thread and prints a console-style transcript
 * with totals. The host is either typed in or handed in through setIp. printLeadingText resolves
 * the entry to an address, doPing runs one Ping per attempt and keeps each reply time by attempt
 * index, and printOutingText turns those times into loss, minimum, maximum and average figures.
 * The DoEvents calls between attempts keep Stop clickable, and hiding Stop is what ends the run. A
 * preset host is pinged automatically through a one-shot timer started on load.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

namespace Giraffe
{
	/// <summary>
	/// Summary description for PingForm.
	/// </summary>
	public partial class PingForm : System.Windows.Forms.Form
	{
		private const int WM_VSCROLL = 277; // Vertical scroll
		private const int SB_BOTTOM = 7; // Scroll to bottom

		[DllImport("User32.dll")]
		public static extern Int32 SendMessage(IntPtr hWnd, uint msg, int wparam, int lparam);
		
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox hostBox;
		private System.Windows.Forms.Button ping;
		private System.Windows.Forms.Button close;
		private System.Windows.Forms.RichTextBox pingResultBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown noOfPingsSpinner;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button stop;
		private System.Windows.Forms.Timer timer1;
		private bool stopMe = false;
		public PingForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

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

		private void Ping_Click(object sender, System.EventArgs e)
		{
			doPing();
		}
		private void doPing(){
			int sent = 0;
			int recieved = 0;
			int losts = 0;
			int[] times = new int[20];

			stopMe = false;
			// While pinging, Stop replaces Ping and becomes the Enter-key button; the end of
			// doPing swaps them back.
			stop.Visible = true;
			ping.Visible = false;
			AcceptButton = this.stop;
			pingResultBox.Clear();
			Application.DoEvents();
			
			
			string ip = printLeadingText();
			// Goes ahead only when resolution did not give "error" and the address does not start
			// with "0."; otherwise the box reports no such host.
			if(ip !="error"&!ip.StartsWith("0.")){
				string responceFromHost = "";
				for(int i=0; i<noOfPingsSpinner.Value;i++){
					// stop_Click hides Stop, so the remaining iterations do nothing and the
					// statistics cover only the attempts actually sent.
					if(stop.Visible){
						Ping myPing = new Ping();
						responceFromHost = myPing.PingHost(ip);
						sent++;
						// An attempt counts as received only when the Ping text starts with "Reply
						// from "; any other text counts as a loss.
						if(responceFromHost.StartsWith("Reply from ")){
							recieved++;
							// Times are stored by attempt index; a lost attempt marks its slot -1.
							times[i] = myPing.responceTime; //From Ping Object
						}
						else
						{
							losts++;
							times[i] = -1;
						}
						pingResultBox.Text += responceFromHost + '\n';
						Application.DoEvents();
						//Give the thread a breath
						Thread.Sleep(100);
					}
				}
				printOutingText(ip,sent,recieved,losts,times);
			}else{
				pingResultBox.Text = "No such host '"+hostBox.Text+"'.";
			}
			ping.Visible = true;
			stop.Visible = false;
			AcceptButton = this.ping;

		}
		private void printOutingText(string ip,int sent,int received, int lost, int[] times){
			// Integer percentage rounded down, e.g. 1 lost of 3 sent gives 33; zero attempts gives
			// 0 instead of a division by zero.
			int losspercent = (sent == 0) ? 0 : (lost*100)/sent;
			int max=0;
			int min=1000;
			int avg=0;

			// Min, max and the average are taken over the received slots of the first sent, so
			// times 10, 20 and a lost one give 10, 20 and 15.
			for(int i=0; i<sent;i++){
				if(times[i]<0){
					continue;
				}
				if(times[i]<min){

					min = times[i];
				}
				if(times[i]>max){
					max = times[i];
				}
				avg= avg + times[i];
			}
			// With no replies, min would still hold its starting 1000, so min and the average are
			// reset to 0.
			if(received == 0){
				min=0;
				avg=0;
			}else{
				
				avg = (int)avg/received;
			}
			string step1 = "\nPing statistics for "+ip+":\n    Packets: Sent = "+sent.ToString()+", Received = "+received.ToString()+", Lost = "+lost.ToString()+" ("+losspercent.ToString()+"% loss),";
			string step2 = "\nApproximate round trip time:\n    Minimum = "+min.ToString()+" ms, Maximum = "+max.ToString()+" ms, Average = "+avg.ToString()+" ms\n";
			pingResultBox.AppendText(step1+step2);

		}
		private string printLeadingText(){
			if(IPValidator.validate(hostBox.Text)){
				pingResultBox.Text = "Pinging "+hostBox.Text+" with 60 bytes of data:\n\n";
				return hostBox.Text;
			}
			NSLookup aLookup = new NSLookup();
			string host = aLookup.LookupBeforePing(hostBox.Text);
			if(host=="error"){return "error";}
			char[] delimiterChars = {'[', ']'};
			pingResultBox.Text = "Pinging "+host+" with 60 bytes of data:\n\n";
			// The lookup result carries the address in square brackets: "name [x]" splits into
			// "name ", "x" and "", so element 1 is "x".
			string[] hostAndIp =  host.Split(delimiterChars);
			return hostAndIp[1];
			
		}
		private void close_Click(object sender, System.EventArgs e)
		{
		}

		public void setIp(string ip){
			
			hostBox.Text = ip;

		}

		private void PingForm_Load(object sender, System.EventArgs e)
		{
			if(hostBox.Text==""){
				hostBox.Focus();
				return;
			}
			timer1.Enabled = true;
		}

		private void stop_Click(object sender, System.EventArgs e)
		{
			stopMe = true;
			stop.Visible = false;
			ping.Visible = true;
		}

		private void pingResultBox_TextChanged(object sender, System.EventArgs e)
		{
			SendMessage(pingResultBox.Handle, WM_VSCROLL, SB_BOTTOM, 0);
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Disabled before pinging so that the DoEvents calls inside doPing cannot let a second
			// tick start another run.
			timer1.Enabled = false;
			doPing();
		}
	}
}
