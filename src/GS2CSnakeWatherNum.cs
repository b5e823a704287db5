/// <summary>
/// Holds a single short in slot 0 of a lazily built object array.
/// </summary>
public class GS2CSnakeWatherNum:IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// Taking a short keeps the boxed value a short, which the getter's unboxing cast requires; a
    /// boxed int would not unbox to short.
    /// </summary>
    public	GS2CSnakeWatherNum(short watcherNum){
        this.watcherNum = watcherNum;
    }
    public	GS2CSnakeWatherNum(){
    }

    public void InitializeStruct(){
fieldList = new object[1];
        fieldList[0] = "short";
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
        ///观战人数
        ///</summary>
    public short watcherNum{
        get{
            return (short)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
    
}
