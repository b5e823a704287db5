using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Game.FrameWork.Interfaces;
using PokeSockets;
using UnityEngine;
using Xunit;

// The codec, GameServer and the loopback ServerStandIn.
[Collection("Game")]
public class NetworkTests
{
	// One slot of every tag kind (a test-only wire class, in the pattern of the game's).
	class AllKinds : IRemoteSender, IRemoteStruct
	{
		object[] fieldList;
		public int msgId { get { return 9; } }
		public void InitializeStruct()
		{
			fieldList = new object[] { "int", "short", "long", "string", "Array.int", "Array.short", "Array.string", new StRole(), new List<StChouren>() };
		}
		public object[] getFieldList { get { if (fieldList == null) InitializeStruct(); return fieldList; } }
		public IRemoteStruct CreateListValueST(int propIdx) { return propIdx == 8 ? new StChouren() : null; }
	}

	static void Start()
	{
		PlayerLoop.Reset();
		AppFacade.DestroyInstance();
		Common.facade = AppFacade.Instance();
		Common.gServer = new GameObject("start").AddComponent<GameServer>();
	}

	static StandInServer Serve(string replies)
	{
		Start();
		StandInServer server = new StandInServer(0, replies);
		server.Start();
		Common.gServer.Connect("127.0.0.1", server.Port, false, AddressFamily.InterNetwork);
		return server;
	}

	[Fact]
	public void CodecRoundTripsEveryTagKind()
	{
		AllKinds a = new AllKinds();
		object[] f = a.getFieldList;
		f[0] = -7; f[1] = (short)300; f[2] = 1L << 40; f[3] = "名字 ok";
		f[4] = new List<int> { 1, -2 }; f[5] = new List<short> { 3 }; f[6] = new List<string> { "a", "" };
		((StRole)f[7]).roleid = 42;
		((StRole)f[7]).headPicId = new List<StItem> { new StItem() };
		StChouren c = new StChouren();
		c.getFieldList[4] = "foe";
		((List<StChouren>)f[8]).Add(c);

		int msgId, err, state;
		GBinaryReader body;
		Assert.True(RemoteCodec.ReadFrame(new MemoryStream(RemoteCodec.Encode(a.msgId, 5, a, 32)), out msgId, out err, out state, out body));
		Assert.Equal(32, state);
		AllKinds b = new AllKinds();
		RemoteCodec.ReadStruct(body, b);
		object[] g = b.getFieldList;
		Assert.Equal(new object[] { 9, 5, -7, (short)300, 1L << 40, "名字 ok" }, new object[] { msgId, err, g[0], g[1], g[2], g[3] });
		Assert.Equal(new List<int> { 1, -2 }, g[4]);
		Assert.Equal(new List<short> { 3 }, g[5]);
		Assert.Equal(new List<string> { "a", "" }, g[6]);
		Assert.Equal(42L, ((StRole)g[7]).roleid);
		Assert.Equal(0, ((StRole)g[7]).headPicId[0].getFieldList[0]);
		Assert.Equal("foe", ((List<StChouren>)g[8])[0].getFieldList[4]);
		Assert.Equal(0, body.Remaining);
	}

	[Fact]
	public void EveryDecoderHasItsNotice()
	{
		Assert.Equal(128, RemoteDecoders.messageDic.Count);
		foreach (IRemoteMessage d in RemoteDecoders.messageDic.Values) {
			Assert.NotNull(typeof(RemoteNotification).GetField(d.GetType().Name.Substring(2)));
		}
	}

	[Fact]
	public void ReplyErrorReachesModelFailureBranch()
	{
		StandInServer server = Serve("C2GSPingbiListOptionAsk -> GS2CPingbiListOptionBack 3");
		try {
			FriendModel model = new FriendModel();
			Recorder r = new Recorder("mv_pingbi_list_option_succ", "mv_pingbi_list_option_fail");
			model.DoPingbiListOptionAsk(7, 1);
			Assert.NotNull(r.WaitFor("mv_pingbi_list_option_fail"));
			Assert.Single(r.Got);
		} finally {
			server.Stop();
		}
	}

	[Fact]
	public void UnknownReplyCodeIsSkipped()
	{
		Start();
		TcpListener raw = new TcpListener(IPAddress.Loopback, 0);
		raw.Start();
		try {
			Recorder r = new Recorder(RemoteNotification.PingBack, "network_error");
			Common.gServer.Connect("127.0.0.1", ((IPEndPoint)raw.LocalEndpoint).Port, false, AddressFamily.InterNetwork);
			using (TcpClient peer = raw.AcceptTcpClient()) {
				byte[] unknown = RemoteCodec.Encode(4242, 0, null), ping = RemoteCodec.Encode(0, 0, null);
				peer.GetStream().Write(unknown, 0, unknown.Length);
				peer.GetStream().Write(ping, 0, ping.Length);
				Assert.Null(((RemoteMessageVO)r.WaitFor(RemoteNotification.PingBack).Body).MsgData);
				Assert.True(Common.gServer.isConnected);
			}
			Assert.NotNull(r.WaitFor("network_error"));
		} finally {
			raw.Stop();
		}
	}
}
