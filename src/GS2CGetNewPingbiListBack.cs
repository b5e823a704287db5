/*
 * Carries a blocked-tag reply in a four-slot object array: a StPingbi list, drawCount, draw and
 * touhuanIds. The constructor fills the slots through the setters, and the first setter builds the
 * array via getFieldList. CreateListValueST gives a new StPingbi only for index 0, the one struct
 * list, and null for the int and Array.int slots.
 */
using System;
using System.Collections.Generic;


//屏蔽标签返回
public class GS2CGetNewPingbiListBack:IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetNewPingbiListBack(List<StPingbi>pingbis,int drawCount,int draw,List<int> touhuanIds)
    {

        this.pingbis=pingbis;//接受屏蔽标签列表
        this.drawCount=drawCount;//已抽次数
        this.draw=draw;//可抽取次数
        this.touhuanIds=touhuanIds;//头环列表

    }

    public GS2CGetNewPingbiListBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[4];

        fieldList[0]=new List<StPingbi>();
        // Slots 1 to 3 hold type-name strings until assigned, so reading drawCount, draw or
        // touhuanIds early throws InvalidCastException.
        fieldList[1]="int";
        fieldList[2]="int";
        fieldList[3]="Array.int";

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
            case 0:{return  new StPingbi();}
        }
        return null;
    }


     public List<StPingbi>  pingbis    //接受屏蔽标签列表
     {
        // Reads the array without building it, so it throws on an instance made by the empty
        // constructor until getFieldList or a setter has run.
        get { return (List<StPingbi> ) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

     public int  drawCount    //已抽次数
     {
        get { return (int) fieldList[1]; }
        set { getFieldList[1] = value; }
     }

     public int  draw    //可抽取次数
     {
        get { return (int) fieldList[2]; }
        set { getFieldList[2] = value; }
     }

     public List<int>  touhuanIds    //头环列表
     {
        get { return (List<int> ) fieldList[3]; }
        set { getFieldList[3] = value; }
     }

}
