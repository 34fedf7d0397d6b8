/*
 * Plays the server side of a single SMTP session: 220 on connect, 354 to DATA, 250 to the lone dot
 * that ends the data and to every other command, and 221 to QUIT. Every line the client sends is
 * kept for Received.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Giraffe.Tests
{
	/// <summary>
	/// A one-connection SMTP receiver on 127.0.0.1:25 that keeps what the client sent.
	/// </summary>
	public class SmtpSink
	{
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 25);
		private readonly Thread thread;
		private readonly StringBuilder received = new StringBuilder();

		public SmtpSink()
		{
			// Listening starts in the constructor, so the port is bound before the code under test
			// connects.
			listener.Start();
			thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Start();
		}

		private void Serve()
		{
			using (TcpClient client = listener.AcceptTcpClient())
			using (StreamReader r = new StreamReader(client.GetStream()))
			using (StreamWriter w = new StreamWriter(client.GetStream()))
			{
				w.AutoFlush = true;
				w.Write("220 sink\r\n");
				// While data is true, message lines are recorded without a reply until the single
				// "." ends the message.
				bool data = false;
				string line;
				while ((line = r.ReadLine()) != null)
				{
					received.AppendLine(line);
					if (data)
					{
						if (line == ".")
						{
							data = false;
							w.Write("250 OK\r\n");
						}
					}
					else if (line.StartsWith("DATA"))
					{
						data = true;
						w.Write("354 go on\r\n");
					}
					else if (line.StartsWith("QUIT"))
					{
						w.Write("221 bye\r\n");
						break;
					}
					else
					{
						w.Write("250 OK\r\n");
					}
				}
			}
			listener.Stop();
		}

		/// <summary>Waits for the connection to end and returns everything the client sent.</summary>
		public string Received()
		{
			// Waits at most 10 seconds. If the client never quits, what has arrived so far is
			// returned.
			thread.Join(10000);
			listener.Stop();
			return received.ToString();
		}
	}
}
