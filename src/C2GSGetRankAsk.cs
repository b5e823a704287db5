/// <summary>
/// Carries request 9 with two ints: rankType in slot 0 and type in slot 1. InitializeStruct writes
/// "int" into both slots. Setters go through getFieldList, so the first one creates the array and
/// each value then overwrites its slot. CreateListValueST returns null for any index.
/// </summary>
public class C2GSGetRankAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 9;
	public C2GSGetRankAsk(int rankType, int type)
	{
		this.rankType = rankType;
		this.type = type;
	}

	public C2GSGetRankAsk()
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

	public int rankType
	{
		get
		{
			return (int)fieldList[0];
		}
		set
		{ getFieldList[0] = value; }
	}
	public int type
	{
		get
		{
			return (int)fieldList[1];
		}
		set
		{ getFieldList[1] = value; }
	}
}
