/// <summary>
/// Has no fields: the lazily built array is empty and CreateListValueST returns null for every
/// index, so an instance carries no data beyond its type.
/// </summary>
public class GS2CSellItemBack:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CSellItemBack(){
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
