/*
 * Resolves host names and addresses through System.Net.Dns and turns the result into display text,
 * keeping the latest text in one field that every method overwrites before returning it. Socket
 * and format errors are caught and become a message; the two pre-check methods return the string
 * "error" instead, which NodeObj.update tests for.
 */
using System;
using System.Net;

namespace Giraffe
{
	public class NSLookup
	{
		string returnString = "";
		
		public NSLookup()
		{
		}
		
		public string LookupFromName(string host)
		{
			try
			{
				IPHostEntry he = Dns.GetHostByName(host); 
				IPAddress[] ips = he.AddressList; 
				// The text has one line for the host name, then one line per address: the first is
				// labelled "Address:", later ones are only indented, and each line ends in a
				// newline.
				returnString = "Host name:\t" + he.HostName + '\n';
				for(int i=0; i<ips.Length; i++)
				{
					if(i == 0)
					{
						returnString += "Address:\t\t" + ips[i] + '\n';
					}
					else
					{
						returnString += "\t\t" + ips[i] + '\n';
					}
				}
			}
			catch(System.Net.Sockets.SocketException)
			{
				returnString = "No such host '" + host + "'.";
			}
			catch(System.FormatException)
			{
				returnString = "Cannot execute query.";
			}
			return returnString;
		}
		
		public string LookupFromIP(string host)
		{
			try
			{
				IPHostEntry he = Dns.Resolve(host); 
				returnString = "Host name:\t" + he.HostName + '\n';
				returnString += "Address:\t\t" + host + '\n';
			}
			catch(System.Net.Sockets.SocketException)
			{
				returnString = "No such host '" + host + "'.";
			}
			catch(System.FormatException)
			{
				returnString = "Cannot execute query.";
			}
			return returnString;
		}
		
		public string LookupBeforePing(string host)
		{
			try
			{
				IPHostEntry he = Dns.GetHostByName(host); 
				IPAddress[] ips = he.AddressList;
				// Produces "name [first address]", using only the first entry of the address list.
				returnString = he.HostName + " [" + ips[0].ToString() + "]";
			}
			catch(System.Net.Sockets.SocketException)
			{
				returnString = "error";
			}
			catch(System.FormatException)
			{
				returnString = "error";
			}
			return returnString;
		}
		
		public string lookupBeforeNodeAdd(string host)
		{
			try
			{
				IPHostEntry he = Dns.GetHostByName(host); 
				IPAddress[] ips = he.AddressList;
				returnString = ips[0].ToString();
			}
			catch(System.Net.Sockets.SocketException)
			{
				returnString = "error";
			}
			catch(System.FormatException)
			{
				returnString = "error";
			}
			return returnString;
		}
	}
}
