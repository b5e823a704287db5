/*
 * Bundles one message's id, error code, state, payload struct and binary reader into a single
 * object.
 */
using PokeSockets;

public class RemoteMessageVO {
	public int MsgId;
	public int ErrorCode;
	public int State;
	public IRemoteStruct MsgData;
	//二进制
	public GBinaryReader reader;
	/// <summary>
	/// State and reader are left at their defaults, 0 and null, until a caller assigns them.
	/// </summary>
	public RemoteMessageVO(int msgId, int errorCode, IRemoteStruct msgData) {
		this.MsgId = msgId;
		this.ErrorCode = errorCode;
		this.MsgData = msgData;
	}
}
