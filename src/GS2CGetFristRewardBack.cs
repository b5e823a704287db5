/*
 * Wraps one list of StMagicBoxInfo rewards in a single-slot object array. getFieldList builds the
 * array lazily, and the constructor fills it through the reward setter. CreateListValueST returns
 * a new StMagicBoxInfo only for index 0, the slot holding the list, and null for any other index.
 */
using System.Collections.Generic;


//新扭蛋是否已经领取免费奖励返回
public class GS2CGetFristRewardBack:IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetFristRewardBack(List<StMagicBoxInfo>reward)
    {

        this.reward=reward;//奖励物品信息

    }

    public GS2CGetFristRewardBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[1];

        fieldList[0]=new List<StMagicBoxInfo>();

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
            case 0:{return  new StMagicBoxInfo();}
        }
        return null;
    }


     public List<StMagicBoxInfo>  reward    //奖励物品信息
     {
        get { return (List<StMagicBoxInfo> ) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

}
