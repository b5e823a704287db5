/*
 * Stores ten typed values in one object array, where each property owns a fixed index from 0 to 9.
 * InitializeStruct records the expected type name in each slot before any value is written. The
 * full constructor sets every slot, so such an instance can be read at once. An instance made with
 * the empty constructor must have each property set before that property is read.
 */
using System;

public class StBattleEndInfo : IRemoteStruct
{
	private object[] fieldList;

	public StBattleEndInfo (int rank, long roleId, string nickname, int maxLength, int killNum, long exp, long coin, int picId, int sex, string cosDiyPicId)
	{
		this.rank = rank;
		this.roleId = roleId;
		this.nickname = nickname;
		this.maxLength = maxLength;
		this.killNum = killNum;
		this.exp = exp;
		this.coin = coin;
		this.picId = picId;
		this.sex = sex;
		this.cosDiyPicId = cosDiyPicId;
	}

	public StBattleEndInfo ()
	{
	}

	/// <summary>
	/// The type names are placeholders. A slot still holding "int" makes its getter throw
	/// InvalidCastException, because a string cannot be unboxed to Int32.
	/// </summary>
	public void InitializeStruct ()
	{
		fieldList = new object[10];
		fieldList [0] = "int";
		fieldList [1] = "long";
		fieldList [2] = "string";
		fieldList [3] = "int";
		fieldList [4] = "int";
		fieldList [5] = "long";
		fieldList [6] = "long";
		fieldList [7] = "int";
		fieldList [8] = "int";
		fieldList [9] = "string";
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
	/// No property holds a list of structs, so every index falls to default and the result is null.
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

	
	public System.Int32 rank {
		set { 
			getFieldList [0] = value; 
		}
		get { 
			// Reads fieldList without the lazy check. On an instance whose array was never
			// created, this throws NullReferenceException instead of building the array.
			return (System.Int32)fieldList [0]; 
		}
	}

	public long roleId {
		set { 
			getFieldList [1] = value; 
		}
		get { 
			return (System.Int64)fieldList [1]; 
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

	public System.Int32 maxLength {
		set { 
			getFieldList [3] = value; 
		}
		get { 
			return (System.Int32)fieldList [3]; 
		}
	}

	public System.Int32 killNum {
		set { 
			getFieldList [4] = value; 
		}
		get { 
			return (System.Int32)fieldList [4]; 
		}
	}

	public long exp {
		set { 
			getFieldList [5] = value; 
		}
		get { 
			return (System.Int64)fieldList [5]; 
		}
	}

	public long coin {
		set { 
			getFieldList [6] = value; 
		}
		get { 
			return (System.Int64)fieldList [6]; 
		}
	}

	public System.Int32 picId {
		set { 
			getFieldList [7] = value; 
		}
		get { 
			return (System.Int32)fieldList [7]; 
		}
	}

	public System.Int32 sex {
		set { 
			getFieldList [8] = value; 
		}
		get { 
			return (System.Int32)fieldList [8]; 
		}
	}

	public System.String cosDiyPicId {
		set { 
			getFieldList [9] = value; 
		}
		get { 
			return (System.String)fieldList [9]; 
		}
	}

}
