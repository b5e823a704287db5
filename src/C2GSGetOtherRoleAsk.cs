/// <summary>
/// Carries request 10 with a single long, roleId, in slot 0. InitializeStruct seeds that slot with
/// the type name "long". The setter writes through getFieldList, so the array is built before the
/// value replaces the name. CreateListValueST returns null for any index.
/// </summary>
public class C2GSGetOtherRoleAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 10;
	public C2GSGetOtherRoleAsk(long roleId)
	{
		this.roleId = roleId;
	}

	public C2GSGetOtherRoleAsk()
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
		fieldList[0] = "long";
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
}
