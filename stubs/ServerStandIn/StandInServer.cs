// Stand-in for the game's server. Reply file lines (# starts a comment):
//   ASK -> REPLY ERR [json]        answer each request of class ASK with reply REPLY and error code ERR
//   push REPLY ERR [json] after ASK  also send REPLY after answering ASK
// json: the reply's slot values in slot order, nested arrays for structs and lists; absent = empty body.
// ERR may be followed by `state N`: the player state bits the reply carries in its frame.
// A request with no line is logged and not answered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using PokeSockets;

public class StandInServer
{
	private class Line
	{
		public string ask;
		public bool push;
		public byte[] frame;
	}

	private static readonly Assembly game = typeof(RemoteDecoders).Assembly;
	private readonly int port;
	private readonly List<Line> lines = new List<Line>();
	private readonly List<TcpClient> clients = new List<TcpClient>();
	private TcpListener listener;

	// Every request read, decoded into its C2GS class (for tests).
	public readonly List<IRemoteStruct> Requests = new List<IRemoteStruct>();

	// The requests of one class read so far, in order: a copy, since the list grows on the server's threads.
	public List<T> Received<T>()
	{
		lock (Requests) {
			return Requests.OfType<T>().ToList();
		}
	}

	public StandInServer(int port, string repliesText)
	{
		this.port = port;
		foreach (string raw in repliesText.Split('\n')) {
			string s = raw.Trim();
			if (s.Length == 0 || s.StartsWith("#")) continue;
			try {
				lines.Add(Parse(s));
			} catch (Exception e) {
				throw new FormatException("reply line \"" + s + "\": " + e.Message, e);
			}
		}
	}

	public int Port {
		get { return listener == null ? port : ((IPEndPoint)listener.LocalEndpoint).Port; }
	}

