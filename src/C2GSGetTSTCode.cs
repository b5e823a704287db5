/// <summary>
/// Carries request 1901 with no fields. getFieldList builds a zero-length array by calling
/// InitializeStruct while none exists, and CreateListValueST returns null for all indexes.
/// </summary>
public class C2GSGetTSTCode : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1901;
	public C2GSGetTSTCode()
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
