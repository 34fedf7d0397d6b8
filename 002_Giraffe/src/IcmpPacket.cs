/*
 * A plain holder for an ICMP message's type, code, checksum, identifier, sequence number and
 * payload.
 */
using System;

namespace Giraffe
{
	public class IcmpPacket
	{
		public IcmpPacket()
		{
		}

		public byte Type;
		public byte SubCode;
		public ushort CheckSum;
		public ushort Identifier;
		public ushort SequenceNumber;
		public byte[] Data;
	}
}
