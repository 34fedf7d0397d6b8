/*
 * Holds one monitored node and checks it. update() first re-resolves the name for a dynamic-IP
 * node, keeping the old address when the lookup returns "error", then pings the address and stores
 * the result in IsUpAndRunning.
 */
using System;

namespace Giraffe
{
	[Serializable]
	public class NodeObj
	{
		public static bool ShowIP = true;
		
		public string IpAddress = "";
		public string NodeName = "";
		public bool dynamicIp = false;
		/// <summary>
		/// Starts true, so a node whose first check fails is treated as having just gone down.
		/// </summary>
		public bool   IsUpAndRunning = true;
		public bool   AlarmOn = false;
		public static string nodeDownSeverity = "medium";
		
		public NodeObj()
		{
		}
		
		public NodeObj(string ipAddress, string nodeName, bool alarmOn, bool dynamicIp)
		{
			this.IpAddress = ipAddress;
			this.NodeName = nodeName;
			this.AlarmOn = alarmOn;
			this.dynamicIp = dynamicIp;
		}
		
		public bool ping(string ip)
		{
			Ping myPing = new Ping();
			string isPinging1 = myPing.PingHost(ip);
			string isPinging2 = myPing.PingHost(ip);
			// The node counts as up only when both of the two pings reply; a single lost reply
			// marks it down.
			if(isPinging1.StartsWith("Reply from") & isPinging2.StartsWith("Reply from"))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		public bool update()
		{
			
			if(dynamicIp == true)
			{
				NSLookup nsl = new NSLookup();
				string newIp = nsl.lookupBeforeNodeAdd(NodeName);
				if(!newIp.Equals("error"))
				{
					this.IpAddress = newIp;
				}				
			}
			this.IsUpAndRunning = ping(this.IpAddress);
			return this.IsUpAndRunning;
		}
		
		public override string ToString()
		{
			if(ShowIP)
			{
				return NodeName + " - " + IpAddress;
			}
			else
			{
				return NodeName;
			}
		}
	}
}
