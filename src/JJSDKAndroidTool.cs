/*
 * Calls the Java account SDK class com.mm.jjsdk.JJSDK on Android through Unity's JNI bridge. Each
 * method builds a fresh Java instance with the no-argument constructor and invokes one method by
 * name with boxed arguments. The using block then disposes the proxy, so no Java object is kept on
 * the C# side between calls. Most request methods show the network wait modal before calling. None
 * of the methods check the platform.
 */
using UnityEngine;
using System.Collections;


public class JJSDKAndroidTool {

    public static void initJJWithAppId(int appId)
    {

        using (AndroidJavaObject jo = new AndroidJavaObject("com.mm.jjsdk.JJSDK", new object[0]))
        {
            // Call resolves the Java method by name and by the runtime types of the boxed
            // arguments, so the name, order and types must match a Java method exactly; appId maps
            // to a Java int.
            jo.Call("initJJWithAppId", new object[] { appId });
        }
    }
    public static void loginWithLastLoginName()
    {
        using (AndroidJavaObject jo = new AndroidJavaObject("com.mm.jjsdk.JJSDK", new object[0]))
        {
            Common.ui.ShowNetWorkModal(false);
            jo.Call("loginWithLastLoginName", new object[0] { });
        }
    }

    /// <summary>
    /// Takes three values where the iOS wrapper takes four. There is no nickname, and Java receives
    /// loginname, pwd and smscode in that order.
    /// </summary>
    public static void registerWithPhoneNumber(string loginname,string pwd, string smscode)
    {
        using (AndroidJavaObject jo = new AndroidJavaObject("com.mm.jjsdk.JJSDK", new object[0]))
        {
            Common.ui.ShowNetWorkModal(false);
            jo.Call("registerWithPhoneNumber", new object[] { loginname, pwd , smscode});
        }
    }

    public static void loginWithNonRegAccount()
    {
        using (AndroidJavaObject jo = new AndroidJavaObject("com.mm.jjsdk.JJSDK", new object[0]))
        {
            Common.ui.ShowNetWorkModal(false);
            jo.Call("loginWithNonRegAccount", new object[0] { });
        }
    }

    public static void loginWithPhoneNumeber(string loginname, string pwd)
    {
        using (AndroidJavaObject jo = new AndroidJavaObject("com.mm.jjsdk.JJSDK", new object[0]))
        {
            Common.ui.ShowNetWorkModal(false);
            jo.Call("loginWithPhoneNumeber", new object[] { loginname, pwd });
        }
    }
    /// <summary>
    /// userId is boxed as an int so the JNI signature has a Java int in second position.
    /// </summary>
    public static void upgradeNonRegAccountWithPhoneNumber(string loginname, int userId, string pwd, string smscode)
    {
        using (AndroidJavaObject jo = new AndroidJavaObject("com.mm.jjsdk.JJSDK", new object[0]))
        {
            Common.ui.ShowNetWorkModal(false);
            jo.Call("upgradeNonRegAccountWithPhoneNumber", new object[] { loginname, userId, pwd, smscode });
        }
    }
    public static void getSmsCodeWithPhoneNumber(string phonenumber, int act)
    {
        using (AndroidJavaObject jo = new AndroidJavaObject("com.mm.jjsdk.JJSDK", new object[0]))
        {
            Common.ui.ShowNetWorkModal(false);
            jo.Call("getSmsCodeWithPhoneNumber", new object[] { phonenumber, act });
        }
    }
    public static void resetPasswordWithLoginName(string loginname, string smscode, string newpwd)
    {
        using (AndroidJavaObject jo = new AndroidJavaObject("com.mm.jjsdk.JJSDK", new object[0]))
        {
            Common.ui.ShowNetWorkModal(false);
            jo.Call("resetPasswordWithLoginName", new object[] { loginname, smscode, newpwd });
        }
    }
    public static void queryBindMobileNumber(string loginname)
    {
        using (AndroidJavaObject jo = new AndroidJavaObject("com.mm.jjsdk.JJSDK", new object[0]))
        {
            Common.ui.ShowNetWorkModal(false);
            jo.Call("queryBindMobileNumber", new object[] { loginname });
        }
    }
    /// <summary>
    /// Calls the Java method and discards any result, unlike the iOS version, which returns a
    /// string. No modal is shown.
    /// </summary>
    public static void getUserInfo()
    {
        using (AndroidJavaObject jo = new AndroidJavaObject("com.mm.jjsdk.JJSDK", new object[0]))
        {
            jo.Call("getUserInfo", new object[0] { });
        }
    }
    /// <summary>
    /// This also returns nothing to the caller.
    /// </summary>
    public static void getRecentLoginNames()
    {
        System.Collections.ArrayList list = new System.Collections.ArrayList();
        using (AndroidJavaObject jo = new AndroidJavaObject("com.mm.jjsdk.JJSDK", new object[0]))
        {
            jo.Call("getRecentLoginNames", new object[0] { });
        }
    }
    public static void setCallTel(string phone)
    {
        using (AndroidJavaObject jo = new AndroidJavaObject("com.mm.jjsdk.JJSDK", new object[0]))
        {
            jo.Call("setCallTel", new object[] { phone });
        }
    }

}
