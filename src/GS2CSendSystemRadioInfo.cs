/*
 * Holds a List<StChat> at slot 0 and a string list at slot 1 in an object array created lazily by
 * getFieldList; the layout matches GS2CSendPicRadioInfo.
 */
using System;
using System.Collections.Generic;
public class GS2CSendSystemRadioInfo:IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// Both assignments run through setters, so the first builds the array and each stores its list
    /// reference into its own slot.
    /// </summary>
    public	GS2CSendSystemRadioInfo(List<StChat> radioInfo,List<string> cosDiyPicList){
        this.radioInfo = radioInfo;
        this.cosDiyPicList = cosDiyPicList;
    }
    public	GS2CSendSystemRadioInfo(){
    }

    public void InitializeStruct(){
fieldList = new object[2];
        fieldList[0] = new List<StChat>();
        fieldList[1] = "Array.string";
    }
    public object[] getFieldList{
        get{
            if (fieldList == null){
                InitializeStruct();
            }
          
            return fieldList;}
    }
    public IRemoteStruct CreateListValueST(int propIdx){
        // Only index 0 produces an element, a new StChat; index 1 holds strings and gets null.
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
    
}
