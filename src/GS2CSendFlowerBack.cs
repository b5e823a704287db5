/// <summary>
/// Defines a structure with zero slots; getFieldList lazily returns an empty array, and no index
/// has a list element type.
/// </summary>
public class GS2CSendFlowerBack:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CSendFlowerBack(){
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
