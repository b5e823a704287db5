/*
 * Stores a List<StFriend>, an int and three primitive lists in a five-slot object array built
 * lazily by getFieldList, in the same slot order as GS2CSelectRoleBack. Only slot 0 is seeded with
 * a real empty list, and CreateListValueST makes its StFriend elements.
 */
using System;
using System.Collections.Generic;
public class GS2CSelectRoleByIdBack:IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// Each assignment goes through a setter, so the first one builds the array and later ones
    /// overwrite only their own slot; passing null stores null in that slot.
    /// </summary>
    public	GS2CSelectRoleByIdBack(List<StFriend> roleList,int count,List<int> sex,List<string> cosDiyPicList,List<int> touhuanIds){
        this.roleList = roleList;
        this.count = count;
        this.sex = sex;
        this.cosDiyPicList = cosDiyPicList;
        this.touhuanIds = touhuanIds;
    }
    public	GS2CSelectRoleByIdBack(){
    }

    /// <summary>
    /// Slot indices follow property order: roleList 0, count 1, sex 2, cosDiyPicList 3, touhuanIds
    /// 4.
    /// </summary>
    public void InitializeStruct(){
fieldList = new object[5];
        fieldList[0] = new List<StFriend>();
        fieldList[1] = "int";
        fieldList[2] = "Array.int";
        fieldList[3] = "Array.string";
        fieldList[4] = "Array.int";
    }
    public object[] getFieldList{
        get{
            if (fieldList == null){
                InitializeStruct();
            }
          
            return fieldList;}
    }
    public IRemoteStruct CreateListValueST(int propIdx){
        switch (propIdx){case 0: return new StFriend() ;
        }
        return null;
    }

        ///<summary>
        ///相关角色信息列表
        ///</summary>
    public List<StFriend> roleList{
        get{
            return (List<StFriend>)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
        ///<summary>
        ///角色数量
        ///</summary>
    public int count{
        // The getter unboxes slot 1 directly, so it throws while the slot still holds the "int"
        // string.
        get{
            return (int)fieldList[1];
        }
        set{
            getFieldList[1] = value;
        }
    }
        ///<summary>
        ///角色性别
        ///</summary>
    public List<int> sex{
        get{
            return (List<int>)fieldList[2];
        }
        set{
            getFieldList[2] = value;
        }
    }
        ///<summary>
        ///角色头像边框
        ///</summary>
    public List<string> cosDiyPicList{
        get{
            return (List<string>)fieldList[3];
        }
        set{
            getFieldList[3] = value;
        }
    }
        ///<summary>
        ///头环id
        ///</summary>
    public List<int> touhuanIds{
        get{
            return (List<int>)fieldList[4];
        }
        set{
            getFieldList[4] = value;
        }
    }
    
}
