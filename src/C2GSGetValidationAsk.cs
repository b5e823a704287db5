/// <summary>
/// Carries request 1401 with one string, username, in slot 0. InitializeStruct puts the type name
/// "string" there. The setter writes through getFieldList, so the first assignment builds the array
/// before the value replaces that name. CreateListValueST returns null for every index.
/// </summary>
public class C2GSGetValidationAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1401;
	public C2GSGetValidationAsk(string username)
	{
		this.username = username;
	}

	public C2GSGetValidationAsk()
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

	public string username
	{
		get
		{
			return (string)fieldList[0];
		}
		set
		{ getFieldList[0] = value; }
	}
}