	private static Line Parse(string s)
	{
		Line line = new Line();
		string reply;
		if (s.StartsWith("push ")) {
			int at = s.LastIndexOf(" after ");
			if (at < 0) throw new FormatException("push needs 'after ASK'");
			line.push = true;
			line.ask = s.Substring(at + 7).Trim();
			reply = s.Substring(5, at - 5).Trim();
		} else {
			int at = s.IndexOf("->");
			if (at < 0) throw new FormatException("needs 'ASK -> REPLY ERR [json]'");
			line.ask = s.Substring(0, at).Trim();
			reply = s.Substring(at + 2).Trim();
		}
		if (game.GetType(line.ask) == null) throw new FormatException("no request class " + line.ask);
		string[] parts = reply.Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length < 2) throw new FormatException("needs REPLY ERR");
		string name = parts[0].StartsWith("GS2C") ? parts[0].Substring(4) : parts[0];
		int code = -1;
		foreach (KeyValuePair<int, IRemoteMessage> kv in RemoteDecoders.messageDic) {
			if (kv.Value.GetType().Name == "RD" + name) code = kv.Key;
		}
		if (code < 0) throw new FormatException("no decoder RD" + name);
		IRemoteStruct st = null;
		Type type = game.GetType("GS2C" + name);
		int state = 0;
		if (parts.Length == 3 && parts[2].StartsWith("state ")) {
			string[] rest = parts[2].Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
			state = int.Parse(rest[1]);
			parts = rest.Length == 3 ? new string[] { parts[0], parts[1], rest[2] } : new string[] { parts[0], parts[1] };
		}
		if (parts.Length == 3) {
			if (type == null) throw new FormatException("no class GS2C" + name + " for the values");
			st = (IRemoteStruct)Activator.CreateInstance(type);
			using (JsonDocument doc = JsonDocument.Parse(parts[2])) {
				Fill(st, doc.RootElement);
			}
		}
		line.frame = RemoteCodec.Encode(code, int.Parse(parts[1]), st, state);
		return line;
	}

	private static void Fill(IRemoteStruct st, JsonElement values)
	{
		object[] fields = st.getFieldList;
		if (values.GetArrayLength() != fields.Length) {
			throw new FormatException(st.GetType().Name + " has " + fields.Length + " slots, got " + values.GetArrayLength());
		}
		for (int i = 0; i < fields.Length; i++) {
			JsonElement v = values[i];
			if (fields[i] is string) {
				fields[i] = Value((string)fields[i], v);
			} else if (fields[i] is IRemoteStruct) {
				Fill((IRemoteStruct)fields[i], v);
			} else {
				foreach (JsonElement e in v.EnumerateArray()) {
					IRemoteStruct item = st.CreateListValueST(i);
					Fill(item, e);
					((IList)fields[i]).Add(item);
				}
			}
		}
	}

	private static object Value(string tag, JsonElement v)
	{
		switch (tag) {
		case "int": return v.GetInt32();
		case "short": return v.GetInt16();
		case "long": return v.GetInt64();
		case "string": return v.GetString();
		case "Array.int": { List<int> l = new List<int>(); foreach (JsonElement e in v.EnumerateArray()) l.Add(e.GetInt32()); return l; }
		case "Array.short": { List<short> l = new List<short>(); foreach (JsonElement e in v.EnumerateArray()) l.Add(e.GetInt16()); return l; }
		case "Array.long": { List<long> l = new List<long>(); foreach (JsonElement e in v.EnumerateArray()) l.Add(e.GetInt64()); return l; }
		case "Array.string": { List<string> l = new List<string>(); foreach (JsonElement e in v.EnumerateArray()) l.Add(e.GetString()); return l; }
		}
		throw new FormatException("unknown tag " + tag);
	}

	public void Start()
	{
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Thread t = new Thread(Accept);
		t.IsBackground = true;
		t.Start();
	}

	public void Stop()
	{
		listener.Stop();
		lock (clients) {
			foreach (TcpClient c in clients) c.Close();
			clients.Clear();
		}
	}

	private void Accept()
	{
		try {
			while (true) {
				TcpClient c = listener.AcceptTcpClient();
				lock (clients) clients.Add(c);
				Thread t = new Thread(() => Serve(c));
				t.IsBackground = true;
				t.Start();
			}
		} catch (SocketException) {
		} catch (ObjectDisposedException) {
		} catch (InvalidOperationException) {
			// Stopped before the first accept.
		}
	}

	private void Serve(TcpClient c)
	{
		try {
			NetworkStream s = c.GetStream();
			int msgId, errorCode, state;
			GBinaryReader body;
			while (RemoteCodec.ReadFrame(s, out msgId, out errorCode, out state, out body)) {
				IRemoteStruct ask = Decode(msgId, body);
				string name = ask == null ? "msgId " + msgId : ask.GetType().Name;
				if (ask != null) lock (Requests) Requests.Add(ask);
				bool answered = false;
				// The answer and its pushes go out in one write, as one server turn.
				MemoryStream turn = new MemoryStream();
				foreach (bool push in new bool[] { false, true }) {
					foreach (Line line in lines) {
						if (line.ask == name && line.push == push) {
							turn.Write(line.frame, 0, line.frame.Length);
							answered |= !push;
						}
					}
				}
				s.Write(turn.GetBuffer(), 0, (int)turn.Length);
				Console.WriteLine("ServerStandIn: " + name + (answered ? " answered" : " has no reply line"));
			}
		} catch (Exception e) {
			Console.WriteLine("ServerStandIn: client gone: " + e.Message);
		}
		lock (clients) clients.Remove(c);
		c.Close();
	}

	// The request class: the one with this msgId whose slots read the body exactly (the lines' classes first).
	private IRemoteStruct Decode(int msgId, GBinaryReader body)
	{
		List<Type> types = new List<Type>();
		foreach (Line line in lines) types.Add(game.GetType(line.ask));
		types.AddRange(game.GetTypes());
		foreach (Type t in types) {
			if (!typeof(IRemoteSender).IsAssignableFrom(t) || t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null) continue;
			IRemoteStruct st = (IRemoteStruct)Activator.CreateInstance(t);
			if (((IRemoteSender)st).msgId != msgId) continue;
			GBinaryReader r = body.Copy();
			try {
				RemoteCodec.ReadStruct(r, st);
			} catch (Exception) {
				continue;
			}
			if (r.Remaining == 0) return st;
		}
		return null;
	}
}
