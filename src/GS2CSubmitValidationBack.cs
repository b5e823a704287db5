/// <summary>
/// Holds two strings, code in slot 0 and username in slot 1, in an object array built by
/// getFieldList on first use.
/// </summary>
public class GS2CSubmitValidationBack:IRemoteStruct
{
    private object[] fieldList;
    public	GS2CSubmitValidationBack(string code,string username){
        this.code = code;
        this.username = username;
    }
    public	GS2CSubmitValidationBack(){
    }

    /// <summary>
    /// Both slots start as the text "string", so reading code or username before assignment returns
    /// that text instead of throwing.
    /// </summary>
    public void InitializeStruct(){
fieldList = new object[2];
        fieldList[0] = "string";
        fieldList[1] = "string";
    }
    public object[] getFieldList{
        get{
            if (fieldList == null){
                InitializeStruct();
            }
          
            return fieldList;}
    }
    public IRemoteStruct CreateListValueST(int propIdx){
        switch (propIdx){}
        return null;
    }

        ///<summary>
        ///成功
        ///</summary>
    public string code{
        get{
            return (string)fieldList[0];
        }
        set{
            getFieldList[0] = value;
        }
    }
        ///<summary>
        ///用户名
        ///</summary>
    public string username{
        get{
            return (string)fieldList[1];
        }
        set{
            getFieldList[1] = value;
        }
    }
    
}
