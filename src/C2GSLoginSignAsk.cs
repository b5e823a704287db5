/// <summary>
/// Carries request 1413 with one string, loginSign, in slot 0. InitializeStruct puts the type name
/// "string" there. Setting loginSign goes through getFieldList, so the array is built if missing
/// and the value then replaces that name. CreateListValueST returns null for any index.
/// </summary>
public class C2GSLoginSignAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1413;
	public C2GSLoginSignAsk(string loginSign)
	{
		this.loginSign = loginSign;
	}

	public C2GSLoginSignAsk()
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
		fieldList[0] = "string";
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

	public string loginSign
	{
		get
		{
			return (string)fieldList[0];
		}
		set
		{ getFieldList[0] = value; }
	}
}
