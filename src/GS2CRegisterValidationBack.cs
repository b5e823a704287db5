/// <summary>
/// Carries no fields: InitializeStruct builds an empty array, so getFieldList returns a zero-length
/// array and CreateListValueST returns null for any index.
/// </summary>
public class GS2CRegisterValidationBack:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CRegisterValidationBack(){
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
