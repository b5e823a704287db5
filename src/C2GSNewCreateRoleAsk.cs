/// <summary>
/// Carries request 4002 with eight slots, one per property in declaration order: accountId,
/// password, nickname, type, devId, platform, code and sign. Slot 3 (type) is the only int; the
/// other seven are strings. InitializeStruct seeds each slot with its type name, "int" for slot 3
/// and "string" for the rest. Every setter writes through getFieldList, so the constructor's first
/// assignment (accountId) builds the array, and the following ones fill slots 1 to 7 in turn.
/// Calling InitializeStruct again after that resets all eight slots to their type names.
/// CreateListValueST returns null for every index, so no nested struct is ever created.
/// </summary>
public class C2GSNewCreateRoleAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4002;
	public C2GSNewCreateRoleAsk(string accountId, string password, string nickname, int type, string devId, string platform, string code, string sign)
	{
		this.accountId = accountId;
		this.password = password;
		this.nickname = nickname;
		this.type = type;
		this.devId = devId;
		this.platform = platform;
		this.code = code;
		this.sign = sign;
	}

	public C2GSNewCreateRoleAsk()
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
		fieldList = new object[8];
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "string";
		fieldList[5] = "string";
		fieldList[6] = "string";
		fieldList[7] = "string";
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
	public string nickname
	{
		get
		{
			return (string)fieldList[2];
		}
		set
		{ getFieldList[2] = value; }
	}
	public int type
	{
		get
		{
			return (int)fieldList[3];
		}
		set
		{ getFieldList[3] = value; }
	}
	public string devId
	{
		get
		{
			return (string)fieldList[4];
		}
		set
		{ getFieldList[4] = value; }
	}
	public string platform
	{
		get
		{
			return (string)fieldList[5];
		}
		set
		{ getFieldList[5] = value; }
	}
	public string code
	{
		get
		{
			return (string)fieldList[6];
		}
		set
		{ getFieldList[6] = value; }
	}
	public string sign
	{
		get
		{
			return (string)fieldList[7];
		}
		set
		{ getFieldList[7] = value; }
	}
}
