//新版签到领取反馈
public class GS2CGetNewSignRewardBack:IRemoteStruct
{
    /// <summary>
    /// Null after the empty constructor. The day setter builds it through getFieldList, while the
    /// day getter reads it directly.
    /// </summary>
    private object[] fieldList;

    public GS2CGetNewSignRewardBack(int day)
    {

        this.day=day;//领取成功

    }

    public GS2CGetNewSignRewardBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[1];

        // Slot 0 starts as the string "int", so the day getter throws InvalidCastException until
        // day is set.
        fieldList[0]="int";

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
        // With no list slot, every index returns null.
        switch(propIdx)
        {
        }
        return null;
    }


     public int  day    //领取成功
     {
        get { return (int) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

}
