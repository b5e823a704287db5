/// <summary>
/// Pairs a string in slot 0 with a long in slot 1 inside a lazily created object array, with no
/// list slots.
/// </summary>
public class GS2CSendGuanzhuInfo:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CSendGuanzhuInfo(string nickname,long roleId){
        this.nickname = nickname;
        this.roleId = roleId;
    }
    public	GS2CSendGuanzhuInfo(){
    }

    public void InitializeStruct(){
fieldList = new object[2];
        fieldList[0] = "string";
        fieldList[1] = "long";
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
        ///昵称
        ///</summary>
    public string nickname{
        get{
            return (string)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
        ///<summary>
        ///角色Id
        ///</summary>
    public long roleId{
        get{
            // Unboxing needs exactly a boxed long; the setter's long parameter guarantees that,
            // but an int or the initial "long" string in the slot would make the cast throw.
            return (long)fieldList[1];
        }
        set{
            getFieldList[1] = value;
        }
    }
    
}
