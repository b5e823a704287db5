/*
 * Holds one List<StSnakeWudi> in slot 0 of a lazily created object array, and CreateListValueST(0)
 * yields fresh StSnakeWudi elements for it.
 */
using System.Collections.Generic;
public class GS2CSnakeBornWudi:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CSnakeBornWudi(List<StSnakeWudi> wudiList){
        this.wudiList = wudiList;
    }
    public	GS2CSnakeBornWudi(){
    }

    public void InitializeStruct(){
fieldList = new object[1];
        // Seeding a real empty list lets the getter return an empty list, rather than throwing,
        // once the array exists.
        fieldList[0] = new List<StSnakeWudi>();
    }
    public object[] getFieldList{
        get{
            if (fieldList == null){
                InitializeStruct();
            }
          
            return fieldList;}
    }
    public IRemoteStruct CreateListValueST(int propIdx){
        switch (propIdx){case 0: return new StSnakeWudi() ;
        }
        return null;
    }

        ///<summary>
        ///无敌玩家列表
        ///</summary>
    public List<StSnakeWudi> wudiList{
        get{
            return (List<StSnakeWudi>)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
    
}
