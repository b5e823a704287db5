//获取解固返回
public class GS2CGetRemoveBindCodeBack:IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetRemoveBindCodeBack()
    {
    }

    public void InitializeStruct()
    {
            // An empty array, so getFieldList returns zero slots and the reply carries no data at
            // all.
            fieldList=new object[0];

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
        // With no fields, every index returns null.
        switch(propIdx)
        {
        }
        return null;
    }


}
