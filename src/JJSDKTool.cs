/*
 * Entry point for account SDK calls that first checks Common.is_use_jjios_account and returns
 * without doing anything when the flag is false. When the flag is set, every method forwards to
 * JJSDKAndroidTool, so these calls reach the Java SDK, not IOSTools.
 */
using UnityEngine;


public class JJSDKTool 
{
    
    /// <summary>
    /// Takes no id from the caller; the app id comes from Common.jj_sdk_client_id.
    /// </summary>
    public static void initJJWithAppId()
    {
        if (Common.is_use_jjios_account == false)
        {
            return;
        }

        JJSDKAndroidTool.initJJWithAppId(Common.jj_sdk_client_id);
    }

    /// <summary>
    /// nickname is accepted but not forwarded; the Android call takes only phone, password and
    /// code.
    /// </summary>
    public static void registerWithPhoneNumber(string phonenumber, string nickname, string pwd, string smscode)
    {
        if (Common.is_use_jjios_account == false)
        {
            return;
        }

        JJSDKAndroidTool.registerWithPhoneNumber(phonenumber, pwd, smscode);
    }


    public static void loginWithNonRegAccount()
    {
        if (Common.is_use_jjios_account == false)
        {
            return;
        }

        JJSDKAndroidTool.loginWithNonRegAccount();

    }

    public static void loginWithLastLoginName()
    {
        if (Common.is_use_jjios_account == false)
        {
            return;
        }


        JJSDKAndroidTool.loginWithLastLoginName();
    }

    public static void loginWithPhoneNumeber(string loginname, string pwd)
    {
        if (Common.is_use_jjios_account == false)
        {
            return;
        }

        JJSDKAndroidTool.loginWithPhoneNumeber(loginname, pwd);
    }

    /// <summary>
    /// nickname is dropped here too; phonenumber, userId, pwd and smscode are passed in that order.
    /// </summary>
    public static void upgradeNonRegAccountWithPhoneNumber(string phonenumber, int userId, string nickname, string pwd, string smscode)
    {
        if (Common.is_use_jjios_account == false)
        {
            return;
        }

        JJSDKAndroidTool.upgradeNonRegAccountWithPhoneNumber(phonenumber, userId, pwd, smscode);
    }

    public static void getSmsCodeWithPhoneNumber(string phonenumber, int act)
    {
        if (Common.is_use_jjios_account == false)
        {
            return;
        }

        JJSDKAndroidTool.getSmsCodeWithPhoneNumber(phonenumber, act);
    }

    public static void resetPasswordWithLoginName(string loginName, string code, string pwd)
    {
        if (Common.is_use_jjios_account == false)
        {
            return;
        }

        JJSDKAndroidTool.resetPasswordWithLoginName(loginName, code, pwd);
    }
    public static void queryBindMobileNumber(string loginname)
    {
        if (Common.is_use_jjios_account == false)
        {
            return;
        }

        JJSDKAndroidTool.queryBindMobileNumber(loginname);
    }

}
