/*
 * Stores a long, five ints and a string in one object array indexed by property position. The
 * array is filled either by the full constructor or by the setters one at a time.
 */
using System;

public class StChouren : IRemoteStruct
{
	private object[] fieldList;

	public StChouren (long roleId, int lv, int count, int picId, string nickname, int roomType, int state)
	{
		this.roleId = roleId;
		this.lv = lv;
		this.count = count;
		this.picId = picId;
		this.nickname = nickname;
		this.roomType = roomType;
		this.state = state;
	}

	public StChouren ()
	{
	}

	/// <summary>
	/// Slot 4 is the only string. Every other slot holds a value type that its getter unboxes with
	/// an exact cast, so a slot given a boxed value of another type through getFieldList would make
	/// its getter throw.
	/// </summary>
	public void InitializeStruct ()
	{
		fieldList = new object[7];
		fieldList [0] = "long";
		fieldList [1] = "int";
		fieldList [2] = "int";
		fieldList [3] = "int";
		fieldList [4] = "string";
		fieldList [5] = "int";
		fieldList [6] = "int";
	}

	/// <summary>
	/// Creates the array on first access, so setters never see null. The array returned is the same
	/// object the properties use, and writing to it changes their values.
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
	/// Returns null for every index, because no property is a nested struct list.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		System.Int32 i = propIdx;
		switch (i) {
		default:
			break;
		}
		return null;
	}

	
	public long roleId {
		set { 
			getFieldList [0] = value; 
		}
		get { 
			// Unlike the setter, this reads the field directly, so it throws
			// NullReferenceException when no setter or getFieldList read has run yet.
			return (System.Int64)fieldList [0]; 
		}
	}

	public System.Int32 lv {
		set { 
			getFieldList [1] = value; 
		}
		get { 
			return (System.Int32)fieldList [1]; 
		}
	}

	public System.Int32 count {
		set { 
			getFieldList [2] = value; 
		}
		get { 
			return (System.Int32)fieldList [2]; 
		}
	}

	public System.Int32 picId {
		set { 
			getFieldList [3] = value; 
		}
		get { 
			return (System.Int32)fieldList [3]; 
		}
	}

	public System.String nickname {
		set { 
			getFieldList [4] = value; 
		}
		get { 
			return (System.String)fieldList [4]; 
		}
	}

	public System.Int32 roomType {
		set { 
			getFieldList [5] = value; 
		}
		get { 
			return (System.Int32)fieldList [5]; 
		}
	}

	public System.Int32 state {
		set { 
			getFieldList [6] = value; 
		}
		get { 
			return (System.Int32)fieldList [6]; 
		}
	}

}
