/*
 * Defines the client-to-server asks, every class built the same way: a fixed msgId and an object
 * array whose slot order is the field order. InitializeStruct fills each slot with a type name
 * ("int", "long", "short", "string", "Array.long") or, in C2GSEnterRoomAsk, a fresh StEnterRoom,
 * and the typed setters then overwrite those slots with values. getFieldList builds the array on
 * first use, and the argument constructors go through the setters, so they return an already
 * filled array. CreateListValueST returns null in every class.
 */
using System.Collections.Generic;

/// <summary>
/// Asks to begin play in a room of the given type.
/// </summary>
public class C2GSBeginPlayAsk : IRemoteSender, IRemoteStruct
{
	/// <summary>
	/// Holds both the layout and the values: null until InitializeStruct runs, then one slot per
	/// field at the index its property uses.
	/// </summary>
	private object[] fieldList;
	/// <summary>
	/// Set once at construction and only read through msgId. No two asks in this file share a
	/// value.
	/// </summary>
	private int _msgId = 7;
	/// <summary>
	/// The roomType setter goes through getFieldList, so this first assignment also allocates the
	/// array.
	/// </summary>
	public C2GSBeginPlayAsk(int roomType)
	{
		this.roomType = roomType;
	}

	/// <summary>
	/// Leaves fieldList null. The first setter call or getFieldList read creates it.
	/// </summary>
	public C2GSBeginPlayAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// The array length is the field count. A property index past it would throw
		// IndexOutOfRangeException.
		fieldList = new object[1];
		// The tag string stays in the slot until roomType is set. Reading roomType before that
		// casts a string to int and throws InvalidCastException.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			// Only the first access allocates. Later accesses return the same array, so values
			// written through it persist.
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	/// <summary>
	/// No slot in this ask holds a list of records, so there is nothing to build for any index.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int roomType
	{
		// Reads fieldList directly rather than through getFieldList. On a parameterless instance,
		// read a property only after a setter or getFieldList has created the array.
		get { return (int)fieldList[0]; }
		// The int is boxed into the object slot. The getter's (int) unbox matches because this
		// setter only accepts an int.
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to bind a platform account to this role.
/// </summary>
public class C2GSBind4399AccountAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1412;
	/// <summary>
	/// Sets accountId before password, so slot 0 always holds the account and slot 1 the password.
	/// </summary>
	public C2GSBind4399AccountAsk(string accountId, string password)
	{
		this.accountId = accountId;
		this.password = password;
	}

	public C2GSBind4399AccountAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		// Both slots are strings, so only the slot index, not the type, tells the two values
		// apart.
		fieldList[0] = "string";
		fieldList[1] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string accountId
	{
		get { return (string)fieldList[0]; }
		// A null string is stored as is, and the (string) cast then returns null rather than
		// throwing.
		set { getFieldList[0] = value; }
	}

	public string password
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Asks to bind the guest account to a new account id and password, with the mailed code.
/// </summary>
public class C2GSBindRoleAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4;
	/// <summary>
	/// Four strings are assigned to slots 0 to 3 in parameter order. Swapping two arguments still
	/// compiles and swaps the fields.
	/// </summary>
	public C2GSBindRoleAsk(string oldAccountId, string accountId, string password, string code)
	{
		this.oldAccountId = oldAccountId;
		this.accountId = accountId;
		this.password = password;
		this.code = code;
	}

	public C2GSBindRoleAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// The length of 4 matches the four properties. A new field needs a slot here and a
		// matching index in its property.
		fieldList = new object[4];
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "string";
		fieldList[3] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string oldAccountId
	{
		// Slot 0 is the account being bound from. The target accountId follows in slot 1.
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string accountId
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string password
	{
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public string code
	{
		get { return (string)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
}

/// <summary>
/// Asks for the mail code that activates binding of an account.
/// </summary>
public class C2GSBindValidationAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1404;
	public C2GSBindValidationAsk(string accountId)
	{
		// Stored as given. An empty accountId is not refused here.
		this.accountId = accountId;
	}

	public C2GSBindValidationAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// A single string slot, so the whole ask is its msgId plus one string.
		fieldList = new object[1];
		fieldList[0] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string accountId
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to buy the coin pack with this id.
/// </summary>
public class C2GSBuyCoinAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1301;
	public C2GSBuyCoinAsk(int id)
	{
		// For example, new C2GSBuyCoinAsk(3) leaves getFieldList as a one-slot array holding a
		// boxed 3.
		this.id = id;
	}

	public C2GSBuyCoinAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// Replaced by the boxed id as soon as the constructor's setter runs.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int id
	{
		// Unboxing needs the exact boxed type. Slot 0 is written only by the int setter, so once
		// set the cast always holds.
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to buy this many flowers.
/// </summary>
public class C2GSBuyFlowerAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1806;
	public C2GSBuyFlowerAsk(int num)
	{
		// No range check: zero or a negative num is stored and sent as given.
		this.num = num;
	}

	public C2GSBuyFlowerAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One int slot; the count is the only field.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int num
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to buy a broadcast of this text.
/// </summary>
public class C2GSBuyRadioAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1602;
	public C2GSBuyRadioAsk(string content)
	{
		// The text goes into slot 0 unchanged. No length or content check happens here.
		this.content = content;
	}

	public C2GSBuyRadioAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// A string tag, so any length of text fits the slot.
		fieldList[0] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string content
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to wear this uploaded photo as the head picture.
/// </summary>
public class C2GSChangeCosDiyPicIdAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 38;
	public C2GSChangeCosDiyPicIdAsk(string cosDiyPicId)
	{
		// The photo id is a string here, while C2GSChangeDiyPicIdAsk carries an int, so the two
		// asks take different id types.
		this.cosDiyPicId = cosDiyPicId;
	}

	public C2GSChangeCosDiyPicIdAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// A string slot, the same type the photo delete and upload asks use for their ids.
		fieldList[0] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string cosDiyPicId
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to change the custom head id.
/// </summary>
public class C2GSChangeDiyPicIdAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 36;
	public C2GSChangeDiyPicIdAsk(int diyPicId)
	{
		// The int goes straight to slot 0 through the setter.
		this.diyPicId = diyPicId;
	}

	public C2GSChangeDiyPicIdAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// An int slot, unlike the string ids of the photo asks.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int diyPicId
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to change whether the location is shown.
/// </summary>
public class C2GSChangeIpStateAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 400;
	public C2GSChangeIpStateAsk(int ipState)
	{
		// The int state is stored without checking it against any set of allowed values.
		this.ipState = ipState;
	}

	public C2GSChangeIpStateAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// A single int tag, replaced by ipState when the constructor runs.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int ipState
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to change the nickname.
/// </summary>
public class C2GSChangeNickNameAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 37;
	public C2GSChangeNickNameAsk(string nickname)
	{
		// Passed through unchanged. No trimming or length rule is applied in this class.
		this.nickname = nickname;
	}

	public C2GSChangeNickNameAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// A string slot; a null nickname leaves null there, and the getter returns null.
		fieldList[0] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string nickname
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to change the password from the old one to the new one.
/// </summary>
public class C2GSChangePassword : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 16;
	public C2GSChangePassword(string oldPassword, string newPassword)
	{
		// oldPassword lands in slot 0 and newPassword in slot 1. Both are plain strings in the
		// array.
		this.oldPassword = oldPassword;
		this.newPassword = newPassword;
	}

	public C2GSChangePassword()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// Two string slots in a fixed order, so the getters never confuse old and new.
		fieldList = new object[2];
		fieldList[0] = "string";
		fieldList[1] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string oldPassword
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string newPassword
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Asks to change the ball skin to this base id.
/// </summary>
public class C2GSChangePicAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 8;
	public C2GSChangePicAsk(int picId)
	{
		// Stored as given, whatever id the caller passes.
		this.picId = picId;
	}

	public C2GSChangePicAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One int slot for the id.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int picId
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to change the sex.
/// </summary>
public class C2GSChangeSexAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 35;
	public C2GSChangeSexAsk(int sex)
	{
		// Any int is accepted. No mapping of values to sexes happens here.
		this.sex = sex;
	}

	public C2GSChangeSexAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// A single int tag, replaced by sex in the constructor.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int sex
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to wear this head ring.
/// </summary>
public class C2GSChangeTouhuanAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 6002;
	public C2GSChangeTouhuanAsk(int touhuanId)
	{
		// The ring id is stored as an int in slot 0 with no check that it is owned.
		this.touhuanId = touhuanId;
	}

	public C2GSChangeTouhuanAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One int slot; the ask carries only the ring id.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int touhuanId
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Sends a chat line on a channel (1 world, 2 guild).
/// </summary>
public class C2GSChatAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 600;
	public C2GSChatAsk(string content, int tunnel)
	{
		// content fills slot 0 and tunnel slot 1, so the text comes before the channel number.
		this.content = content;
		this.tunnel = tunnel;
	}

	public C2GSChatAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// A string tag and then an int tag. The order here must match the indices the content and
		// tunnel properties use.
		fieldList = new object[2];
		fieldList[0] = "string";
		fieldList[1] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string content
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int tunnel
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Asks for the chat list of a channel (1 world, 2 guild).
/// </summary>
public class C2GSChatListAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 601;
	public C2GSChatListAsk(int type)
	{
		// type goes to slot 0. Channel numbers outside those listed are not refused here.
		this.type = type;
	}

	public C2GSChatListAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One int slot for the channel.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int type
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to create a role for the account.
/// </summary>
public class C2GSCreateRoleAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2;
	public C2GSCreateRoleAsk(string accountId, string password, string nickname, int type, string devId, string country, string code)
	{
		this.accountId = accountId;
		this.password = password;
		this.nickname = nickname;
		this.type = type;
		this.devId = devId;
		this.country = country;
		this.code = code;
	}

	public C2GSCreateRoleAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// Six string tags and one int tag at index 3. Each property index below must stay in step
		// with this layout.
		fieldList = new object[7];
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "string";
		fieldList[5] = "string";
		fieldList[6] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string accountId
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string password
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string nickname
	{
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int type
	{
		// Slot 3 holds a boxed int after the constructor, so this cast holds. Reading any field
		// before it is set casts the tag string instead.
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public string devId
	{
		get { return (string)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	/// <summary>
	/// A null or empty country is stored as is.
	/// </summary>
	public string country
	{
		get { return (string)fieldList[5]; }
		set { getFieldList[5] = value; }
	}

	public string code
	{
		get { return (string)fieldList[6]; }
		set { getFieldList[6] = value; }
	}
}

/// <summary>
/// Asks to delete this uploaded photo.
/// </summary>
public class C2GSDeleteDiyPicIdAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1903;
	public C2GSDeleteDiyPicIdAsk(string diyPicId)
	{
		// The string id goes to slot 0 unchanged.
		this.diyPicId = diyPicId;
	}

	public C2GSDeleteDiyPicIdAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// A string slot, matching the string photo id used by C2GSChangeCosDiyPicIdAsk.
		fieldList[0] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string diyPicId
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to stop following these roles.
/// </summary>
public class C2GSDeleteGuanzhuAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 220;
	public C2GSDeleteGuanzhuAsk(List<long> roleIds)
	{
		// Stores the caller's List<long> reference itself, so later changes the caller makes to
		// that list show in this ask.
		this.roleIds = roleIds;
	}

	public C2GSDeleteGuanzhuAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// The Array.long tag marks a list of longs. After the setter runs, the slot holds the
		// List<long> object itself.
		fieldList[0] = "Array.long";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public List<long> roleIds
	{
		// An empty list is stored as is. A null one is too, and the getter then returns null.
		get { return (List<long>)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to delete these mails.
/// </summary>
public class C2GSDeleteMailAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1704;
	public C2GSDeleteMailAsk(List<long> ids)
	{
		// Keeps the same list reference the caller passed, not a copy made here.
		this.ids = ids;
	}

	public C2GSDeleteMailAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// The same Array.long tag as C2GSDeleteGuanzhuAsk, so both asks carry one list of longs.
		fieldList[0] = "Array.long";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public List<long> ids
	{
		// Only a List<long> can be stored through the setter, so this cast holds for any set
		// value.
		get { return (List<long>)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to like (state) a role.
/// </summary>
public class C2GSDianzanAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1802;
	public C2GSDianzanAsk(long roleId, int state)
	{
		// roleId boxes as a long. An int argument is widened to long before boxing, so the (long)
		// unbox in the getter still matches.
		this.roleId = roleId;
		this.state = state;
	}

	public C2GSDianzanAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		// long before int: roleId is at slot 0 and state at slot 1.
		fieldList[0] = "long";
		fieldList[1] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public long roleId
	{
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int state
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Asks to set the mutual-friend blocking state.
/// </summary>
public class C2GSDoubleFriendPingbiAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2605;
	public C2GSDoubleFriendPingbiAsk(int state)
	{
		// Stored without checking for allowed values.
		this.state = state;
	}

	public C2GSDoubleFriendPingbiAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One int tag, replaced by state in the constructor.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int state
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Reports a photo file downloaded (opt 0) or deleted (opt 1); no reply decoder, so it takes the free code 1905 of the photo block.
/// </summary>
public class C2GSDownloadRecordAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1905;
	public C2GSDownloadRecordAsk(string fileId, int opt)
	{
		// fileId fills slot 0 and opt slot 1. An opt other than 0 or 1 is stored as given.
		this.fileId = fileId;
		this.opt = opt;
	}

	public C2GSDownloadRecordAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		// A string tag and then an int tag, in the same order as the constructor's parameters.
		fieldList[0] = "string";
		fieldList[1] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string fileId
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int opt
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Asks the battle server to enter the room the record names.
/// </summary>
public class C2GSEnterRoomAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1001;
	/// <summary>
	/// The enterRoom setter writes the caller's record into slot 0 in place of the empty one
	/// InitializeStruct made.
	/// </summary>
	public C2GSEnterRoomAsk(StEnterRoom enterRoom)
	{
		this.enterRoom = enterRoom;
	}

	public C2GSEnterRoomAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// Unlike the other asks, this slot gets a real StEnterRoom instead of a type name. Once
		// the array exists, the getter returns a usable empty record even before enterRoom is set.
		fieldList[0] = new StEnterRoom();
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		// Returns null here too. Slot 0 is a single record, not a list.
		return null;
	}

	public StEnterRoom enterRoom
	{
		// The cast holds both for the initial empty record and for one set by the caller.
		get { return (StEnterRoom)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks for the game's start data for this platform.
/// </summary>
public class C2GSGameInitAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 3000;
	public C2GSGameInitAsk(string country)
	{
		// The country string is stored as given. An empty one is not refused here.
		this.country = country;
	}

	public C2GSGameInitAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One string slot.
		fieldList[0] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string country
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks for the attachment of this mail.
/// </summary>
public class C2GSGetAttachmentAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1703;
	public C2GSGetAttachmentAsk(long id)
	{
		// The mail id is a long, the same type the mail delete ask lists use.
		this.id = id;
	}

	public C2GSGetAttachmentAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// A long tag, so an int argument is widened before boxing and the getter's unbox holds.
		fieldList[0] = "long";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public long id
	{
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks for the chat count of a channel.
/// </summary>
public class C2GSGetChatCountAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 602;
	public C2GSGetChatCountAsk(int type)
	{
		// The channel type goes to slot 0 unchanged.
		this.type = type;
	}

	public C2GSGetChatCountAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One int slot.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int type
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks for the season's daily rank.
/// </summary>
public class C2GSGetDailyRankAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2003;
	/// <summary>
	/// This class has only a parameterless constructor, since the ask carries no fields.
	/// </summary>
	public C2GSGetDailyRankAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// A zero-length array: the ask carries only its msgId, and getFieldList still returns a
		// non-null empty array.
		fieldList = new object[0];
	}

	public object[] getFieldList
	{
		get
		{
			// Even for an empty layout, the first call allocates and later calls reuse the same
			// array.
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}
}

/// <summary>
/// Asks for the like rank of a sub type.
/// </summary>
public class C2GSGetDianzanRankAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2005;
	public C2GSGetDianzanRankAsk(int subtype)
	{
		// subtype is stored without a range check.
		this.subtype = subtype;
	}

	public C2GSGetDianzanRankAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One int slot for the sub type.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int subtype
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks who sent flowers to this role.
/// </summary>
public class C2GSGetFlowerFromAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1804;
	public C2GSGetFlowerFromAsk(long roleId)
	{
		// A long role id goes to slot 0.
		this.roleId = roleId;
	}

	public C2GSGetFlowerFromAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// A long tag; the (long) unbox in the getter needs the slot to hold a boxed long, and the
		// setter ensures that.
		fieldList[0] = "long";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public long roleId
	{
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks for the first-pay reward.
/// </summary>
public class C2GSGetFristRewardAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1305;
	/// <summary>
	/// No fields, so no constructor arguments and nothing to set.
	/// </summary>
	public C2GSGetFristRewardAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// An empty layout; the ask is identified by msgId alone.
		fieldList = new object[0];
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}
}

/// <summary>
/// Platform login; no reply decoder, so it takes the free code 4001 of the platform block.
/// </summary>
public class C2GSNewLoginAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4001;
	public C2GSNewLoginAsk(string accountId, string password, int type, int platfrom, string token)
	{
		this.accountId = accountId;
		this.password = password;
		this.type = type;
		this.platfrom = platfrom;
		this.token = token;
	}

	public C2GSNewLoginAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// Five slots, with the two int tags in the middle. Reordering them would move type and
		// platfrom out of step with their properties.
		fieldList = new object[5];
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string accountId
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string password
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public int type
	{
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int platfrom
	{
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public string token
	{
		// A null token is stored as null and read back as null.
		get { return (string)fieldList[4]; }
		set { getFieldList[4] = value; }
	}
}

/// <summary>
/// Asks to add (opt nonzero) or remove a role from the block list.
/// </summary>
public class C2GSPingbiListOptionAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 40;
	public C2GSPingbiListOptionAsk(long roleId, long opt)
	{
		// For example, new C2GSPingbiListOptionAsk(42, 1) fills the slots with boxed 42L and 1L,
		// because both parameters are long.
		this.roleId = roleId;
		this.opt = opt;
	}

	public C2GSPingbiListOptionAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "long";
		// Both tags are long, so opt takes a whole long slot even though it is a flag.
		fieldList[1] = "long";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public long roleId
	{
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public long opt
	{
		get { return (long)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Asks for the product list.
/// </summary>
public class C2GSProdutionListAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 997;
	/// <summary>
	/// Only a parameterless constructor, because the ask has no fields.
	/// </summary>
	public C2GSProdutionListAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// An empty layout; the msgId alone makes the request.
		fieldList = new object[0];
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}
}

/// <summary>
/// Asks to leave the battle.
/// </summary>
public class C2GSQuitGameAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 27;
	/// <summary>
	/// No arguments, so the ask is ready as soon as it is constructed.
	/// </summary>
	public C2GSQuitGameAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// An empty array, so getFieldList returns zero slots.
		fieldList = new object[0];
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}
}

/// <summary>
/// Asks the battle server to take the role back into its room.
/// </summary>
public class C2GSReconectAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1008;
	public C2GSReconectAsk(long roleId, int roomId)
	{
		// roleId (long) goes to slot 0 and roomId (int) to slot 1.
		this.roleId = roleId;
		this.roomId = roomId;
	}

	public C2GSReconectAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		// A long tag and then an int tag, matching the two properties below.
		fieldList[0] = "long";
		fieldList[1] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public long roleId
	{
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int roomId
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Asks for the owned skins again.
/// </summary>
public class C2GSRefreshCharacterAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 31;
	public C2GSRefreshCharacterAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// An empty layout; the server is asked by msgId alone.
		fieldList = new object[0];
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}
}

/// <summary>
/// Asks for the mail code that registers an account.
/// </summary>
public class C2GSRegisterValidationAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1405;
	public C2GSRegisterValidationAsk(string accountId)
	{
		// The account id is stored as given.
		this.accountId = accountId;
	}

	public C2GSRegisterValidationAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One string slot.
		fieldList[0] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string accountId
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks to sign in for a missed day.
/// </summary>
public class C2GSRetroactiveSignAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1505;
	public C2GSRetroactiveSignAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// No fields, so the ask does not name which day it signs in for.
		fieldList = new object[0];
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}
}

/// <summary>
/// Asks for the own role info.
/// </summary>
public class C2GSRoleInfoAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 5;
	public C2GSRoleInfoAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// An empty layout; the msgId alone asks for the role info.
		fieldList = new object[0];
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}
}

/// <summary>
/// Searches roles by name, page index.
/// </summary>
public class C2GSSelectRoleAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 500;
	public C2GSSelectRoleAsk(string name, int index)
	{
		// No range check: a negative index is stored as given. An empty name is not refused
		// either.
		this.name = name;
		this.index = index;
	}

	public C2GSSelectRoleAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		// A string tag and then an int tag, the same order as the constructor's parameters.
		fieldList[0] = "string";
		fieldList[1] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string name
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int index
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Searches a role by id, page index.
/// </summary>
public class C2GSSelectRoleByIdAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 501;
	public C2GSSelectRoleByIdAsk(long roleId, int index)
	{
		// The long id goes to slot 0 and the int index to slot 1.
		this.roleId = roleId;
		this.index = index;
	}

	public C2GSSelectRoleByIdAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		// A long tag at 0 and an int tag at 1; the getters' unboxing types follow this order.
		fieldList[0] = "long";
		fieldList[1] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public long roleId
	{
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int index
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Sends a feedback text.
/// </summary>
public class C2GSSendFeedbackAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2601;
	public C2GSSendFeedbackAsk(string content)
	{
		// The text is stored in slot 0 unchanged.
		this.content = content;
	}

	public C2GSSendFeedbackAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One string slot.
		fieldList[0] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string content
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Sends this many flowers to a role.
/// </summary>
public class C2GSSendFlowerAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1803;
	public C2GSSendFlowerAsk(long roleId, int num)
	{
		// The role id and count fill slots 0 and 1. A zero or negative num is not refused here.
		this.roleId = roleId;
		this.num = num;
	}

	public C2GSSendFlowerAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		// A long tag and then an int tag, matching C2GSDianzanAsk's layout.
		fieldList[0] = "long";
		fieldList[1] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public long roleId
	{
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int num
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Asks to move the account to a new account id.
/// </summary>
public class C2GSSendNewAccountIdAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1410;
	public C2GSSendNewAccountIdAsk(string username)
	{
		// username goes to slot 0 unchanged.
		this.username = username;
	}

	public C2GSSendNewAccountIdAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One string slot.
		fieldList[0] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string username
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Confirms the new account id with the mailed code.
/// </summary>
public class C2GSSendNewAccountIdCodeAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1411;
	public C2GSSendNewAccountIdCodeAsk(string username, string code)
	{
		// username at slot 0 and code at slot 1, both strings, so argument order decides which is
		// which.
		this.username = username;
		this.code = code;
	}

	public C2GSSendNewAccountIdCodeAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "string";
		// Two string tags in a fixed order.
		fieldList[1] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string username
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string code
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Sends a private chat line to a role.
/// </summary>
public class C2GSSendPrivateChatAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 603;
	public C2GSSendPrivateChatAsk(long roleId, string content)
	{
		// roleId (long) sits at slot 0 before content. This is the reverse of C2GSChatAsk, whose
		// string comes first.
		this.roleId = roleId;
		this.content = content;
	}

	public C2GSSendPrivateChatAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		// A long tag and then a string tag. The getters cast slot 0 as long and slot 1 as string.
		fieldList[0] = "long";
		fieldList[1] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public long roleId
	{
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string content
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Sends the code that removes the binding.
/// </summary>
public class C2GSSendRemoveBindCodeAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1409;
	public C2GSSendRemoveBindCodeAsk(string code)
	{
		// The code is stored as given.
		this.code = code;
	}

	public C2GSSendRemoveBindCodeAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One string slot.
		fieldList[0] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string code
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Asks for the system notices.
/// </summary>
public class C2GSSendSystemNoticeInfoAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1605;
	/// <summary>
	/// No arguments; the ask is complete once constructed.
	/// </summary>
	public C2GSSendSystemNoticeInfoAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// An empty layout; getFieldList returns zero slots.
		fieldList = new object[0];
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}
}

/// <summary>
/// Sends the player's country and city.
/// </summary>
public class C2GSSetAddrAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 100;
	public C2GSSetAddrAsk(string country, string city)
	{
		// country at slot 0 and city at slot 1, both strings.
		this.country = country;
		this.city = city;
	}

	public C2GSSetAddrAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// Two string tags in the same order as the constructor's parameters.
		fieldList = new object[2];
		fieldList[0] = "string";
		fieldList[1] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string country
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string city
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Speeds up the own snake; no reply decoder, so it takes the free code 5004 of the snake block.
/// </summary>
public class C2GSSnakeBoost : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 5004;
	/// <summary>
	/// No fields, so each boost is the msgId alone.
	/// </summary>
	public C2GSSnakeBoost()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// An empty layout; nothing but the msgId is carried.
		fieldList = new object[0];
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}
}

/// <summary>
/// Turns the own snake to a direction scaled by 100; no reply decoder, so it takes the free code 5003 of the snake block.
/// </summary>
public class C2GSSnakeMove : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 5003;
	public C2GSSnakeMove(short x, short y)
	{
		// Takes shorts, so callers cast down from int or float. Each component must fit -32768 to
		// 32767.
		this.x = x;
		this.y = y;
	}

	public C2GSSnakeMove()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		// Two short tags, the only short fields in this file.
		fieldList[0] = "short";
		fieldList[1] = "short";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public short x
	{
		// Unboxing needs the exact boxed type. The slot holds a boxed short from the short setter,
		// so this cast holds, while an (int) cast here would throw.
		get { return (short)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public short y
	{
		get { return (short)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Sets a new password for the account checked by the mailed code.
/// </summary>
public class C2GSSubmitPasswordAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1403;
	public C2GSSubmitPasswordAsk(string accountId, string password, string code)
	{
		// accountId, password and code fill slots 0 to 2 in that order. All are strings, so
		// swapped arguments still compile.
		this.accountId = accountId;
		this.password = password;
		this.code = code;
	}

	public C2GSSubmitPasswordAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// Three string tags; the property indices below follow this order.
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
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string accountId
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string password
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string code
	{
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}

/// <summary>
/// Checks the mailed code that resets a password.
/// </summary>
public class C2GSSubmitValidationAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1402;
	public C2GSSubmitValidationAsk(string accountId, string code)
	{
		// accountId goes to slot 0 and code to slot 1.
		this.accountId = accountId;
		this.code = code;
	}

	public C2GSSubmitValidationAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// Two string slots in a fixed order.
		fieldList = new object[2];
		fieldList[0] = "string";
		fieldList[1] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string accountId
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string code
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Reports a photo file uploaded.
/// </summary>
public class C2GSUploadSuccess : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1902;
	public C2GSUploadSuccess(string fileId)
	{
		// The file id is stored as given in slot 0.
		this.fileId = fileId;
	}

	public C2GSUploadSuccess()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// A string slot, the same id type the photo download and delete asks use.
		fieldList[0] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string fileId
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Sends the protocol version before login (1) or create role (2).
/// </summary>
public class C2GSVersionAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 3001;
	public C2GSVersionAsk(int type)
	{
		// type is stored as given. Values other than 1 and 2 are not refused here.
		this.type = type;
	}

	public C2GSVersionAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One int slot.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int type
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Votes for option index in vote id.
/// </summary>
public class C2GSVoteResultAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2603;
	public C2GSVoteResultAsk(int index, long id)
	{
		// index (int) at slot 0 comes before the vote id (long) at slot 1, the same order as the
		// parameters.
		this.index = index;
		this.id = id;
	}

	public C2GSVoteResultAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		// An int tag and then a long tag. Reversing them would make both getters' unbox casts
		// throw.
		fieldList[0] = "int";
		fieldList[1] = "long";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int index
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public long id
	{
		get { return (long)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Asks to watch the battle of a role.
/// </summary>
public class C2GSWatchGame : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1006;
	public C2GSWatchGame(long roleId)
	{
		// The watched role's id goes to slot 0.
		this.roleId = roleId;
	}

	public C2GSWatchGame()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One long slot.
		fieldList[0] = "long";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public long roleId
	{
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>Buy a character (picId); answered by BuyPicBack (301).</summary>
public class C2GSBuyPicAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 301;
	public C2GSBuyPicAsk(int picId)
	{
		// The id is stored as given with no ownership or price check.
		this.picId = picId;
	}

	public C2GSBuyPicAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One int slot.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int picId
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}

/// <summary>Buy num of a shop item (id); answered by BuyItemShopBack (2302).</summary>
public class C2GSBuyItemShopAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2302;
	public C2GSBuyItemShopAsk(int id, int num)
	{
		// id at slot 0 and num at slot 1. A zero or negative num is not refused here.
		this.id = id;
		this.num = num;
	}

	public C2GSBuyItemShopAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		// Two int tags, so swapping id and num compiles and swaps the fields.
		fieldList[0] = "int";
		fieldList[1] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int id
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int num
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Records the longest length of a standalone battle.
/// </summary>
public class C2GSDanjiRecordAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 5007;
	public C2GSDanjiRecordAsk(int len)
	{
		// The length is stored as an int, with no check for a negative value.
		this.len = len;
	}

	public C2GSDanjiRecordAsk()
	{
	}

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// One int slot; the whole ask is the msgId plus this length.
		fieldList[0] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int len
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
