/*
 * Holds another player's profile as 24 slots of one object array, indexed in the constructor's
 * parameter order from roleId at 0 to mytouhuanId at 23. The 24-argument constructor writes every
 * slot through the setters. The first setter builds the array via getFieldList, and later ones
 * replace the placeholders. Only slot 17, diyPics, is a struct list, so CreateListValueST returns
 * a new StPhotoWall for index 17 alone.
 */
using System.Collections.Generic;


//其他玩家信息
public class GS2CGetOtherRoleBack:IRemoteStruct
{
    private object[] fieldList;

    /// <summary>
    /// Arguments are positional. Swapping two parameters of the same type, such as fanNum and
    /// followNum, still compiles but stores each value in the other's slot.
    /// </summary>
    public GS2CGetOtherRoleBack(long roleId,string nickname,int lv,int picId,int fanNum,int followNum,int battleSum,int championSum,int devourMax,int weightMax,int devourSum,int guanzhuState,int online,int roomType,int sex,string city,string country,List<StPhotoWall>diyPics,string diyPicId,int isBlackList,int friendState,int dianzanState,int dianzanCount,int mytouhuanId)
    {

        this.roleId=roleId;//玩家id
        this.nickname=nickname;//昵称
        this.lv=lv;//等级
        this.picId=picId;//头像id
        this.fanNum=fanNum;//粉丝数
        this.followNum=followNum;//关注数
        this.battleSum=battleSum;//比赛总场数
        this.championSum=championSum;//冠军总场数
        this.devourMax=devourMax;//吞噬最大数量
        this.weightMax=weightMax;//体重最大数量
        this.devourSum=devourSum;//吞噬最多个个数
        this.guanzhuState=guanzhuState;//是否已关注1-是，2-没关注
        this.online=online;//0-线上，1-线下（1就是直接断开）
        this.roomType=roomType;//1准备，2游戏中
        this.sex=sex;//玩家性别(1男2女)
        this.city=city;//城市
        this.country=country;//国家
        this.diyPics=diyPics;//自定义照片
        this.diyPicId=diyPicId;//cos图片ID
        this.isBlackList=isBlackList;//是否被自己拉黑1是0否
        this.friendState=friendState;//是否加好友1已加好友 2是自己 3发送
        this.dianzanState=dianzanState;//是否已点赞 1-是，2-没有
        this.dianzanCount=dianzanCount;//个人点赞总数
        this.mytouhuanId=mytouhuanId;//头环id

    }

    public GS2CGetOtherRoleBack()
    {
    }

