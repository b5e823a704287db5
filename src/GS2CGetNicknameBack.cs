//获取昵称返回
public class GS2CGetNicknameBack:IRemoteStruct
{
    /// <summary>
    /// Null after the empty constructor. The nickname setter builds it through getFieldList, but
    /// the getter reads it directly.
    /// </summary>
    private object[] fieldList;

    public GS2CGetNicknameBack(string nickname)
    {

        this.nickname=nickname;//昵称

    }

    public GS2CGetNicknameBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[1];

        // Slot 0 starts as the text "string". The getter's cast to string succeeds on that, so
        // reading nickname before it is set returns "string" instead of throwing.
        fieldList[0]="string";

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
        // No list slot exists here, so every index returns null.
        switch(propIdx)
        {
        }
        return null;
    }


     public string  nickname    //昵称
     {
        get { return (string) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

}
