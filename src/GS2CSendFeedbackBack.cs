/// <summary>
/// Holds a single int, count, in slot 0 of an object array that getFieldList builds on first
/// access.
/// </summary>
public class GS2CSendFeedbackBack:IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// Assigning through the property triggers InitializeStruct, then replaces the "int" string in
    /// slot 0 with the boxed value.
    /// </summary>
    public	GS2CSendFeedbackBack(int count){
        this.count = count;
    }
    public	GS2CSendFeedbackBack(){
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
        ///发送反馈的条数
        ///</summary>
    public int count{
        get{
            return (int)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
    
}
