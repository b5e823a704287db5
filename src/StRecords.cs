/*
 * Every wire record keeps its fields in one object array, fieldList, and each property reads or
 * writes a fixed slot of it by index. InitializeStruct first fills the slots with type names
 * ("int", "long", "string") or, for a list field, an empty typed list, so the array also describes
 * the record's layout. getFieldList builds the array on first use, and every setter goes through
 * it, so setting a property on a new record works. Getters read fieldList directly, so they need
 * getFieldList, InitializeStruct or a setter to have run first. CreateListValueST supplies a new
 * element for a list field and returns null for every other slot.
 */
using System.Collections.Generic;

/// <summary>
/// Wire record for a checked store receipt: its state (success, complete or error).
/// </summary>
public class StIAPProduct : IRemoteStruct
{
	/// <summary>
	/// One slot per field, in property order; null until InitializeStruct runs.
	/// </summary>
	private object[] fieldList;

	/// <summary>
	/// Replaces the whole array, so calling this again discards any values already stored.
	/// </summary>
	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "string";
	}

	public object[] getFieldList
	{
		// Builds the layout on first access only; later calls return the same array with whatever
		// values have been stored in it.
		get
		{
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	/// <summary>
	/// Returns null because this record has no list field for which an element could be made.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string state
	{
		// Reads fieldList without building it, so on a fresh record this getter needs a setter or
		// getFieldList to have run first.
		get { return (string)fieldList[0]; }
		// Goes through getFieldList rather than fieldList, so assigning a value also builds the
		// array when it does not exist yet.
		set { getFieldList[0] = value; }
	}
}

/// <summary>
/// Wire record for a season rank entry with its gain (count).
/// </summary>
public class StIncreaseRank : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Eleven slots. The index is the only link between a property and its value, so adding or
		// moving a slot here means changing every property index after it.
		fieldList = new object[11];
		fieldList[0] = "long";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "string";
		fieldList[8] = "int";
		fieldList[9] = "int";
		fieldList[10] = "int";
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

	public int rank
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string nickname
	{
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int count
	{
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public int roomType
	{
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public int state
	{
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }
	}

	/// <summary>
	/// An int slot, separate from the string slot cosDiyPicId that follows it; the two are read and
	/// written independently.
	/// </summary>
	public int diyPicId
	{
		get { return (int)fieldList[6]; }
		set { getFieldList[6] = value; }
	}

	public string cosDiyPicId
	{
		get { return (string)fieldList[7]; }
		set { getFieldList[7] = value; }
	}

	/// <summary>
	/// score and title are kept only in this record; StRank has rankType at index 8 and no title.
	/// </summary>
	public int score
	{
		get { return (int)fieldList[8]; }
		set { getFieldList[8] = value; }
	}

	public int title
	{
		get { return (int)fieldList[9]; }
		set { getFieldList[9] = value; }
	}

	public int sex
	{
		get { return (int)fieldList[10]; }
		set { getFieldList[10] = value; }
	}
}

/// <summary>
/// Wire record for an owned skin: id, days and count.
/// </summary>
public class StItem : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Three int slots in the order id, day, num.
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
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

	/// <summary>
	/// Example: after new StItem() and num = 5, the array is {"int", "int", 5}; num returns 5, but
	/// reading id casts the string "int" to int and throws InvalidCastException, so a slot must be
	/// set before it is read.
	/// </summary>
	public int id
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int day
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public int num
	{
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}

/// <summary>
/// Wire record for a bag item; no reader in the game uses its fields.
/// </summary>
public class StItemInfo : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// A zero-length array: the record has no fields, and getFieldList returns it empty.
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
/// Wire record for a capsule machine buy; no reader in the game uses its fields.
/// </summary>
public class StMagicBoxBuyInfo : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// No fields here either; the array stays empty.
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
/// Wire record for a dropped reward: type, id and count.
/// </summary>
public class StMagicBoxInfo : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// type is at index 0 and id at index 1; StReward keeps these two the other way round.
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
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

	public int id
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public int num
	{
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}

/// <summary>
/// Wire record for a mail's text and attachment.
/// </summary>
public class StMailInfo : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Five slots. The last holds a real list instead of a type name, so attachment can be read
		// as soon as the array exists.
		fieldList = new object[5];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "string";
		fieldList[3] = "int";
		// Starts empty; elements for it come from CreateListValueST with index 4.
		fieldList[4] = new List<StMagicBoxInfo>();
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
		// Only index 4, the attachment slot, gives an element, a new StMagicBoxInfo; any other
		// index returns null.
		switch (propIdx)
		{
		case 4:
			return new StMagicBoxInfo();
		}
		return null;
	}

	public long id
	{
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string title
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string content
	{
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int isReceive
	{
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public List<StMagicBoxInfo> attachment
	{
		// Returns the list object stored in the slot itself, so adding to it changes this record.
		get { return (List<StMagicBoxInfo>)fieldList[4]; }
		set { getFieldList[4] = value; }
	}
}

/// <summary>
/// Wire record for a mail list entry.
/// </summary>
public class StMailList : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Six slots; createTime is held as a string, not as a number.
		fieldList = new object[6];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "string";
		fieldList[5] = "int";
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

	public string title
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	/// <summary>
	/// isOpen, isAttachment and isReceive are plain int slots; nothing here limits their values.
	/// </summary>
	public int isOpen
	{
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int isAttachment
	{
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public string createTime
	{
		get { return (string)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public int isReceive
	{
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }
	}
}

/// <summary>
/// Wire record for a foe (eaten count) in a drawn list.
/// </summary>
public class StNewChouren : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Nine slots. picId is at 3 and nickname at 4, while StNewFriend has nickname at 2 and
		// picId at 3, so values cannot be copied between the two records by index.
		fieldList = new object[9];
		fieldList[0] = "long";
		fieldList[1] = "int";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "string";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "int";
		fieldList[8] = "string";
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

	public int lv
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	/// <summary>
	/// count sits at index 2 here, between lv and picId.
	/// </summary>
	public int count
	{
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int picId
	{
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public string nickname
	{
		get { return (string)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public int roomType
	{
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }
	}

	public int state
	{
		get { return (int)fieldList[6]; }
		set { getFieldList[6] = value; }
	}

	public int sex
	{
		get { return (int)fieldList[7]; }
		set { getFieldList[7] = value; }
	}

	public string cosDiyPicId
	{
		get { return (string)fieldList[8]; }
		set { getFieldList[8] = value; }
	}
}

/// <summary>
/// Wire record for a friend or fan in a drawn list, with the follow state.
/// </summary>
public class StNewFriend : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Nine slots; friendState is the last, at index 8, after the same head and name fields
		// used by StNewChouren.
		fieldList = new object[9];
		fieldList[0] = "long";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "string";
		fieldList[8] = "int";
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

	public int lv
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string nickname
	{
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int picId
	{
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public int roomType
	{
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public int state
	{
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }
	}

	public int sex
	{
		get { return (int)fieldList[6]; }
		set { getFieldList[6] = value; }
	}

	public string cosDiyPicId
	{
		get { return (string)fieldList[7]; }
		set { getFieldList[7] = value; }
	}

	public int friendState
	{
		get { return (int)fieldList[8]; }
		set { getFieldList[8] = value; }
	}
}

/// <summary>
/// Wire record for a store picture; no reader in the game uses its fields.
/// </summary>
public class StNewPicInfo : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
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
/// Wire record for a sign-in day and its state.
/// </summary>
public class StNewSignInfo : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Two int slots: day at 0, state at 1.
		fieldList = new object[2];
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

	public int day
	{
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int state
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Wire record for a vote option: index, text and vote count.
/// </summary>
public class StOption : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Three slots: an int index, the option's text and an int result.
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "string";
		fieldList[2] = "int";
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

	public string content
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public int result
	{
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}

/// <summary>
/// Wire record for a photo wall file and its state.
/// </summary>
public class StPhotoWall : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// A string fileId at 0 and an int state at 1.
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

	public string fileId
	{
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int state
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}

/// <summary>
/// Wire record for a blocked role.
/// </summary>
public class StPingbi : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Six slots; unlike the rank and friend records, this one has no roomType or state.
		fieldList = new object[6];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "string";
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

	public string nickname
	{
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public int picId
	{
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int lv
	{
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public int sex
	{
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public string cosDiyPicId
	{
		get { return (string)fieldList[5]; }
		set { getFieldList[5] = value; }
	}
}

/// <summary>
/// Wire record for a store product and its store ids.
/// </summary>
public class StProduction : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Two int slots followed by six string slots; rmb is a string, so the price is kept as
		// text.
		fieldList = new object[8];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "string";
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

	public int picId
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	/// <summary>
	/// appleId, wpId and alipayId are three separate string slots, one for each store.
	/// </summary>
	public string appleId
	{
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public string wpId
	{
		get { return (string)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public string alipayId
	{
		get { return (string)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public string title
	{
		get { return (string)fieldList[5]; }
		set { getFieldList[5] = value; }
	}

	public string desc
	{
		get { return (string)fieldList[6]; }
		set { getFieldList[6] = value; }
	}

	public string rmb
	{
		get { return (string)fieldList[7]; }
		set { getFieldList[7] = value; }
	}
}

/// <summary>
/// Wire record for a rank entry.
/// </summary>
public class StRank : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// Ten slots. Indexes 0 to 5 match StIncreaseRank, but 6 to 9 hold picId, cosDiyList,
		// rankType and sex, so the two records are not interchangeable past index 5.
		fieldList = new object[10];
		fieldList[0] = "long";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "string";
		fieldList[8] = "int";
		fieldList[9] = "int";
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

	public int rank
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string nickname
	{
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int count
	{
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public int roomType
	{
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public int state
	{
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }
	}

	public int picId
	{
		get { return (int)fieldList[6]; }
		set { getFieldList[6] = value; }
	}

	/// <summary>
	/// A string slot, at the index where StIncreaseRank keeps cosDiyPicId.
	/// </summary>
	public string cosDiyList
	{
		get { return (string)fieldList[7]; }
		set { getFieldList[7] = value; }
	}

	public int rankType
	{
		get { return (int)fieldList[8]; }
		set { getFieldList[8] = value; }
	}

	public int sex
	{
		get { return (int)fieldList[9]; }
		set { getFieldList[9] = value; }
	}
}

/// <summary>
/// Wire record for a reward: id, type and count.
/// </summary>
public class StReward : IRemoteStruct
{
	private object[] fieldList;

	public void InitializeStruct()
	{
		// id is at index 0 and type at index 1, the reverse of StMagicBoxInfo.
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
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

	public int type
	{
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	/// <summary>
	/// Like every other setter, this one goes through getFieldList, so it is the simplest way to
	/// build the array before any getter runs.
	/// </summary>
	public int num
	{
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}
