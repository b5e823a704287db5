// Frame (both ways, big-endian): int32 length of what follows, int32 msgId, int32 error code (0 = ok,
// requests send 0), int32 player state bits (replies; requests send 0), then the body: each getFieldList slot in order. int/short/long: 4/2/8 bytes;
// string: int32 byte count + UTF-8; Array.int/short/long/string: int32 count + items; a nested
// struct: its slots inline; a List of structs: int32 count + each element's slots.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PokeSockets
{
	public static class RemoteCodec
	{
		public const int MaxFrame = 16 << 20;

		public static byte[] Encode(int msgId, int errorCode, IRemoteStruct st, int state = 0)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter w = new BinaryWriter(ms);
			Put(w, 0);
			Put(w, msgId);
			Put(w, errorCode);
			Put(w, state);
			if (st != null) {
				WriteStruct(w, st);
			}
			byte[] frame = ms.ToArray();
			BinaryPrimitives.WriteInt32BigEndian(frame, frame.Length - 4);
			return frame;
		}

		/// <summary>
		/// Blocks for one whole frame; false when the stream ends cleanly before it.
		/// </summary>
		public static bool ReadFrame(Stream s, out int msgId, out int errorCode, out int state, out GBinaryReader body)
		{
			msgId = errorCode = state = 0;
			body = null;
			byte[] head = new byte[4];
			if (!Fill(s, head, true)) {
				return false;
			}
			int len = BinaryPrimitives.ReadInt32BigEndian(head);
			if (len < 12 || len > MaxFrame) {
				throw new IOException("bad frame length " + len);
			}
			byte[] data = new byte[len];
			Fill(s, data, false);
			body = new GBinaryReader(data, 0);
			msgId = body.ReadInt();
			errorCode = body.ReadInt();
			state = body.ReadInt();
			return true;
		}

		private static bool Fill(Stream s, byte[] buf, bool endOk)
		{
			int got = 0;
			while (got < buf.Length) {
				int n = s.Read(buf, got, buf.Length - got);
				if (n <= 0) {
					if (got == 0 && endOk) {
						return false;
					}
					throw new EndOfStreamException("connection closed inside a frame");
				}
				got += n;
			}
			return true;
		}

		/// <summary>
		/// Fills st's slots in place: a tag becomes its value, a seeded struct is read into, and a
		/// list gets count elements made by CreateListValueST(slot).
		/// </summary>
		public static void ReadStruct(GBinaryReader r, IRemoteStruct st)
		{
			object[] fields = st.getFieldList;
			for (int i = 0; i < fields.Length; i++) {
				object tag = fields[i];
				if (tag is string) {
					fields[i] = ReadValue(r, (string)tag);
				} else if (tag is IRemoteStruct) {
					ReadStruct(r, (IRemoteStruct)tag);
				} else if (tag is IList) {
					IList list = (IList)tag;
					int n = r.ReadInt();
					for (int k = 0; k < n; k++) {
						IRemoteStruct e = st.CreateListValueST(i);
						ReadStruct(r, e);
						list.Add(e);
					}
				} else {
					throw new InvalidDataException(st.GetType().Name + " slot " + i + " has no tag");
				}
			}
		}

		private static int ReadCount(GBinaryReader r)
		{
			int n = r.ReadInt();
			if (n < 0 || n > r.Remaining) {
				throw new InvalidDataException("bad count " + n);
			}
			return n;
		}

		private static object ReadValue(GBinaryReader r, string tag)
		{
			switch (tag) {
			case "int": return r.ReadInt();
			case "short": return r.ReadShort();
			case "long": return r.ReadLong();
			case "string": return r.ReadString();
			}
			int n = ReadCount(r);
			switch (tag) {
			case "Array.int": { List<int> l = new List<int>(n); for (int k = 0; k < n; k++) l.Add(r.ReadInt()); return l; }
			case "Array.short": { List<short> l = new List<short>(n); for (int k = 0; k < n; k++) l.Add(r.ReadShort()); return l; }
			case "Array.long": { List<long> l = new List<long>(n); for (int k = 0; k < n; k++) l.Add(r.ReadLong()); return l; }
			case "Array.string": { List<string> l = new List<string>(n); for (int k = 0; k < n; k++) l.Add(r.ReadString()); return l; }
			}
			throw new InvalidDataException("unknown tag " + tag);
		}

		/// <summary>
		/// Writes st's slots by the tags a fresh instance of its class holds; a slot never set is
		/// written as its zero value.
		/// </summary>
		public static void WriteStruct(BinaryWriter w, IRemoteStruct st)
		{
			IRemoteStruct blank = (IRemoteStruct)Activator.CreateInstance(st.GetType());
			object[] tags = blank.getFieldList;
			object[] values = st.getFieldList;
			for (int i = 0; i < tags.Length; i++) {
				object tag = tags[i];
				object v = values[i];
				if (tag is string) {
					WriteValue(w, (string)tag, v is string && (string)tag != "string" ? null : v);
				} else if (tag is IRemoteStruct) {
					WriteStruct(w, (IRemoteStruct)(v ?? tag));
				} else {
					IList list = v as IList;
					Put(w, list == null ? 0 : list.Count);
					if (list != null) {
						foreach (IRemoteStruct e in list) {
							WriteStruct(w, e);
						}
					}
				}
			}
		}

		private static void WriteValue(BinaryWriter w, string tag, object v)
		{
			switch (tag) {
			case "int": Put(w, v == null ? 0 : Convert.ToInt32(v)); return;
			case "short": Put(w, v == null ? (short)0 : Convert.ToInt16(v)); return;
			case "long": Put(w, v == null ? 0L : Convert.ToInt64(v)); return;
			case "string": Put(w, (string)v ?? ""); return;
			}
			IList list = v as IList;
			Put(w, list == null ? 0 : list.Count);
			if (list == null) {
				return;
			}
			foreach (object e in list) {
				WriteValue(w, tag.Substring(6), e);
			}
		}

		private static void Put(BinaryWriter w, int v)
		{
			Span<byte> b = stackalloc byte[4];
			BinaryPrimitives.WriteInt32BigEndian(b, v);
			w.Write(b);
		}

		private static void Put(BinaryWriter w, short v)
		{
			Span<byte> b = stackalloc byte[2];
			BinaryPrimitives.WriteInt16BigEndian(b, v);
			w.Write(b);
		}

		private static void Put(BinaryWriter w, long v)
		{
			Span<byte> b = stackalloc byte[8];
			BinaryPrimitives.WriteInt64BigEndian(b, v);
			w.Write(b);
		}

		private static void Put(BinaryWriter w, string v)
		{
			byte[] b = Encoding.UTF8.GetBytes(v);
			Put(w, b.Length);
			w.Write(b);
		}
	}
}
