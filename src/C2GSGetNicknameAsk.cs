/// <summary>
/// Carries request 12 with no payload. getFieldList calls InitializeStruct only while the array is
/// still null, producing an empty array, and CreateListValueST returns null for all indexes.
/// </summary>
public class C2GSGetNicknameAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 12;
	public C2GSGetNicknameAsk()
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
