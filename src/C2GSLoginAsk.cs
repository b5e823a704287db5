/// <summary>
/// Carries request 1 with three slots: accountId (string) at 0, password (string) at 1 and type
/// (int) at 2. InitializeStruct seeds them with "string", "string" and "int". Setters go through
/// getFieldList, so the constructor's first assignment builds the array and each value overwrites
/// its type name. A later InitializeStruct call resets all three slots. CreateListValueST returns
/// null for every index.
/// </summary>
public class C2GSLoginAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1;
	public C2GSLoginAsk(string accountId, string password, int type)
	{
		this.accountId = accountId;
		this.password = password;
		this.type = type;
	}

	public C2GSLoginAsk()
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
		fieldList = new object[3];
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "int";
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

	public string accountId
	{
		get
		{
			return (string)fieldList[0];
		}
		set
		{ getFieldList[0] = value; }
	}
	public string password
	{
		get
		{
			return (string)fieldList[1];
		}
		set
		{ getFieldList[1] = value; }
	}
	public int type
	{
		get
		{
			return (int)fieldList[2];
		}
		set
		{ getFieldList[2] = value; }
	}
}
