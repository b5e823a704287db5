/*
 * Holds a list of StFriend plus a count and three primitive lists (ints, strings, ints) in a
 * five-slot object array built on first use. Slot 0 starts as an empty List<StFriend>, the others
 * as type names such as "int" or "Array.int". CreateListValueST supplies StFriend elements only
 * for slot 0.
 */
using System;
using System.Collections.Generic;
public class GS2CSelectRoleBack:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CSelectRoleBack(List<StFriend> roleList,int count,List<int> sex,List<string> cosDiyPicList,List<int> touhuanId){
        this.roleList = roleList;
        this.count = count;
        this.sex = sex;
        this.cosDiyPicList = cosDiyPicList;
        this.touhuanId = touhuanId;
    }
    public	GS2CSelectRoleBack(){
    }

    /// <summary>
    /// Slots 2 to 4 hold the strings "Array.int", "Array.string" and "Array.int" rather than lists,
    /// so their getters fail the cast until real lists are assigned.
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
        // Index 0 is the only slot whose elements are structs; indices 1 to 4 hold primitives or
        // primitive lists and return null.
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
        // count is stored apart from roleList, and nothing here keeps it equal to roleList.Count.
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
    public List<int> touhuanId{
        get{
            return (List<int>)fieldList[4];
        }
        set{
            getFieldList[4] = value;
        }
    }
    
}
