/*
 * Holds a friend-list reply in one four-slot object array, with friends, sex, cosDiyPicList and
 * touhuanIds at indexes 0 to 3. The four-argument constructor fills the slots through the setters.
 * The first setter call reaches getFieldList, which builds the array with InitializeStruct. The
 * empty constructor leaves the array null until getFieldList or a setter runs. CreateListValueST
 * supplies a new StFriend element only for index 0.
 */
using System;
using System.Collections.Generic;


//好友列表返回
public class GS2CGetFriendBack:IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetFriendBack(List<StFriend>friends,List<int> sex,List<string> cosDiyPicList,List<int> touhuanIds)
    {

        this.friends=friends;//好友列表
        this.sex=sex;//好友性别列表
        this.cosDiyPicList=cosDiyPicList;//自定义cos头像id列表
        this.touhuanIds=touhuanIds;//头环列表

    }

    public GS2CGetFriendBack()
    {
    }

    public void InitializeStruct()
    {
            fieldList=new object[4];

        fieldList[0]=new List<StFriend>();
        // Slots 1 to 3 hold type-name strings, not lists, so casting one of them in its getter
        // throws InvalidCastException until a real list has been assigned.
        fieldList[1]="Array.int";
        fieldList[2]="Array.string";
        fieldList[3]="Array.int";

    }

    public object[] getFieldList
    {
        get
        {
            if(fieldList==null)
            {
                InitializeStruct();
            }
            return fieldList;
        }
    }

    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch(propIdx)
        {
            case 0:{return  new StFriend();}
        }
        return null;
    }


     public List<StFriend>  friends    //好友列表
     {
        // Reads the array directly, without the lazy build the setters get. After the empty
        // constructor it throws until getFieldList or a setter has run.
        get { return (List<StFriend> ) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

     public List<int>  sex    //好友性别列表
     {
        get { return (List<int> ) fieldList[1]; }
        set { getFieldList[1] = value; }
     }

     public List<string>  cosDiyPicList    //自定义cos头像id列表
     {
        get { return (List<string> ) fieldList[2]; }
        set { getFieldList[2] = value; }
     }

     public List<int>  touhuanIds    //头环列表
     {
        get { return (List<int> ) fieldList[3]; }
        set { getFieldList[3] = value; }
     }

}
