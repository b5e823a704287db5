/*
 * Holds a sign-in list reply in four slots of one object array: price, a StNewSignInfo list, day
 * and month. Unlike most of these replies, the struct list is in slot 1, not slot 0. The
 * constructor fills every slot through the setters, and the first setter builds the array via
 * getFieldList.
 */
using System.Collections.Generic;


//新版签到列表返回
public class GS2CGetNewSignBack:IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetNewSignBack(int price,List<StNewSignInfo>signState,int day,int month)
    {

        this.price=price;//补签价格
        this.signState=signState;//签到状态 0未签1签到2已补签
        this.day=day;//今天星期几
        this.month=month;//本月共有多少天

    }

    public GS2CGetNewSignBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[4];

        // Slots 0, 2 and 3 start as the string "int"; unboxing it in the price, day or month
        // getter throws InvalidCastException until a value is set.
        fieldList[0]="int";
        fieldList[1]=new List<StNewSignInfo>();
        fieldList[2]="int";
        fieldList[3]="int";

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

    /// <summary>
    /// The case label is 1 because the StNewSignInfo list sits at slot 1 after price. Index 0 or
    /// any other index returns null, and the label must move if the slot does.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch(propIdx)
        {
            case 1:{return  new StNewSignInfo();}
        }
        return null;
    }


     public int  price    //补签价格
     {
        get { return (int) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

     public List<StNewSignInfo>  signState    //签到状态 0未签1签到2已补签
     {
        get { return (List<StNewSignInfo> ) fieldList[1]; }
        set { getFieldList[1] = value; }
     }

     public int  day    //今天星期几
     {
        get { return (int) fieldList[2]; }
        set { getFieldList[2] = value; }
     }

     public int  month    //本月共有多少天
     {
        get { return (int) fieldList[3]; }
        set { getFieldList[3] = value; }
     }

}
