/*
 * Wraps the bag's item list in a single-slot object array, built lazily by getFieldList and filled
 * by the constructor through the itemList setter. Slot 0 starts as an empty StItemInfo list.
 * CreateListValueST hands out a new StItemInfo element only for that index and returns null
 * otherwise.
 */
using System.Collections.Generic;


//查背包物品返回
public class GS2CGetItemPackageBack:IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetItemPackageBack(List<StItemInfo>itemList)
    {

        this.itemList=itemList;//背包物品列表

    }

    public GS2CGetItemPackageBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[1];

        fieldList[0]=new List<StItemInfo>();

    }

    public object[] getFieldList
    {
        get
        {
            if(fieldList==null)
            {
                InitializeStruct();
            }
            return fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch(propIdx)
        {
            case 0:{return  new StItemInfo();}
        }
        return null;
    }


     public List<StItemInfo>  itemList    //背包物品列表
     {
        get { return (List<StItemInfo> ) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

}
