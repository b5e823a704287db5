/// <summary>
/// Has no fields; getFieldList returns an empty array built on first access, and CreateListValueST
/// returns null for all indices.
/// </summary>
public class GS2CSessionExpire:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CSessionExpire(){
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
