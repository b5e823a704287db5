/*
 * Carries a long and a short in a two-slot object array. Setters write through getFieldList, which
 * first fills the slots with the type names "long" and "short". Getters read the array directly,
 * so reading a value before it is set fails.
 */
using System;

public class StAngle : IRemoteStruct
{
	private object[] fieldList;

	public StAngle (long roleId, short angle)
	{
		this.roleId = roleId;
		this.angle = angle;
	}

	public StAngle ()
	{
	}

	public void InitializeStruct ()
	{
		fieldList = new object[2];
		fieldList [0] = "long";
		fieldList [1] = "short";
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
			return (System.Int64)fieldList [0]; 
		}
	}

	public System.Int16 angle {
		set { 
			getFieldList [1] = value; 
		}
		get { 
			return (System.Int16)fieldList [1]; 
		}
	}

}
