/// <summary>
/// Holds one string in slot 0 of an object array that getFieldList creates on first access.
/// </summary>
public class GS2CSendSystemNoticeInfoBack:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CSendSystemNoticeInfoBack(string systemNotice){
        this.systemNotice = systemNotice;
    }
    public	GS2CSendSystemNoticeInfoBack(){
    }

    public void InitializeStruct(){
fieldList = new object[1];
        fieldList[0] = "string";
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
        ///公告内容
        ///</summary>
    public string systemNotice{
        get{
            // Returns the seeded text "string" until a value is stored, since the cast of that
            // text succeeds; it throws only if getFieldList has never run.
            return (string)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
    
}
