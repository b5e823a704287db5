/*
 * Wraps one list of StMagicBoxBuyInfo entries in a single-slot object array. The constructor fills
 * it through the buyInfo setter, whose call to getFieldList builds the array first.
 * CreateListValueST returns a new StMagicBoxBuyInfo only for index 0, the list's slot, and null
 * for any other index.
 */
using System.Collections.Generic;


//扭蛋机列表返回,针对版本0
public class GS2CGetMagicBoxBack:IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetMagicBoxBack(List<StMagicBoxBuyInfo>buyInfo)
    {

        this.buyInfo=buyInfo;//购买信息

    }

    public GS2CGetMagicBoxBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[1];

        fieldList[0]=new List<StMagicBoxBuyInfo>();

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
            case 0:{return  new StMagicBoxBuyInfo();}
        }
        return null;
    }


     public List<StMagicBoxBuyInfo>  buyInfo    //购买信息
     {
        get { return (List<StMagicBoxBuyInfo> ) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

}
