/*
 * Holds one List<StSnakePlayer> in slot 0 of an object array that getFieldList creates lazily;
 * CreateListValueST(0) returns a new StSnakePlayer for filling that list.
 */
using System.Collections.Generic;
public class GS2CSnakeNewUserPush:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CSnakeNewUserPush(List<StSnakePlayer> playerList){
        this.playerList = playerList;
    }
    public	GS2CSnakeNewUserPush(){
    }

    public void InitializeStruct(){
fieldList = new object[1];
        fieldList[0] = new List<StSnakePlayer>();
    }
    public object[] getFieldList{
        get{
            if (fieldList == null){
                InitializeStruct();
            }
          
            return fieldList;}
    }
    public IRemoteStruct CreateListValueST(int propIdx){
        switch (propIdx){case 0: return new StSnakePlayer() ;
        }
        return null;
    }

        ///<summary>
        ///玩家数据
        ///</summary>
    public List<StSnakePlayer> playerList{
        get{
            // After InitializeStruct this returns the seeded empty list, so it can be read before
            // any assignment.
            return (List<StSnakePlayer>)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
    
}
