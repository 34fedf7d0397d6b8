using System;
using System.Net;
using System.Net.Sockets;

namespace Giraffe
{
	/// <summary>
	/// Sends one ICMP echo request over a raw socket (which needs administrator rights) and
	/// answers with the line the ping command prints.
	/// </summary>
	public class Ping
	{
		public int responceTime;
		const int TIMEOUT = 1000;
		const int DATA_SIZE = 60;
		static ushort sequence = 0;

		public string PingHost(string ip)
		{
			IPAddress address;
			if(!IPAddress.TryParse(ip, out address))
			{
				return "Ping request could not find host " + ip + ".";
			}
			IcmpPacket packet = new IcmpPacket();
			packet.Type = 8;
			packet.SubCode = 0;
			packet.Identifier = (ushort)System.Diagnostics.Process.GetCurrentProcess().Id;
			packet.SequenceNumber = sequence++;
			packet.Data = new byte[DATA_SIZE];
			for(int i=0; i<DATA_SIZE; i++)
			{
				packet.Data[i] = (byte)'#';
			}
			byte[] buffer = serialize(packet);
			packet.CheckSum = checkSum(buffer);
			buffer[2] = (byte)(packet.CheckSum >> 8);
			buffer[3] = (byte)packet.CheckSum;

			Socket socket = null;
			try
			{
				socket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.Icmp);
				socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, TIMEOUT);
				int start = Environment.TickCount;
				socket.SendTo(buffer, new IPEndPoint(address, 0));
				byte[] reply = new byte[1024];
				EndPoint from = new IPEndPoint(IPAddress.Any, 0);
				// The socket sees every ICMP packet of the host (on loopback also the request
				// itself), so only the echo reply to this request counts.
				while(Environment.TickCount - start < TIMEOUT)
				{
					int n = socket.ReceiveFrom(reply, ref from);
					int h = (reply[0] & 0x0F) * 4;
					if(reply[h] == 0 && ((IPEndPoint)from).Address.Equals(address)
					   && reply[h+4] == buffer[4] && reply[h+5] == buffer[5]
					   && reply[h+6] == buffer[6] && reply[h+7] == buffer[7])
					{
						responceTime = Environment.TickCount - start;
						return "Reply from " + ip + ": bytes=" + (n - h - 8) + " time=" + responceTime + "ms TTL=" + reply[8];
					}
				}
			}
			catch(SocketException)
			{
			}
			finally
			{
				if(socket != null)
				{
					socket.Close();
				}
			}
			return "Request timed out.";
		}

		/// <summary>
		/// The header fields in network byte order, followed by the data.
		/// </summary>
		static byte[] serialize(IcmpPacket packet)
		{
			byte[] b = new byte[8 + packet.Data.Length];
			b[0] = packet.Type;
			b[1] = packet.SubCode;
			b[2] = (byte)(packet.CheckSum >> 8);
			b[3] = (byte)packet.CheckSum;
			b[4] = (byte)(packet.Identifier >> 8);
			b[5] = (byte)packet.Identifier;
			b[6] = (byte)(packet.SequenceNumber >> 8);
			b[7] = (byte)packet.SequenceNumber;
			Array.Copy(packet.Data, 0, b, 8, packet.Data.Length);
			return b;
		}

		/// <summary>
		/// The one's complement of the one's complement sum of the 16-bit words.
		/// </summary>
		static ushort checkSum(byte[] b)
		{
			int sum = 0;
			for(int i=0; i<b.Length; i+=2)
			{
				sum += (b[i] << 8) + (i+1 < b.Length ? b[i+1] : 0);
			}
			sum = (sum >> 16) + (sum & 0xFFFF);
			sum += sum >> 16;
			return (ushort)~sum;
		}
	}
}
