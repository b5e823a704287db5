/// <summary>
/// Carries request 218 with count in slot 0 and num in slot 1, both ints. Assigning either property
/// goes through getFieldList, which builds the two-slot array of "int" type names on first use
/// before the value overwrites its slot. CreateListValueST returns null for every index.
/// </summary>
public class C2GSGetNewFansAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 218;
	public C2GSGetNewFansAsk(int count, int num)
	{
		this.count = count;
		this.num = num;
	}

	public C2GSGetNewFansAsk()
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
