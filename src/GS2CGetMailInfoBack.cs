//查看邮件具体信息返回
public class GS2CGetMailInfoBack:IRemoteStruct
{
    /// <summary>
    /// Null after the empty constructor. The mailInfo setter builds it via getFieldList, while the
    /// getter reads it directly and would throw first.
    /// </summary>
    private object[] fieldList;

    public GS2CGetMailInfoBack(StMailInfo mailInfo)
    {

        this.mailInfo=mailInfo;//邮件信息

    }

    public GS2CGetMailInfoBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[1];

        // The placeholder is a fresh StMailInfo object, so mailInfo is usable as soon as the array
        // exists.
        fieldList[0]=new StMailInfo();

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
        // There is no list slot here, so every index returns null.
        switch(propIdx)
        {
        }
        return null;
    }


     public StMailInfo  mailInfo    //邮件信息
     {
        get { return (StMailInfo ) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

}
