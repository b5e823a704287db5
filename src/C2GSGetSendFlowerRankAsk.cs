/// <summary>
/// Carries request 1805 with one int, rankType, in slot 0. InitializeStruct places the type name
/// "int" in that slot. The setter writes through getFieldList, so assigning builds the array when
/// it is missing before storing the value. CreateListValueST returns null for any index.
/// </summary>
public class C2GSGetSendFlowerRankAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1805;
	public C2GSGetSendFlowerRankAsk(int rankType)
	{
		this.rankType = rankType;
	}

	public C2GSGetSendFlowerRankAsk()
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
		fieldList[0] = "int";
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
}
