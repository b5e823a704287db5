/*
 * Holds the photo-wall reply as one list of StNewPicInfo entries in a single-slot object array.
 * The array is built lazily by getFieldList and filled by the constructor through the picInfo
 * setter. CreateListValueST returns a new StNewPicInfo only for index 0, the list's slot, and null
 * for any other index.
 */
using System.Collections.Generic;


//获取照片墙返回
public class GS2CGetNewPicListBack:IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetNewPicListBack(List<StNewPicInfo>picInfo)
    {

        this.picInfo=picInfo;//照片信息列表

    }

    public GS2CGetNewPicListBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[1];

        fieldList[0]=new List<StNewPicInfo>();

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
            case 0:{return  new StNewPicInfo();}
        }
        return null;
    }


     public List<StNewPicInfo>  picInfo    //照片信息列表
     {
        get { return (List<StNewPicInfo> ) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

}
