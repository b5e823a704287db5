/// <summary>
/// Holds two longs and two shorts in a four-slot object array: roleId and time in slots 0 and 1,
/// groundLen and screenOneSideNum in slots 2 and 3. No slot is a list, so CreateListValueST returns
/// null for every index.
/// </summary>
public class GS2CSnakeBeginPlayBack:IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// The short parameters keep slots 2 and 3 boxed as short, which the short casts in their
    /// getters require; a boxed int there would throw.
    /// </summary>
    public	GS2CSnakeBeginPlayBack(long roleId,long time,short groundLen,short screenOneSideNum){
        this.roleId = roleId;
        this.time = time;
        this.groundLen = groundLen;
        this.screenOneSideNum = screenOneSideNum;
    }
    public	GS2CSnakeBeginPlayBack(){
    }

    public void InitializeStruct(){
fieldList = new object[4];
        fieldList[0] = "long";
        fieldList[1] = "long";
        fieldList[2] = "short";
        fieldList[3] = "short";
    }
    public object[] getFieldList{
        get{
            if (fieldList == null){
                InitializeStruct();
            }
          
            return fieldList;}
    }
    public IRemoteStruct CreateListValueST(int propIdx){
        switch (propIdx){}
        return null;
    }

        ///<summary>
        ///角色ID
        ///</summary>
    public long roleId{
        get{
            return (long)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
        ///<summary>
        ///当前世界时间
        ///</summary>
    public long time{
        get{
            return (long)fieldList[1];
        }
        set{
            getFieldList[1] = value;
        }
    }
        ///<summary>
        ///地图长度
        ///</summary>
    public short groundLen{
        get{
            // Before assignment the slot holds the text "short", and this unboxing cast throws.
            return (short)fieldList[2];
        }
        set{
            getFieldList[2] = value;
        }
    }
        ///<summary>
        ///屏中心点到屏边缘格子数
        ///</summary>
    public short screenOneSideNum{
        get{
            return (short)fieldList[3];
        }
        set{
            getFieldList[3] = value;
        }
    }
    
}
