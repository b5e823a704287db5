/// <summary>
/// Carries request 32 with no payload. The first getFieldList read builds an empty array via
/// InitializeStruct, and CreateListValueST returns null for any index passed in.
/// </summary>
public class C2GSGetShareAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 32;
	public C2GSGetShareAsk()
	{
	}

	public int msgId
	{
		get
		{
			return _msgId;
		}
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		default:
			return null;
		}
	}
}
