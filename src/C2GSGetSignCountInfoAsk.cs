/// <summary>
/// Carries request 1506 with no fields. The first getFieldList access builds a zero-length array
/// via InitializeStruct, and CreateListValueST returns null for every index.
/// </summary>
public class C2GSGetSignCountInfoAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1506;
	public C2GSGetSignCountInfoAsk()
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
