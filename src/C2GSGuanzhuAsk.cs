/// <summary>
/// Carries request 204 with roleId as a long in slot 0 and state as an int in slot 1.
/// InitializeStruct seeds those slots with "long" and "int". Setters go through getFieldList, so
/// the first assignment builds the array and each value then replaces its type name.
/// CreateListValueST returns null for every index.
/// </summary>
public class C2GSGuanzhuAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 204;
	public C2GSGuanzhuAsk(long roleId, int state)
	{
		this.roleId = roleId;
		this.state = state;
	}

	public C2GSGuanzhuAsk()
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
		fieldList[0] = "long";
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

	public long roleId
	{
		get
		{
			return (long)fieldList[0];
		}
		set
		{ getFieldList[0] = value; }
	}
	public int state
	{
		get
		{
			return (int)fieldList[1];
		}
		set
		{ getFieldList[1] = value; }
	}
}