    public void InitializeStruct()
    {
            // The length must be the highest property index plus one. Adding a field needs a
            // longer array, a descriptor below, a property at the next index and matching
            // constructor code.
            fieldList=new object[24];

        // Slot 0 is "long" to match roleId. The roleId getter unboxes exactly a long, so a boxed
        // int written straight into this slot would not read back.
        fieldList[0]="long";
        fieldList[1]="string";
        // Slots 2 to 14 and 19 to 23 start as the string "int"; unboxing that throws
        // InvalidCastException, so each of these properties must be assigned before it is read.
        fieldList[2]="int";
        fieldList[3]="int";
        fieldList[4]="int";
        fieldList[5]="int";
        fieldList[6]="int";
        fieldList[7]="int";
        fieldList[8]="int";
        fieldList[9]="int";
        fieldList[10]="int";
        fieldList[11]="int";
        fieldList[12]="int";
        fieldList[13]="int";
        fieldList[14]="int";
        // Slots 15, 16 and 18 start as the text "string". Their getters' casts succeed on it, so
        // city, country or diyPicId read before assignment return that text.
        fieldList[15]="string";
        fieldList[16]="string";
        // A fresh empty list, so diyPics reads as empty rather than null once the array exists.
        fieldList[17]=new List<StPhotoWall>();
        fieldList[18]="string";
        fieldList[19]="int";
        fieldList[20]="int";
        fieldList[21]="int";
        fieldList[22]="int";
        fieldList[23]="int";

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
            // Index 17 matches the diyPics slot; the other 23 indexes, and any out-of-range one,
            // return null.
            case 17:{return  new StPhotoWall();}
        }
        return null;
    }


     public long  roleId    //玩家id
     {
        // Reads fieldList without the lazy build the setter gets, so on an empty-constructed
        // instance it throws until getFieldList or a setter has run.
        get { return (long) fieldList[0]; }
        set { getFieldList[0] = value; }
     }

     public string  nickname    //昵称
     {
        get { return (string) fieldList[1]; }
        set { getFieldList[1] = value; }
     }

     public int  lv    //等级
     {
        get { return (int) fieldList[2]; }
        set { getFieldList[2] = value; }
     }

     public int  picId    //头像id
     {
        get { return (int) fieldList[3]; }
        set { getFieldList[3] = value; }
     }

     public int  fanNum    //粉丝数
     {
        get { return (int) fieldList[4]; }
        set { getFieldList[4] = value; }
     }

     public int  followNum    //关注数
     {
        get { return (int) fieldList[5]; }
        set { getFieldList[5] = value; }
     }

     public int  battleSum    //比赛总场数
     {
        get { return (int) fieldList[6]; }
        set { getFieldList[6] = value; }
     }

     public int  championSum    //冠军总场数
     {
        get { return (int) fieldList[7]; }
        set { getFieldList[7] = value; }
     }

     public int  devourMax    //吞噬最大数量
     {
        get { return (int) fieldList[8]; }
        set { getFieldList[8] = value; }
     }

     public int  weightMax    //体重最大数量
     {
        get { return (int) fieldList[9]; }
        set { getFieldList[9] = value; }
     }

     public int  devourSum    //吞噬最多个个数
     {
        get { return (int) fieldList[10]; }
        set { getFieldList[10] = value; }
     }

     public int  guanzhuState    //是否已关注1-是，2-没关注
     {
        get { return (int) fieldList[11]; }
        set { getFieldList[11] = value; }
     }

     public int  online    //0-线上，1-线下（1就是直接断开）
     {
        get { return (int) fieldList[12]; }
        set { getFieldList[12] = value; }
     }

     public int  roomType    //1准备，2游戏中
     {
        get { return (int) fieldList[13]; }
        set { getFieldList[13] = value; }
     }

     public int  sex    //玩家性别(1男2女)
     {
        get { return (int) fieldList[14]; }
        set { getFieldList[14] = value; }
     }

     public string  city    //城市
     {
        get { return (string) fieldList[15]; }
        set { getFieldList[15] = value; }
     }

     public string  country    //国家
     {
        get { return (string) fieldList[16]; }
        set { getFieldList[16] = value; }
     }

     public List<StPhotoWall>  diyPics    //自定义照片
     {
        get { return (List<StPhotoWall> ) fieldList[17]; }
        // Assigning null replaces the empty list, and this getter then returns null.
        set { getFieldList[17] = value; }
     }

     public string  diyPicId    //cos图片ID
     {
        get { return (string) fieldList[18]; }
        set { getFieldList[18] = value; }
     }

     public int  isBlackList    //是否被自己拉黑1是0否
     {
        get { return (int) fieldList[19]; }
        set { getFieldList[19] = value; }
     }

     public int  friendState    //是否加好友1已加好友 2是自己 3发送
     {
        get { return (int) fieldList[20]; }
        set { getFieldList[20] = value; }
     }

     public int  dianzanState    //是否已点赞 1-是，2-没有
     {
        get { return (int) fieldList[21]; }
        set { getFieldList[21] = value; }
     }

     public int  dianzanCount    //个人点赞总数
     {
        get { return (int) fieldList[22]; }
        set { getFieldList[22] = value; }
     }

     public int  mytouhuanId    //头环id
     {
        get { return (int) fieldList[23]; }
        set { getFieldList[23] = value; }
     }

}
