/// <summary>
/// Holds one string in slot 0 of a lazily built object array.
/// </summary>
public class GS2CSendNewAccountIdCodeBack:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CSendNewAccountIdCodeBack(string newAccountId){
        this.newAccountId = newAccountId;
    }
    public	GS2CSendNewAccountIdCodeBack(){
    }

    public void InitializeStruct(){
fieldList = new object[1];
        fieldList[0] = "string";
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
        ///玩家帐号Id
        ///</summary>
    public string newAccountId{
        // Before any assignment this returns the seeded text "string"; after the constructor or
        // setter runs it returns the stored value, which may be null.
        get{
            return (string)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
    
}
