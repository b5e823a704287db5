/*
 * Stores three strings, four ints and a long in one object array. The slot order follows the
 * constructor's parameters. Setters create the array on demand, and getters cast each slot back to
 * its type.
 */
using System;

public class StChat : IRemoteStruct
{
	/// <summary>
	/// Null until the first setter call or getFieldList read. Once InitializeStruct has run, the
	/// array has eight slots.
	/// </summary>
	private object[] fieldList;

	public StChat (string content, string speaker, int tunnel, string time, int picId, long roleId, int sex, int isMine)
	{
		this.content = content;
		this.speaker = speaker;
		this.tunnel = tunnel;
		this.time = time;
		this.picId = picId;
		this.roleId = roleId;
		this.sex = sex;
		this.isMine = isMine;
	}

	public StChat ()
	{
	}

	/// <summary>
	/// Calling this again discards every value already set and puts the type names back.
	/// </summary>
	public void InitializeStruct ()
	{
		fieldList = new object[8];
		fieldList [0] = "string";
		fieldList [1] = "string";
		fieldList [2] = "int";
		fieldList [3] = "string";
		fieldList [4] = "int";
		fieldList [5] = "long";
		fieldList [6] = "int";
		fieldList [7] = "int";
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
	/// Returns null for every index, since no slot holds a nested struct.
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

	
	public System.String content {
		set { 
			getFieldList [0] = value; 
		}
		get { 
			// A stored null comes back as null here, because casting null to String succeeds. A
			// null slot behind one of the int or long properties would throw instead.
			return (System.String)fieldList [0]; 
		}
	}

	public System.String speaker {
		set { 
			getFieldList [1] = value; 
		}
		get { 
			return (System.String)fieldList [1]; 
		}
	}

	public System.Int32 tunnel {
		set { 
			getFieldList [2] = value; 
		}
		get { 
			return (System.Int32)fieldList [2]; 
		}
	}

	public System.String time {
		set { 
			getFieldList [3] = value; 
		}
		get { 
			return (System.String)fieldList [3]; 
		}
	}

	public System.Int32 picId {
		set { 
			getFieldList [4] = value; 
		}
		get { 
			return (System.Int32)fieldList [4]; 
		}
	}

	public long roleId {
		set { 
			getFieldList [5] = value; 
		}
		get { 
			return (System.Int64)fieldList [5]; 
		}
	}

	public System.Int32 sex {
		set { 
			getFieldList [6] = value; 
		}
		get { 
			return (System.Int32)fieldList [6]; 
		}
	}

	public System.Int32 isMine {
		set { 
			getFieldList [7] = value; 
		}
		get { 
			return (System.Int32)fieldList [7]; 
		}
	}

}
