/// <summary>
/// A wire record: an array of slots, each holding a type tag until a value is set ("int", "short",
/// "long", "string", "Array.int", "Array.short", "Array.string"), a nested IRemoteStruct, or a
/// List whose elements CreateListValueST makes. The codec reads and writes the slots in order.
/// </summary>
public interface IRemoteStruct
{
	void InitializeStruct();
	object[] getFieldList { get; }
	IRemoteStruct CreateListValueST(int propIdx);
}

/// <summary>
/// A request: its msgId is the code of the reply that answers it.
/// </summary>
public interface IRemoteSender
{
	int msgId { get; }
}
