/*
 * Holds three slots in a lazily built object array: a List<StChat> at 0, a string list at 1 and an
 * int list at 2, with the same first two slots as GS2CSendSystemRadioInfo. Only slot 0 is a list
 * of structs, so CreateListValueST answers index 0 with a new StChat and returns null for 1 and 2.
 */
using System;
using System.Collections.Generic;
public class GS2CSendSmallRadioInfo:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CSendSmallRadioInfo(List<StChat> radioInfo,List<string> cosDiyPicList,List<int> touhuanIds){
        this.radioInfo = radioInfo;
        this.cosDiyPicList = cosDiyPicList;
        this.touhuanIds = touhuanIds;
    }
    public	GS2CSendSmallRadioInfo(){
    }

    public void InitializeStruct(){
// The strings in slots 1 and 2 name each slot's element type until the constructor or the setters
// store actual lists there.
fieldList = new object[3];
        fieldList[0] = new List<StChat>();
        fieldList[1] = "Array.string";
        fieldList[2] = "Array.int";
    }
    public object[] getFieldList{
        get{
            if (fieldList == null){
                InitializeStruct();
            }
          
            return fieldList;}
    }
    public IRemoteStruct CreateListValueST(int propIdx){
        switch (propIdx){case 0: return new StChat() ;
        }
        return null;
    }

        ///<summary>
        ///小喇叭代表信息
        ///</summary>
    public List<StChat> radioInfo{
        get{
            return (List<StChat>)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
    public List<string> cosDiyPicList{
        get{
            return (List<string>)fieldList[1];
        }
        set{
            getFieldList[1] = value;
        }
    }
        ///<summary>
        ///头环Ids
        ///</summary>
    public List<int> touhuanIds{
        get{
            return (List<int>)fieldList[2];
        }
        set{
            getFieldList[2] = value;
        }
    }
    
}
