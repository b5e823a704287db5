/*
 * Stores a long, four ints and a string in a six-slot object array. It has the same properties as
 * StChouren except count, but in a different order: nickname is slot 2 here and slot 4 there.
 */
using System;

public class StFriend : IRemoteStruct
{
	private object[] fieldList;

	public StFriend (long roleId, int lv, string nickname, int picId, int roomType, int state)
	{
		this.roleId = roleId;
		this.lv = lv;
		this.nickname = nickname;
		this.picId = picId;
		this.roomType = roomType;
		this.state = state;
	}

	public StFriend ()
	{
	}

	/// <summary>
	/// Reruns from scratch on every call. Only getFieldList, which calls it while the field is
	/// null, leaves values that have already been set untouched.
	/// </summary>
	public void InitializeStruct ()
	{
		fieldList = new object[6];
		fieldList [0] = "long";
		fieldList [1] = "int";
		fieldList [2] = "string";
		fieldList [3] = "int";
		fieldList [4] = "int";
		fieldList [5] = "int";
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
			// Reads without creating the array, so on an instance built with the empty constructor
			// this throws until a setter or getFieldList has run.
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

	public System.String nickname {
		set { 
			getFieldList [2] = value; 
		}
		get { 
			return (System.String)fieldList [2]; 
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

	public System.Int32 roomType {
		set { 
			getFieldList [4] = value; 
		}
		get { 
			return (System.Int32)fieldList [4]; 
		}
	}

	public System.Int32 state {
		set { 
			getFieldList [5] = value; 
		}
		get { 
			return (System.Int32)fieldList [5]; 
		}
	}

}
