/// <summary>
/// Carries request 216 with two int slots: count at 0 and num at 1. Both start as the type name
/// "int" from InitializeStruct. Setters write through getFieldList, so the first assignment creates
/// the array. A later InitializeStruct call resets both slots to those names. CreateListValueST
/// always returns null.
/// </summary>
public class C2GSGetNewDoubleFriendAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 216;
	public C2GSGetNewDoubleFriendAsk(int count, int num)
	{
		this.count = count;
		this.num = num;
	}

	public C2GSGetNewDoubleFriendAsk()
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
		fieldList = new object[2];
		fieldList[0] = "int";
		fieldList[1] = "int";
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

	public int count
	{
		get
		{
			return (int)fieldList[0];
		}
		set
		{ getFieldList[0] = value; }
	}
	public int num
	{
		get
		{
			return (int)fieldList[1];
		}
		set
		{ getFieldList[1] = value; }
	}
}
