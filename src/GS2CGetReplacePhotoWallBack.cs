/*
 * Carries a replacement photo-wall ID list in one slot, which starts as the text "Array.string"
 * rather than a list. The constructor sets it through the cosPicList setter, which builds the
 * array first. Reading cosPicList before it is set fails the cast. CreateListValueST returns null
 * for every index because no struct list exists.
 */
using System;
using System.Collections.Generic;


//替换照片墙返回
public class GS2CGetReplacePhotoWallBack:IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetReplacePhotoWallBack(List<string>cosPicList)
    {

        this.cosPicList=cosPicList;//新完整照片墙ID列表

    }

    public GS2CGetReplacePhotoWallBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[1];

        fieldList[0]="Array.string";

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
        }
        return null;
    }


     public List<string>  cosPicList    //新完整照片墙ID列表
     {
        get { return (List<string> ) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

}
