//合成物品信息
public class GS2CGetHechengItemBack:IRemoteStruct
{
    /// <summary>
    /// Stays null after the empty constructor. The item setter builds it through getFieldList, but
    /// the item getter reads it directly.
    /// </summary>
    private object[] fieldList;

    public GS2CGetHechengItemBack(StItemInfo item)
    {

        this.item=item;//物品信息

    }

    public GS2CGetHechengItemBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[1];

        // Slot 0 starts as a fresh StItemInfo rather than a type-name string, so item returns a
        // usable object once the array exists.
        fieldList[0]=new StItemInfo();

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
        // No slot here holds a list, so every index falls through to null.
        switch(propIdx)
        {
        }
        return null;
    }


     public StItemInfo  item    //物品信息
     {
        get { return (StItemInfo ) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

}
