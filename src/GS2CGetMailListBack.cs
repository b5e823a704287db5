/*
 * Carries a mail-list reply in one four-slot object array: a list of StMailList entries followed
 * by three int counters, mailState, num and maxNum. The constructor writes all four slots through
 * the setters. The first setter builds the array through getFieldList. CreateListValueST gives a
 * new StMailList only for index 0, the sole struct list.
 */
using System.Collections.Generic;


//邮件列表
public class GS2CGetMailListBack:IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetMailListBack(List<StMailList>mailList,int mailState,int num,int maxNum)
    {

        this.mailList=mailList;//邮件列表
        this.mailState=mailState;//邮件状态1已读2未读
        this.num=num;//邮件数量 10
        this.maxNum=maxNum;//最大邮件数

    }

    public GS2CGetMailListBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[4];

        fieldList[0]=new List<StMailList>();
        // Slots 1 to 3 start as the string "int". The int getters unbox their slot, so reading
        // mailState, num or maxNum before assigning it throws InvalidCastException.
        fieldList[1]="int";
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

    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch(propIdx)
        {
            case 0:{return  new StMailList();}
        }
        return null;
    }


     public List<StMailList>  mailList    //邮件列表
     {
        get { return (List<StMailList> ) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

     public int  mailState    //邮件状态1已读2未读
     {
        get { return (int) fieldList[1]; }
        set { getFieldList[1] = value; }
     }

     public int  num    //邮件数量 10
     {
        // Index 2 must stay in step with the "int" descriptor at slot 2 and with the constructor's
        // third argument.
        get { return (int) fieldList[2]; }
        set { getFieldList[2] = value; }
     }

     public int  maxNum    //最大邮件数
     {
        get { return (int) fieldList[3]; }
        set { getFieldList[3] = value; }
     }

}
