/// <summary>
/// Carries request 998 with three strings: recipt in slot 0, tranId in slot 1 and type in slot 2.
/// InitializeStruct fills each slot with the type name "string". Every setter writes through
/// getFieldList, so the constructor's first assignment builds the array and each value then
/// overwrites its name. Calling InitializeStruct again resets all three slots to "string".
/// CreateListValueST returns null for any index.
/// </summary>
public class C2GSIAPVerifyOrderAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 998;
	public C2GSIAPVerifyOrderAsk(string recipt, string tranId, string type)
	{
		this.recipt = recipt;
		this.tranId = tranId;
		this.type = type;
	}

	public C2GSIAPVerifyOrderAsk()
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
		fieldList[2] = "string";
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

	public string recipt
	{
		get
		{
			return (string)fieldList[0];
		}
		set
		{ getFieldList[0] = value; }
	}
	public string tranId
	{
		get
		{
			return (string)fieldList[1];
		}
		set
		{ getFieldList[1] = value; }
	}
	public string type
	{
		get
		{
			return (string)fieldList[2];
		}
		set
		{ getFieldList[2] = value; }
	}
}
