using PokeSockets;

/// <summary>
/// A reply decoder of RemoteDecoders' table: reads one reply body and hands it on as its notice.
/// </summary>
public interface IRemoteMessage
{
	void Execute(int msgId, int errorCode, GBinaryReader reader);
}
