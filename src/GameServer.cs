using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using PokeSockets;
using UnityEngine;

/// <summary>
/// The game socket (on the start object). Connecting and reading run on a background thread that
/// only queues frames; Update decodes them through RemoteDecoders and sends their notices on the
/// main thread. A send while closed reconnects to the last address (first: Common.host:port).
/// </summary>
public class GameServer : MonoBehaviour
{
	public float timeOut = 20f;
	public bool isConnecting;
	// A reply is awaited behind the network modal.
	public bool isSending;
	// Told the name of every connection notice sent (game_conent_succ, network_error, game_server_timeout, game_no_conention).
	public Action<string> gameEventHanlder;

	private readonly object mLock = new object();
	private TcpClient mClient;
	private NetworkStream mStream;
	private bool mLost;
	private bool mOpened;
	// Replies read but not yet decoded: MsgId, ErrorCode and the body's reader.
	private Queue<RemoteMessageVO> mInbox = new Queue<RemoteMessageVO>();
	private List<byte[]> mOutbox = new List<byte[]>();
	private string mHost;
	private int mPort;
	private AddressFamily mFamily = AddressFamily.InterNetwork;
	private float mSendTick;
	// The player state bits that the last reply carried (GameManager reads each bit).
	private int mPlayerState;

	public bool isConnected {
		get { return mStream != null; }
	}

	public void Connect(string host, int port, bool sync, AddressFamily family)
	{
		Close();
		mHost = host;
		mPort = port;
		mFamily = family;
		isConnecting = true;
		TcpClient client = new TcpClient(family);
		lock (mLock) {
			mClient = client;
		}
		if (sync && !Open(client, host, port)) {
			return;
		}
		Thread t = new Thread(() => Run(client, host, port, !sync));
		t.IsBackground = true;
		t.Start();
	}

	private bool Open(TcpClient client, string host, int port)
	{
		try {
			client.Connect(host, port);
			lock (mLock) {
				if (client != mClient) {
					return false;
				}
				mStream = client.GetStream();
				foreach (byte[] frame in mOutbox) {
					mStream.Write(frame, 0, frame.Length);
				}
				mOutbox.Clear();
				isConnecting = false;
				mOpened = true;
			}
			return true;
		} catch (Exception e) {
			Lost(client, e);
			return false;
		}
	}

	private void Run(TcpClient client, string host, int port, bool open)
	{
		if (open && !Open(client, host, port)) {
			return;
		}
		try {
			NetworkStream s = client.GetStream();
			int msgId, errorCode, state;
			GBinaryReader body;
			List<RemoteMessageVO> read = new List<RemoteMessageVO>();
			while (RemoteCodec.ReadFrame(s, out msgId, out errorCode, out state, out body)) {
				RemoteMessageVO vo = new RemoteMessageVO(msgId, errorCode, null);
				vo.reader = body;
				vo.State = state;
				read.Add(vo);
				// Frames that came in together (a reply and its pushes) are handed on together.
				if (s.DataAvailable) {
					continue;
				}
				lock (mLock) {
					if (client != mClient) {
						return;
					}
					foreach (RemoteMessageVO r in read) {
						mInbox.Enqueue(r);
					}
				}
				read.Clear();
			}
			Lost(client, null);
		} catch (Exception e) {
			Lost(client, e);
		}
	}

	private void Lost(TcpClient client, Exception e)
	{
		lock (mLock) {
			if (client != mClient) {
				return;
			}
			mLost = true;
			mStream = null;
		}
		Debug.LogWarning("game socket " + mHost + ":" + mPort + " lost" + (e == null ? "" : ": " + e.Message));
	}

	public void SendMsg(IRemoteSender msg, bool showModal = true)
	{
		byte[] frame = RemoteCodec.Encode(msg.msgId, 0, (IRemoteStruct)msg);
		if (mClient == null) {
			Connect(mHost ?? Common.host, mHost == null ? Common.port : mPort, false, mFamily);
		}
		lock (mLock) {
			if (mStream == null) {
				mOutbox.Add(frame);
			} else {
				try {
					mStream.Write(frame, 0, frame.Length);
				} catch (Exception) {
					mLost = true;
					mStream = null;
				}
			}
		}
		if (showModal) {
			isSending = true;
			mSendTick = Time.realtimeSinceStartup;
			Common.facade.SendNotification("game_server_send");
		}
	}

	public void Close()
	{
		TcpClient client;
		lock (mLock) {
			client = mClient;
			mClient = null;
			mStream = null;
			mLost = false;
			mOutbox.Clear();
			mInbox.Clear();
		}
		if (client != null) {
			client.Close();
		}
	}

	// The connection is taken as lost (e.g. after a long pause); the next send reconnects.
	public void gameNoConenntion()
	{
		Close();
		isConnecting = false;
		isSending = false;
		Notify("game_no_conention");
	}

	// Drops replies not yet handled and requests not yet sent (a battle reconnect starts over).
	public void clearMsgInBattle()
	{
		lock (mLock) {
			mOutbox.Clear();
			mInbox.Clear();
		}
		isSending = false;
	}

	private void Notify(string type)
	{
		Common.facade.SendNotification(type);
		if (gameEventHanlder != null) {
			gameEventHanlder(type);
		}
	}

	void Update()
	{
		List<RemoteMessageVO> replies;
		bool lost, opened;
		lock (mLock) {
			// The first reply on a new link tells that it is up.
			opened = mOpened && mInbox.Count > 0;
			mOpened &= !opened;
			replies = new List<RemoteMessageVO>(mInbox);
			mInbox.Clear();
			lost = mLost;
			mLost = false;
		}
		foreach (RemoteMessageVO vo in replies) {
			if (isSending) {
				isSending = false;
				Common.facade.SendNotification("game_server_recive");
			}
			IRemoteMessage decoder;
			if (RemoteDecoders.messageDic.TryGetValue(vo.MsgId, out decoder)) {
				decoder.Execute(vo.MsgId, vo.ErrorCode, vo.reader);
			} else {
				Debug.LogWarning("no decoder for reply " + vo.MsgId);
			}
			if (vo.State != mPlayerState) {
				mPlayerState = vo.State;
				Common.facade.SendNotification("game_playerinfo_state_change", vo.State);
			}
		}
		if (opened) {
			Notify("game_conent_succ");
		}
		if (lost) {
			Close();
			isConnecting = false;
			isSending = false;
			Notify("network_error");
		}
		if (isSending && Time.realtimeSinceStartup - mSendTick > timeOut) {
			isSending = false;
			Notify("game_server_timeout");
		}
	}

	void OnDestroy()
	{
		Close();
	}
}
