/*
 * Stores two longs, an int and a string in a four-slot object array. The full constructor fills
 * every slot. An instance from the empty constructor holds only type names until each setter has
 * run.
 */
using System;

public class StEnterRoom : IRemoteStruct
{
	private object[] fieldList;

	public StEnterRoom (long roleId, int roomId, string key, long type)
	{
		this.roleId = roleId;
		this.roomId = roomId;
		this.key = key;
		this.type = type;
	}

	public StEnterRoom ()
	{
	}

	public void InitializeStruct ()
	{
		fieldList = new object[4];
		fieldList [0] = "long";
		fieldList [1] = "int";
		fieldList [2] = "string";
		fieldList [3] = "long";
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
			// Unboxes slot 0 as Int64. A boxed int written to that slot through getFieldList would
			// make this throw InvalidCastException.
			return (System.Int64)fieldList [0]; 
		}
	}

	public System.Int32 roomId {
		set { 
			getFieldList [1] = value; 
		}
		get { 
			return (System.Int32)fieldList [1]; 
		}
	}

	public System.String key {
		set { 
			getFieldList [2] = value; 
		}
		get { 
			return (System.String)fieldList [2]; 
		}
	}

	public long type {
		set { 
			getFieldList [3] = value; 
		}
		get { 
			return (System.Int64)fieldList [3]; 
		}
	}

}
