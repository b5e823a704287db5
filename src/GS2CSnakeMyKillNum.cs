/// <summary>
/// Holds one int, killnum, in slot 0 of an object array that getFieldList creates on first access.
/// </summary>
public class GS2CSnakeMyKillNum:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CSnakeMyKillNum(int killnum){
        this.killnum = killnum;
    }
    public	GS2CSnakeMyKillNum(){
    }

    public void InitializeStruct(){
fieldList = new object[1];
        fieldList[0] = "int";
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
        ///自已当前用户数人
        ///</summary>
    public int killnum{
        get{
            // The unboxing cast needs a stored value; the initial "int" text or an unbuilt array
            // makes it throw.
            return (int)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
    
}
