/// <summary>
/// Carries no data: its lazily built field array is empty, and CreateListValueST returns null for
/// any index passed.
/// </summary>
public class GS2CSubmitPasswordBack:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CSubmitPasswordBack(){
    }
    public void InitializeStruct(){
fieldList = new object[0];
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

    
}
