/*
 * Holds a ranking reply as a StRank list and a touhuanIds list in a two-slot object array. The
 * array is built lazily by getFieldList and filled by the constructor through the setters.
 * CreateListValueST returns a new StRank only for index 0, since slot 1 holds plain ints.
 */
using System;
using System.Collections.Generic;


//排行榜
public class GS2CGetRankBack:IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetRankBack(List<StRank>rank,List<int> touhuanIds)
    {

        this.rank=rank;//玩家排行列表
        this.touhuanIds=touhuanIds;//头环列表

    }

    public GS2CGetRankBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[2];

        fieldList[0]=new List<StRank>();
        // Until touhuanIds is set, this slot holds the string "Array.int", and its getter's cast
        // throws InvalidCastException.
        fieldList[1]="Array.int";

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
            case 0:{return  new StRank();}
        }
        return null;
    }


     public List<StRank>  rank    //玩家排行列表
     {
        get { return (List<StRank> ) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

     public List<int>  touhuanIds    //头环列表
     {
        get { return (List<int> ) fieldList[1]; }
        set { getFieldList[1] = value; }
     }

}
