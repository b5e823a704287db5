/// <summary>
/// Holds one StRoleInfo in slot 0 of a lazily built object array. InitializeStruct seeds that slot
/// with a new StRoleInfo, and the setter goes through getFieldList so it builds the array first.
/// </summary>
public class GS2CRefreshRoleInfoBack:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CRefreshRoleInfoBack(StRoleInfo roleInfo){
        this.roleInfo = roleInfo;
    }
    public	GS2CRefreshRoleInfoBack(){
    }

    public void InitializeStruct(){
fieldList = new object[1];
        fieldList[0] = new StRoleInfo();
    }
    public object[] getFieldList{
        get{
            if (fieldList == null){
                InitializeStruct();
            }
          
            return fieldList;}
    }
    public IRemoteStruct CreateListValueST(int propIdx){
        // No slot is a list, so there is no element type to create and every index returns null.
        switch (propIdx){}
        return null;
    }

        ///<summary>
        ///角色信息
        ///</summary>
    public StRoleInfo roleInfo{
        get{
            return (StRoleInfo)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
    
}
