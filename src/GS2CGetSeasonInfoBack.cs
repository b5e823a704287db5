/*
 * Wraps a list of StSeasonInfo records in a single-slot object array. getFieldList builds the
 * array lazily, and the constructor fills it through the seasonInfo setter. CreateListValueST
 * returns a new StSeasonInfo for index 0, where the list lives, and null for any other index.
 */
using System.Collections.Generic;


//赛季数据返回
public class GS2CGetSeasonInfoBack:IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetSeasonInfoBack(List<StSeasonInfo>seasonInfo)
    {

        this.seasonInfo=seasonInfo;//赛季数据信息

    }

    public GS2CGetSeasonInfoBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[1];

        fieldList[0]=new List<StSeasonInfo>();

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
            case 0:{return  new StSeasonInfo();}
        }
        return null;
    }


     public List<StSeasonInfo>  seasonInfo    //赛季数据信息
     {
        get { return (List<StSeasonInfo> ) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

}
