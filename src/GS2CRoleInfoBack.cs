/// <summary>
/// Holds an StRole and four ints in a five-slot object array: slot 0 starts as a new StRole and
/// slots 1 to 4 start as the string "int" until values are assigned. The property order fixes the
/// slot indices, so Flower, jifen, duanwei and touhuanId map to slots 1, 2, 3 and 4.
/// </summary>
public class GS2CRoleInfoBack:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CRoleInfoBack(StRole role,int Flower,int jifen,int duanwei,int touhuanId){
        this.role = role;
        this.Flower = Flower;
        this.jifen = jifen;
        this.duanwei = duanwei;
        this.touhuanId = touhuanId;
    }
    public	GS2CRoleInfoBack(){
    }

    /// <summary>
    /// Replaces any existing array, so calling it again discards values already set; for example,
    /// after the five-argument constructor every slot returns to its initial contents.
    /// </summary>
    public void InitializeStruct(){
fieldList = new object[5];
        fieldList[0] = new StRole();
        fieldList[1] = "int";
        fieldList[2] = "int";
        fieldList[3] = "int";
        fieldList[4] = "int";
    }
    public object[] getFieldList{
        get{
            if (fieldList == null){
                InitializeStruct();
            }
          
            return fieldList;}
    }
    /// <summary>
    /// The only composite slot is a single StRole, not a list, so there is no element type to
    /// create for any index.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx){
        switch (propIdx){}
        return null;
    }

        ///<summary>
        ///昵称
        ///</summary>
    public StRole role{
        get{
            return (StRole)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
        ///<summary>
        ///当前鲜花数
        ///</summary>
    public int Flower{
        get{
            return (int)fieldList[1];
        }
        set{
            getFieldList[1] = value;
        }
    }
        ///<summary>
        ///当前积分
        ///</summary>
    public int jifen{
        get{
            return (int)fieldList[2];
        }
        set{
            getFieldList[2] = value;
        }
    }
        ///<summary>
        ///当前段位
        ///</summary>
    public int duanwei{
        get{
            return (int)fieldList[3];
        }
        set{
            getFieldList[3] = value;
        }
    }
        ///<summary>
        ///头环id
        ///</summary>
    public int touhuanId{
        get{
            return (int)fieldList[4];
        }
        set{
            getFieldList[4] = value;
        }
    }
    
}
