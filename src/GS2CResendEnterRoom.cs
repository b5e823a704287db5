/// <summary>
/// Holds one int in slot 0, which InitializeStruct fills with the string "int" until a value is
/// stored through the setter or the constructor.
/// </summary>
public class GS2CResendEnterRoom:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CResendEnterRoom(int roomId){
        this.roomId = roomId;
    }
    public	GS2CResendEnterRoom(){
    }

    public void InitializeStruct(){
fieldList = new object[1];
        fieldList[0] = "int";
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
        ///房间Id
        ///</summary>
    public int roomId{
        get{
            // Unboxes slot 0; while it still holds the string "int" the cast throws, so a value
            // must be stored first.
            return (int)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
    
}
