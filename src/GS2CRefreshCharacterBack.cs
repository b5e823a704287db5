/*
 * Wraps a single list of StItem values in a one-slot object array that is created on first access
 * through getFieldList. CreateListValueST(0) yields a fresh StItem for building that list's
 * elements.
 */
using System.Collections.Generic;
public class GS2CRefreshCharacterBack:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CRefreshCharacterBack(List<StItem> headIds){
        this.headIds = headIds;
    }
    public	GS2CRefreshCharacterBack(){
    }

    public void InitializeStruct(){
fieldList = new object[1];
        fieldList[0] = new List<StItem>();
    }
    public object[] getFieldList{
        get{
            if (fieldList == null){
                InitializeStruct();
            }
          
            return fieldList;}
    }
    public IRemoteStruct CreateListValueST(int propIdx){
        switch (propIdx){case 0: return new StItem() ;
        }
        return null;
    }

        ///<summary>
        ///头环id,可能为多个
        ///</summary>
    public List<StItem> headIds{
        // Reads fieldList directly, so getFieldList or a setter must run first; on an instance
        // from the parameterless constructor the array is still null.
        get{
            return (List<StItem>)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
    
}
