/*
 * Defines server-to-client reply messages. Each is a class implementing IRemoteStruct that keeps
 * its payload in a positional object array instead of separate fields. InitializeStruct fills that
 * array with placeholders: type tag strings such as "int", "string", "long", "Array.int" and
 * "Array.string" for primitive slots, and empty lists or fresh struct instances for composite
 * slots. The getFieldList property creates the array on first use, and every setter writes through
 * it. Every getter reads the private array directly and casts it, so an instance must be
 * initialized, and a tag-holding slot given a real value, before that slot's typed getter is read.
 * CreateListValueST returns a blank element only for slots holding a list of structs, and null
 * otherwise.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// 回复绑定角色协议
/// </summary>
public class GS2CBindRoleBack : IRemoteStruct
{

	/// <summary>
	/// Both values go through the property setters, which build the two-slot array first, so an
	/// instance made this way never has a null array.
	/// </summary>
	public GS2CBindRoleBack (string accountId, string password)
	{
		this.accountId = accountId;
		this.password = password;

	}

	/// <summary>
	/// Leaves the array null. The first getFieldList read or setter call creates it, and the typed
	/// getters depend on that having happened.
	/// </summary>
	public GS2CBindRoleBack ()
	{
	}

	/// <summary>
	/// Positional storage: index 0 is accountId and index 1 is password, matching the tags written
	/// in InitializeStruct and the indexes used by the properties.
	/// </summary>
	private object[] fieldList = null;
	/// <summary>
	/// Replaces the whole array, so calling it again after values were set discards them and puts
	/// the "string" tags back.
	/// </summary>
	public void InitializeStruct ()
	{
		fieldList = new object[2];
		fieldList [0] = "string";
		fieldList [1] = "string";
	}

	/// <summary>
	/// Builds the array only while it is null. Later reads return the same array instance, so
	/// writes into it change this message's values.
	/// </summary>
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// No slot here holds a list of structs, so every index, 0 and 1 included, falls to default and
	/// yields null.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}
	//账号
	public string accountId {
		// Writing through getFieldList instead of fieldList is what triggers initialization when
		// this setter is the first thing called.
		set {
			getFieldList [0] = value;
		}
		// Reads fieldList without the lazy check. On a fresh parameterless instance, getFieldList
		// or a setter must have run first, or the array is still null.
		get {
			return (string)fieldList [0];
		}
	}

	//密码
	public string password {
		set {
			getFieldList [1] = value;
		}
		// Before password is set, slot 1 holds the tag "string". The cast to string succeeds, so
		// this returns the tag text itself, not null.
		get {
			return (string)fieldList [1];
		}
	}

}
/// <summary>
/// 回复邮件验证码激活界面协议
/// </summary>
public class GS2CBindValidationBack : IRemoteStruct
{

	public GS2CBindValidationBack ()
	{
	}

	/// <summary>
	/// This reply has no values, so its array stays at length zero.
	/// </summary>
	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Even with no fields the array is non-null after this, so getFieldList yields an empty
		// array, never null.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// With no slots at all, any index, negative ones included, returns null.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复购买金币
/// </summary>
public class GS2CBuyCoinBack : IRemoteStruct
{

	/// <summary>
	/// Only a parameterless constructor exists, since there is nothing to pass in.
	/// </summary>
	public GS2CBuyCoinBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		fieldList = new object[0];
	}

	/// <summary>
	/// After the first access this always returns the same zero-length array.
	/// </summary>
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复购买鲜花协议
/// </summary>
public class GS2CBuyFlowerBack : IRemoteStruct
{

	/// <summary>
	/// No value constructor, because the array has no slots to fill.
	/// </summary>
	public GS2CBuyFlowerBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// Always null: the switch has only a default branch.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复购买道具商店协议
/// </summary>
public class GS2CBuyItemShopBack : IRemoteStruct
{

	/// <summary>
	/// Creating the instance does not build the array; that waits for the first getFieldList read.
	/// </summary>
	public GS2CBuyItemShopBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Length 0, so callers iterating the slots do nothing for this reply.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复购买宝箱
/// </summary>
public class GS2CBuyMagicBoxBack : IRemoteStruct
{

	/// <summary>
	/// A null argument is stored as null in slot 0, replacing the empty list, so items then returns
	/// null.
	/// </summary>
	public GS2CBuyMagicBoxBack (List<StMagicBoxInfo> items)
	{
		this.items = items;

	}

	public GS2CBuyMagicBoxBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Slot 0 starts as an empty List<StMagicBoxInfo> rather than a tag string, so items works
		// right after initialization and returns that empty list.
		fieldList = new object[1];
		fieldList [0] = new List<StMagicBoxInfo> ();
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// Index 0 is the items slot, so each call returns a new, separate StMagicBoxInfo to serve as
	/// one list element. Any other index gives null.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		case 0:
			return new StMagicBoxInfo ();
		default:
			break;
		}
		return null;
	}
	//结果
	public List<StMagicBoxInfo> items {
		// Stores the caller's list reference, not a copy, so later changes the caller makes to
		// that list show through items.
		set {
			getFieldList [0] = value;
		}
		get {
			return (List<StMagicBoxInfo>)fieldList [0];
		}
	}

}
/// <summary>
/// 回复购买自定义头像
/// </summary>
public class GS2CBuyPicBack : IRemoteStruct
{

	/// <summary>
	/// The int is boxed into slot 0, replacing the "int" tag.
	/// </summary>
	public GS2CBuyPicBack (int picId)
	{
		this.picId = picId;

	}

	public GS2CBuyPicBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// A type tag, not a default value. Until picId is set, slot 0 holds the string "int", not
		// the number 0.
		fieldList [0] = "int";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}
	//结果
	public int picId {
		set {
			getFieldList [0] = value;
		}
		// Unboxes slot 0. While the slot still holds the "int" tag the cast throws
		// InvalidCastException, so read it only after a value is stored.
		get {
			return (int)fieldList [0];
		}
	}

}
/// <summary>
/// 回复购买调频协议
/// </summary>
public class GS2CBuyRadioBack : IRemoteStruct
{

	public GS2CBuyRadioBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Zero-length array; the reply has no values.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// No list slot exists, so no element factory case is needed.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复更换cos图
/// </summary>
public class GS2CChangeCosDiyPicIdBack : IRemoteStruct
{

	public GS2CChangeCosDiyPicIdBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Empty payload: the array exists but has no slots.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复更换自定义头像
/// </summary>
public class GS2CChangeDiyPicIdBack : IRemoteStruct
{

	public GS2CChangeDiyPicIdBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Zero slots, so getFieldList returns an empty array.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复改变状态协议
/// </summary>
public class GS2CChangeIpStateBack : IRemoteStruct
{

	public GS2CChangeIpStateBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Same empty layout: no slots to fill or read.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复改变昵称协议
/// </summary>
public class GS2CChangeNickNameBack : IRemoteStruct
{

	public GS2CChangeNickNameBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// No fields; initialization only makes the array non-null.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复改变密码协议
/// </summary>
public class GS2CChangePassword : IRemoteStruct
{

	public GS2CChangePassword ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Empty array, so this reply exposes no properties.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复改变头像协议
/// </summary>
public class GS2CChangePicBack : IRemoteStruct
{

	/// <summary>
	/// Boxes picId into slot 0 through the setter, which also performs the lazy initialization.
	/// </summary>
	public GS2CChangePicBack (int picId)
	{
		this.picId = picId;

	}

	public GS2CChangePicBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// "int" marks the slot's type until a real value replaces it.
		fieldList [0] = "int";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}
	//result
	public int picId {
		// Stores a boxed int, which is what the getter's (int) cast expects.
		set {
			getFieldList [0] = value;
		}
		get {
			return (int)fieldList [0];
		}
	}

}
/// <summary>
/// 回复改变性别协议
/// </summary>
public class GS2CChangeSexBack : IRemoteStruct
{

	public GS2CChangeSexBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// No values, so no properties read from the array.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复改变头衔
/// </summary>
public class GS2CChangeTouhuanBack : IRemoteStruct
{

	/// <summary>
	/// Goes through the setter, so slot 0 holds the boxed id once the constructor returns.
	/// </summary>
	public GS2CChangeTouhuanBack (int touhuanId)
	{
		this.touhuanId = touhuanId;

	}

	public GS2CChangeTouhuanBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// Tag placeholder. Reading touhuanId before it is set would try to unbox the string "int".
		fieldList [0] = "int";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}
	//头衔id
	public int touhuanId {
		set {
			getFieldList [0] = value;
		}
		// Reads slot 0 directly, so a parameterless instance needs initialization and a set value
		// first.
		get {
			return (int)fieldList [0];
		}
	}

}
/// <summary>
/// 服务器返回
/// </summary>
public class GS2CChatBack : IRemoteStruct
{

	public GS2CChatBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Zero slots; nothing to store or read.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 消息返回
/// </summary>
public class GS2CChatListBack : IRemoteStruct
{

	/// <summary>
	/// Each argument goes to its own slot, in order 0 to 3. A null argument is stored as null and
	/// replaces that slot's placeholder.
	/// </summary>
	public GS2CChatListBack (List<StChat> chatList, List<string> cosDiyPicList, List<int> friendState, List<int> touhuanIds)
	{
		this.chatList = chatList;
		this.cosDiyPicList = cosDiyPicList;
		this.friendState = friendState;
		this.touhuanIds = touhuanIds;

	}

	public GS2CChatListBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Only slot 0 gets a real empty list. Slots 1 to 3 get tag strings, so their getters,
		// which cast to List<string> or List<int>, need a list stored first.
		fieldList = new object[4];
		fieldList [0] = new List<StChat> ();
		fieldList [1] = "Array.string";
		fieldList [2] = "Array.int";
		fieldList [3] = "Array.int";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// Only the chatList slot holds structs. Indexes 1 to 3 hold plain strings or ints and return
	/// null, like any other index.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		case 0:
			return new StChat ();
		default:
			break;
		}
		return null;
	}
	/// <summary>
	/// Once initialized, this returns the empty List&lt;StChat&gt; created in InitializeStruct
	/// until a different list is assigned.
	/// </summary>
	public List<StChat> chatList {
		set {
			getFieldList [0] = value;
		}
		get {
			return (List<StChat>)fieldList [0];
		}
	}
	//cos的ids
	public List<string> cosDiyPicList {
		set {
			getFieldList [1] = value;
		}
		// Slot 1 must hold a List<string>. The initial "Array.string" tag is a string, not a list,
		// and fails this cast.
		get {
			return (List<string>)fieldList [1];
		}
	}
	//好友状态
	public List<int> friendState {
		set {
			getFieldList [2] = value;
		}
		// Casts slot 2 to List<int>, so only a list may be stored there.
		get {
			return (List<int>)fieldList [2];
		}
	}
	//头衔id数组
	public List<int> touhuanIds {
		set {
			getFieldList [3] = value;
		}
		// Same rule as friendState, applied to slot 3.
		get {
			return (List<int>)fieldList [3];
		}
	}

}
/// <summary>
/// 回复cos信息
/// </summary>
public class GS2CComposeSkin : IRemoteStruct
{

	/// <summary>
	/// Boxes id into slot 0, replacing the "int" tag.
	/// </summary>
	public GS2CComposeSkin (int id)
	{
		this.id = id;

	}

	public GS2CComposeSkin ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// Single int slot, tagged until a value is set.
		fieldList [0] = "int";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}
	//没有找到就返回0
	public int id {
		set {
			getFieldList [0] = value;
		}
		// Unboxes the int in slot 0. This works only after id has been assigned.
		get {
			return (int)fieldList [0];
		}
	}

}
/// <summary>
/// 回复创建角色
/// </summary>
public class GS2CCreateRoleBack : IRemoteStruct
{

	/// <summary>
	/// Fills slot 0 with accountId and slot 1 with sign, in that order. Each setter touches only
	/// its own slot.
	/// </summary>
	public GS2CCreateRoleBack (string accountId, string sign)
	{
		this.accountId = accountId;
		this.sign = sign;

	}

	public GS2CCreateRoleBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Two "string" tags. Unlike int slots, these read back without error before being set,
		// returning the literal text "string".
		fieldList = new object[2];
		fieldList [0] = "string";
		fieldList [1] = "string";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}
	//account
	public string accountId {
		set {
			getFieldList [0] = value;
		}
		get {
			return (string)fieldList [0];
		}
	}

	/// <summary>
	/// No existing note; slot 1 holds the sign string passed to the constructor or setter.
	/// </summary>
	public string sign {
		set {
			getFieldList [1] = value;
		}
		get {
			return (string)fieldList [1];
		}
	}

}
/// <summary>
/// 回复单机记录
/// </summary>
public class GS2CDanjiRecordBack : IRemoteStruct
{

	public GS2CDanjiRecordBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// No payload slots.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// Always null, since this reply has no list field.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复删除自定义头像
/// </summary>
public class GS2CDeleteDiyPicIdBack : IRemoteStruct
{

	public GS2CDeleteDiyPicIdBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Empty payload array.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复删除关注
/// </summary>
public class GS2CDeleteGuanzhuBack : IRemoteStruct
{

	public GS2CDeleteGuanzhuBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Zero-length array; nothing to set.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复删除邮件
/// </summary>
public class GS2CDeleteMailBack : IRemoteStruct
{

	public GS2CDeleteMailBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// No slots, so getFieldList returns an empty array.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 返回点赞信息
/// </summary>
public class GS2CDianzanBack : IRemoteStruct
{

	/// <summary>
	/// Example: new GS2CDianzanBack(12, 1) leaves the array as {12, 1}, with count at index 0 and
	/// state at index 1.
	/// </summary>
	public GS2CDianzanBack (int count, int state)
	{
		this.count = count;
		this.state = state;

	}

	public GS2CDianzanBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Two "int" tags. Both getters unbox, so each slot needs a value before it is read.
		fieldList = new object[2];
		fieldList [0] = "int";
		fieldList [1] = "int";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}
	//总数
	public int count {
		set {
			getFieldList [0] = value;
		}
		get {
			return (int)fieldList [0];
		}
	}

	//状态，1是已经点赞了，0是没有
	public int state {
		// Stores whatever int is given. Nothing here limits state to 0 or 1.
		set {
			getFieldList [1] = value;
		}
		get {
			return (int)fieldList [1];
		}
	}

}
/// <summary>
/// 回复解除屏蔽
/// </summary>
public class GS2CDoubleFriendPingbiBack : IRemoteStruct
{

	public GS2CDoubleFriendPingbiBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// No values, so the array is empty.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复进入房间协议
/// </summary>
public class GS2CEnterRoomBack : IRemoteStruct
{

	public GS2CEnterRoomBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Zero slots.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 回复进化
/// </summary>
public class GS2CEvoLutionBack : IRemoteStruct
{

	public GS2CEvoLutionBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Empty payload; only the array's existence matters to getFieldList.
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

}
/// <summary>
/// 服务器返回鲜花信息
/// </summary>
public class GS2CFlowerStateBack : IRemoteStruct
{

	/// <summary>
	/// Fills slots 0 to 2 with count, roleId and nickname in that order.
	/// </summary>
	public GS2CFlowerStateBack (int count, long roleId, string nickname)
	{
		this.count = count;
		this.roleId = roleId;
		this.nickname = nickname;

	}

	public GS2CFlowerStateBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		fieldList = new object[3];
		fieldList [0] = "int";
		// The "long" tag marks roleId. Its getter unboxes to long, so the slot must hold a boxed
		// long: a boxed int there fails the cast even though the value fits.
		fieldList [1] = "long";
		fieldList [2] = "string";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}
	//数量
	public int count {
		set {
			getFieldList [0] = value;
		}
		get {
			return (int)fieldList [0];
		}
	}

	/// <summary>
	/// Assigning a long keeps the boxed type the getter needs.
	/// </summary>
	public long roleId {
		set {
			getFieldList [1] = value;
		}
		get {
			return (long)fieldList [1];
		}
	}

	/// <summary>
	/// Slot 2. Read before it is set, this returns the "string" tag text.
	/// </summary>
	public string nickname {
		set {
			getFieldList [2] = value;
		}
		get {
			return (string)fieldList [2];
		}
	}

}
/// <summary>
/// 通知结果协议
/// </summary>
public class GS2CGameEnd : IRemoteStruct
{

	/// <summary>
	/// Four slots filled in order: ranks, roleRank, touhuanIds, mytouhuanId. Null lists or a null
	/// roleRank are stored as null.
	/// </summary>
	public GS2CGameEnd (List<StBattleEndInfo> ranks, StBattleEndInfo roleRank, List<int> touhuanIds, int mytouhuanId)
	{
		this.ranks = ranks;
		this.roleRank = roleRank;
		this.touhuanIds = touhuanIds;
		this.mytouhuanId = mytouhuanId;

	}

	public GS2CGameEnd ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		fieldList = new object[4];
		fieldList [0] = new List<StBattleEndInfo> ();
		// Slot 1 gets a fresh StBattleEndInfo, so roleRank returns a blank instance before it is
		// set, unlike the tag-based slots.
		fieldList [1] = new StBattleEndInfo ();
		fieldList [2] = "Array.int";
		fieldList [3] = "int";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// Only index 0, the ranks list, yields an element. Slot 1 is a single StBattleEndInfo, not a
	/// list, so index 1 returns null.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		case 0:
			return new StBattleEndInfo ();
		default:
			break;
		}
		return null;
	}
	//排行结果
	public List<StBattleEndInfo> ranks {
		set {
			getFieldList [0] = value;
		}
		get {
			return (List<StBattleEndInfo>)fieldList [0];
		}
	}

	//玩家的排行
	public StBattleEndInfo roleRank {
		set {
			getFieldList [1] = value;
		}
		get {
			return (StBattleEndInfo)fieldList [1];
		}
	}

	//头衔数组
	public List<int> touhuanIds {
		set {
			getFieldList [2] = value;
		}
		get {
			return (List<int>)fieldList [2];
		}
	}

	/// <summary>
	/// Slot 3 starts as the "int" tag, so read mytouhuanId only after a value has been assigned.
	/// </summary>
	public int mytouhuanId {
		set {
			getFieldList [3] = value;
		}
		get {
			return (int)fieldList [3];
		}
	}

}
/// <summary>
/// 回复进入游戏初始化协议
/// </summary>
public class GS2CGameInitBack : IRemoteStruct
{

	/// <summary>
	/// Boxes appId and stores both bucket names through the setters, which initialize the array
	/// first.
	/// </summary>
	public GS2CGameInitBack (int appId, string bucketName, string speakBucketName)
	{
		this.appId = appId;
		this.bucketName = bucketName;
		this.speakBucketName = speakBucketName;

	}

	public GS2CGameInitBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// One int tag and two string tags. The two string slots read back as "string" until set,
		// while appId would fail to unbox.
		fieldList = new object[3];
		fieldList [0] = "int";
		fieldList [1] = "string";
		fieldList [2] = "string";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}
	//腾讯的appid
	public int appId {
		set {
			getFieldList [0] = value;
		}
		get {
			return (int)fieldList [0];
		}
	}

	//图片桶
	public string bucketName {
		set {
			getFieldList [1] = value;
		}
		get {
			return (string)fieldList [1];
		}
	}

	//语音桶
	public string speakBucketName {
		set {
			getFieldList [2] = value;
		}
		get {
			return (string)fieldList [2];
		}
	}

}
/// <summary>
/// 回复领取邮件
/// </summary>
public class GS2CGetAttachmentBack : IRemoteStruct
{

	public GS2CGetAttachmentBack (List<StMagicBoxInfo> rewardList)
	{
		this.rewardList = rewardList;

	}

	public GS2CGetAttachmentBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Slot 0 starts as an empty reward list, so rewardList is usable as soon as the array
		// exists.
		fieldList = new object[1];
		fieldList [0] = new List<StMagicBoxInfo> ();
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// Index 0 maps to rewardList's element type. All other indexes return null.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		case 0:
			return new StMagicBoxInfo ();
		default:
			break;
		}
		return null;
	}
	//奖励
	public List<StMagicBoxInfo> rewardList {
		// Stores the given list reference directly; null is allowed and replaces the empty list.
		set {
			getFieldList [0] = value;
		}
		get {
			return (List<StMagicBoxInfo>)fieldList [0];
		}
	}

}
/// <summary>
/// 回复获取聊天次数
/// </summary>
public class GS2CGetChatCountBack : IRemoteStruct
{

	/// <summary>
	/// Stores the count as a boxed int in slot 0.
	/// </summary>
	public GS2CGetChatCountBack (int count)
	{
		this.count = count;

	}

	public GS2CGetChatCountBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// Tag only, so count cannot be read until it is assigned.
		fieldList [0] = "int";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}
	//还能聊天的次数
	public int count {
		set {
			getFieldList [0] = value;
		}
		get {
			return (int)fieldList [0];
		}
	}

}
/// <summary>
/// 回复仇人列表
/// </summary>
public class GS2CGetChourenBack : IRemoteStruct
{

	/// <summary>
	/// Stores the StChouren list and the three parallel-typed lists in slots 0 to 3. Nothing checks
	/// that the lists' lengths match.
	/// </summary>
	public GS2CGetChourenBack (List<StChouren> Chouren, List<int> sex, List<string> cosDiyPicList, List<int> touhuanIds)
	{
		this.Chouren = Chouren;
		this.sex = sex;
		this.cosDiyPicList = cosDiyPicList;
		this.touhuanIds = touhuanIds;

	}

	public GS2CGetChourenBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Slot order here puts "Array.int" at index 1 and "Array.string" at index 2. This is the
		// reverse of the chat list reply, so slot indexes are not shared across classes.
		fieldList = new object[4];
		fieldList [0] = new List<StChouren> ();
		fieldList [1] = "Array.int";
		fieldList [2] = "Array.string";
		fieldList [3] = "Array.int";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// Index 0 is the only struct list, so only it returns a new StChouren.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		case 0:
			return new StChouren ();
		default:
			break;
		}
		return null;
	}
	//仇人结构
	public List<StChouren> Chouren {
		set {
			getFieldList [0] = value;
		}
		get {
			return (List<StChouren>)fieldList [0];
		}
	}

	//性别
	public List<int> sex {
		// Casts slot 1 to List<int>. The initial tag there is a string and fails this cast.
		set {
			getFieldList [1] = value;
		}
		get {
			return (List<int>)fieldList [1];
		}
	}

	//cos的id
	public List<string> cosDiyPicList {
		set {
			getFieldList [2] = value;
		}
		get {
			return (List<string>)fieldList [2];
		}
	}

	//称号数组
	public List<int> touhuanIds {
		set {
			getFieldList [3] = value;
		}
		get {
			return (List<int>)fieldList [3];
		}
	}

}
/// <summary>
/// 回复每日坚持的排行
/// </summary>
public class GS2CGetDailyRankBack : IRemoteStruct
{

	/// <summary>
	/// Fills slot 0 with the rank list and slot 1 with the id list.
	/// </summary>
	public GS2CGetDailyRankBack (List<StIncreaseRank> dailyScore, List<int> touhuanIds)
	{
		this.dailyScore = dailyScore;
		this.touhuanIds = touhuanIds;

	}

	public GS2CGetDailyRankBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		fieldList = new object[2];
		// Slot 0 starts as an empty List<StIncreaseRank>. Slot 1 stays a tag until touhuanIds is
		// set.
		fieldList [0] = new List<StIncreaseRank> ();
		fieldList [1] = "Array.int";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// Returns a blank StIncreaseRank for slot 0 only.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		case 0:
			return new StIncreaseRank ();
		default:
			break;
		}
		return null;
	}
	//排行
	public List<StIncreaseRank> dailyScore {
		set {
			getFieldList [0] = value;
		}
		get {
			return (List<StIncreaseRank>)fieldList [0];
		}
	}

	//头衔数据
	public List<int> touhuanIds {
		set {
			getFieldList [1] = value;
		}
		get {
			return (List<int>)fieldList [1];
		}
	}

}
/// <summary>
/// 回复点赞的排行
/// </summary>
public class GS2CGetDianzanRankBack : IRemoteStruct
{

	/// <summary>
	/// Same two-slot shape as the daily rank reply, but slot 0 holds StRank elements.
	/// </summary>
	public GS2CGetDianzanRankBack (List<StRank> dailyScore, List<int> touhuanIds)
	{
		this.dailyScore = dailyScore;
		this.touhuanIds = touhuanIds;

	}

	public GS2CGetDianzanRankBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		fieldList = new object[2];
		fieldList [0] = new List<StRank> ();
		fieldList [1] = "Array.int";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// Index 0 produces StRank here, not StIncreaseRank, even though the property has the same name
	/// in the daily reply.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		case 0:
			return new StRank ();
		default:
			break;
		}
		return null;
	}
	//排行
	public List<StRank> dailyScore {
		// Assigning a List<StRank> replaces the initial empty list.
		set {
			getFieldList [0] = value;
		}
		get {
			return (List<StRank>)fieldList [0];
		}
	}

	//头衔数据
	public List<int> touhuanIds {
		set {
			getFieldList [1] = value;
		}
		get {
			return (List<int>)fieldList [1];
		}
	}

}
/// <summary>
/// 回复查看好友的好友
/// </summary>
public class GS2CGetDoubleFriendABack : IRemoteStruct
{

	/// <summary>
	/// Fills the four slots in declaration order, each through its setter.
	/// </summary>
	public GS2CGetDoubleFriendABack (List<StFriend> doubleFriends, List<int> sex, List<string> cosDiyPicList, List<int> touhuanIds)
	{
		this.doubleFriends = doubleFriends;
		this.sex = sex;
		this.cosDiyPicList = cosDiyPicList;
		this.touhuanIds = touhuanIds;

	}

	public GS2CGetDoubleFriendABack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Composite slot first, then int, string and int array tags, matching the property casts
		// at indexes 1 to 3.
		fieldList = new object[4];
		fieldList [0] = new List<StFriend> ();
		fieldList [1] = "Array.int";
		fieldList [2] = "Array.string";
		fieldList [3] = "Array.int";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// Only doubleFriends, at index 0, has a struct element type.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		case 0:
			return new StFriend ();
		default:
			break;
		}
		return null;
	}
	//结果
	public List<StFriend> doubleFriends {
		set {
			getFieldList [0] = value;
		}
		get {
			return (List<StFriend>)fieldList [0];
		}
	}

	//性别
	public List<int> sex {
		set {
			getFieldList [1] = value;
		}
		get {
			return (List<int>)fieldList [1];
		}
	}

	//cos的id
	public List<string> cosDiyPicList {
		set {
			getFieldList [2] = value;
		}
		get {
			return (List<string>)fieldList [2];
		}
	}

	//称号的id数组
	public List<int> touhuanIds {
		set {
			getFieldList [3] = value;
		}
		get {
			return (List<int>)fieldList [3];
		}
	}

}
/// <summary>
/// 回复粉丝列表
/// </summary>
public class GS2CGetFansBack : IRemoteStruct
{

	/// <summary>
	/// Same layout as the friend-of-friend reply: StFriend list, sex, cos ids, title ids.
	/// </summary>
	public GS2CGetFansBack (List<StFriend> fans, List<int> sex, List<string> cosDiyPicList, List<int> touhuanIds)
	{
		this.fans = fans;
		this.sex = sex;
		this.cosDiyPicList = cosDiyPicList;
		this.touhuanIds = touhuanIds;

	}

	public GS2CGetFansBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		// Slot 0 starts as an empty StFriend list. Slots 1 to 3 need real lists before their
		// getters are read.
		fieldList = new object[4];
		fieldList [0] = new List<StFriend> ();
		fieldList [1] = "Array.int";
		fieldList [2] = "Array.string";
		fieldList [3] = "Array.int";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// Returns a blank StFriend for index 0 and null for the array-of-primitive slots.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		case 0:
			return new StFriend ();
		default:
			break;
		}
		return null;
	}
	//屏蔽和没屏蔽的粉丝
	public List<StFriend> fans {
		set {
			getFieldList [0] = value;
		}
		get {
			return (List<StFriend>)fieldList [0];
		}
	}

	//性别
	public List<int> sex {
		set {
			getFieldList [1] = value;
		}
		get {
			return (List<int>)fieldList [1];
		}
	}

	//cos图片的ids
	public List<string> cosDiyPicList {
		set {
			getFieldList [2] = value;
		}
		get {
			return (List<string>)fieldList [2];
		}
	}

	//头衔id数组
	public List<int> touhuanIds {
		// Slot 3; casts to List<int>, so the "Array.int" tag must be replaced first.
		set {
			getFieldList [3] = value;
		}
		get {
			return (List<int>)fieldList [3];
		}
	}

}
/// <summary>
/// 返回来自全部鲜花信息
/// </summary>
public class GS2CGetFlowerFromBack : IRemoteStruct
{

	/// <summary>
	/// Stores the flower list in slot 0 and the id list in slot 1.
	/// </summary>
	public GS2CGetFlowerFromBack (List<StSendFlowerInfo> SendFlowerList, List<int> touhuanIds)
	{
		this.SendFlowerList = SendFlowerList;
		this.touhuanIds = touhuanIds;

	}

	public GS2CGetFlowerFromBack ()
	{
	}

	private object[] fieldList = null;
	public void InitializeStruct ()
	{
		fieldList = new object[2];
		// Slot 0 starts as an empty List<StSendFlowerInfo>. Slot 1 holds an "Array.int" tag.
		fieldList [0] = new List<StSendFlowerInfo> ();
		fieldList [1] = "Array.int";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}

			return fieldList;
		}
	}

	/// <summary>
	/// Only index 0 yields an element, a new StSendFlowerInfo.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		case 0:
			return new StSendFlowerInfo ();
		default:
			break;
		}
		return null;
	}
	//赠送信息
	public List<StSendFlowerInfo> SendFlowerList {
		set {
			getFieldList [0] = value;
		}
		get {
			return (List<StSendFlowerInfo>)fieldList [0];
		}
	}

	//头衔id组
	public List<int> touhuanIds {
		set {
			getFieldList [1] = value;
		}
		// Reads slot 1 directly. It needs initialization and an assigned List<int>, not the
		// initial tag.
		get {
			return (List<int>)fieldList [1];
		}
	}

}
