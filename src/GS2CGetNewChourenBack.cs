/*
 * Carries a draw result for new players of type StNewChouren, with two int counters and a
 * touhuanIds list, in a four-slot object array. The constructor writes every slot through the
 * setters, and the first of these builds the array via getFieldList. Only slot 0 holds a struct
 * list, so CreateListValueST returns a new StNewChouren for index 0 and null otherwise.
 */
using System;
using System.Collections.Generic;


//抽红人返回
public class GS2CGetNewChourenBack:IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetNewChourenBack(List<StNewChouren>Chouren,int drawCount,int draw,List<int> touhuanIds)
    {

        this.Chouren=Chouren;//抽好友列表
        this.drawCount=drawCount;//已抽次数
        this.draw=draw;//可抽取次数
        this.touhuanIds=touhuanIds;//头环列表

    }

    public GS2CGetNewChourenBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[4];

        fieldList[0]=new List<StNewChouren>();
        // Slots 1 and 2 hold the string "int" and slot 3 holds "Array.int". Their getters' casts
        // throw InvalidCastException until drawCount, draw and touhuanIds are assigned.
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
            case 0:{return  new StNewChouren();}
        }
        return null;
    }


     public List<StNewChouren>  Chouren    //抽好友列表
     {
        // Reads the array without initialising it, so after the empty constructor it needs
        // getFieldList or a setter to have run first.
        get { return (List<StNewChouren> ) fieldList[0]; }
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
