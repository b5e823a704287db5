/// <summary>
/// Carries request 1702 with one long, id, in slot 0. InitializeStruct puts the type name "long"
/// there. The id setter goes through getFieldList, so it builds the array if needed and then
/// replaces that name with the value. CreateListValueST returns null for every index.
/// </summary>
public class C2GSGetMailInfoAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1702;
	public C2GSGetMailInfoAsk(long id)
	{
		this.id = id;
	}

	public C2GSGetMailInfoAsk()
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
		fieldList = new object[1];
		fieldList[0] = "long";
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

	public long id
	{
		get
		{
			return (long)fieldList[0];
		}
		set
		{ getFieldList[0] = value; }
	}
}
