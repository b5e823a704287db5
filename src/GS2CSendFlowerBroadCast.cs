/// <summary>
/// Holds a string in slot 0 and an int in slot 1, which InitializeStruct seeds with the type names
/// "string" and "int" until values arrive through the constructor or setters.
/// </summary>
public class GS2CSendFlowerBroadCast:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CSendFlowerBroadCast(string roleNickname,int count){
        this.roleNickname = roleNickname;
        this.count = count;
    }
    public	GS2CSendFlowerBroadCast(){
    }

    public void InitializeStruct(){
fieldList = new object[2];
        fieldList[0] = "string";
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
        ///赠送者
        ///</summary>
    public string roleNickname{
        get{
            // A cast of the seeded "string" type name succeeds, so before assignment this returns
            // the literal text "string" rather than failing the way the int getter does.
            return (string)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
        ///<summary>
        ///赠送数量
        ///</summary>
    public int count{
        get{
            return (int)fieldList[1];
        }
        set{
            getFieldList[1] = value;
        }
    }
    
}
