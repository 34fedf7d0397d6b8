using System;
using System.Collections;
using System.Windows.Forms;

namespace Giraffe
{
	public class Ping
	{
		public int responceTime;
		public string PingHost(string ip) { return "Request timed out."; }
	}
}
