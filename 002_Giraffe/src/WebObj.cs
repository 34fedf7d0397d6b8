/*
 * Represents one monitored URL: update downloads the page, sums its characters into a 16-bit
 * checksum, and sets reachable and chksumChanged from the result, while static flags choose how
 * every instance prints.
 */
using System;
using System.IO;
using System.Net;

namespace Giraffe
{
	/// <summary>
	/// Summary description for WebObj.
	/// </summary>
	public class WebObj
	{
		public static bool showName = false;
		public static bool showUrl = false;
		public static bool showNameAndUrl = true;
		public static string notReachableSev = "LOW";
		public static string chksumChangedSev = "MEDIUM";

		public string url = "";
		public string name = "";
		public ushort chksum = 0;
		public bool chksumChanged = false;
		public ushort expectedchksum = 0;
		public bool reachable = true;
		public bool alarmOnNotReachable = true;
		public bool alarmOnChksumChange = true;

		public WebObj()
		{

		}

		public WebObj(string name, string url, ushort expectedchksum, bool alarmOnNotReachable, bool alarmOnChksumChange)
		{
			this.name = name;
			this.url = url;
			this.expectedchksum = expectedchksum;
			this.alarmOnNotReachable = alarmOnNotReachable;
			this.alarmOnChksumChange = alarmOnChksumChange;
		}
	
		/// <summary>
		/// showName wins over showUrl; with both false the text is "name - url".
		/// </summary>
		public override String ToString()
		{
			if (showName)
			{
				return name;
			}
			else  if (showUrl)
			{
				return url;
			}
			else
			{
				return name + " - " + url;
			}
		}


		public Boolean update()
		{
			try
			{
				chksum = 0;
				// An open reader keeps one of the two connections allowed per host, so the using
				// blocks close the client, the stream and the reader even when a read fails.
				using (WebClient wc = new WebClient())
				using (Stream data = wc.OpenRead(url))
				using (StreamReader reader = new StreamReader(data))
				{
					String line;
					while ((line = reader.ReadLine()) != null)
					{
						char[] charArray = line.ToCharArray();
						foreach (char c in charArray)
						{
							// (byte)c keeps each char's low 8 bits and the ushort cast wraps the
							// sum modulo 65536; ReadLine drops line breaks, so "AB\nC" sums
							// 65+66+67=198.
							chksum = (ushort)(chksum + (byte)c);
						}
					}
				}
				reachable = true;
				chksumChanged = !(chksum == expectedchksum);
				return true;
			}
			catch (WebException)
			{
				// A WebException still counts as a finished check and returns true; other failures
				// return false and leave reachable and chksumChanged as they were.
				reachable = false;
				chksumChanged = false;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
