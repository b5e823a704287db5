/// <summary>
/// Holds two ints, price in slot 0 and day in slot 1, in an object array that InitializeStruct
/// seeds with the type name "int" for each slot.
/// </summary>
public class GS2CRetroactiveSignBack:IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// The first assignment builds the array through getFieldList; the second finds it already
    /// built, so both values land in the same array.
    /// </summary>
    public	GS2CRetroactiveSignBack(int price,int day){
        this.price = price;
        this.day = day;
    }
    public	GS2CRetroactiveSignBack(){
    }

    public void InitializeStruct(){
fieldList = new object[2];
        fieldList[0] = "int";
        fieldList[1] = "int";
    }
    public object[] getFieldList{
        get{
            if (fieldList == null){
                InitializeStruct();
            }
          
            return fieldList;}
    }
    public IRemoteStruct CreateListValueST(int propIdx){
        switch (propIdx){}
        return null;
    }

        ///<summary>
        ///美女币数量
        ///</summary>
    public int price{
        get{
            return (int)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
    public int day{
        get{
            return (int)fieldList[1];
        }
        set{
            getFieldList[1] = value;
        }
    }
    
}
