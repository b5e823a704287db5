using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

namespace PokeSockets
{
	/// <summary>
	/// Reads the big-endian values of one frame's body (see RemoteCodec for the layout).
	/// </summary>
	public class GBinaryReader
	{
		private byte[] buffer;
		private int pos;

		public GBinaryReader(byte[] buffer, int offset)
		{
			this.buffer = buffer;
			this.pos = offset;
		}

		// A second reader from the current position (to try a body against another class).
		public GBinaryReader Copy()
		{
			return new GBinaryReader(buffer, pos);
		}

		public int Remaining {
			get { return buffer.Length - pos; }
		}

		private ReadOnlySpan<byte> Take(int n)
		{
			if (n < 0 || n > Remaining) {
				throw new EndOfStreamException("frame body too short");
			}
			pos += n;
			return new ReadOnlySpan<byte>(buffer, pos - n, n);
		}

		public short ReadShort()
		{
			return BinaryPrimitives.ReadInt16BigEndian(Take(2));
		}

		public int ReadInt()
		{
			return BinaryPrimitives.ReadInt32BigEndian(Take(4));
		}

		public long ReadLong()
		{
			return BinaryPrimitives.ReadInt64BigEndian(Take(8));
		}

		public string ReadString()
		{
			return Encoding.UTF8.GetString(Take(ReadInt()));
		}
	}
}
