/*
 * Pairs a StPingbi list with a touhuanIds int list in a two-slot object array. The constructor
 * fills both slots through the setters, and the first setter builds the array via getFieldList.
 * CreateListValueST returns a new StPingbi only for index 0; index 1 holds plain ints and gets
 * null.
 */
using System;
using System.Collections.Generic;


//根据名字获取屏蔽名单
public class GS2CGetPingbiListBack:IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetPingbiListBack(List<StPingbi>pingbis,List<int> touhuanIds)
    {

        this.pingbis=pingbis;//接受屏蔽标签列表
        this.touhuanIds=touhuanIds;//头环列表

    }

    public GS2CGetPingbiListBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[2];

        fieldList[0]=new List<StPingbi>();
        // Slot 1 starts as the string "Array.int", so the touhuanIds getter's cast to List<int>
        // throws InvalidCastException until a list is assigned.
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
            case 0:{return  new StPingbi();}
        }
        return null;
    }


     public List<StPingbi>  pingbis    //接受屏蔽标签列表
     {
        // Reads the array without building it, so it throws on an empty-constructed instance until
        // getFieldList or a setter has run.
        get { return (List<StPingbi> ) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

     public List<int>  touhuanIds    //头环列表
     {
        get { return (List<int> ) fieldList[1]; }
        set { getFieldList[1] = value; }
     }

}
