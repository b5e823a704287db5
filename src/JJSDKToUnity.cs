/*
 * Receives account results from the native JJ SDK on iOS and Android, parses them and stores what
 * they carry on the static JJIOSAccountVO fields. It then broadcasts the outcome through
 * Common.facade. Each operation has an iOS-named and an Android-named entry point that call one
 * shared jjsdk handler, so both platforms raise the same notification. Register, login and
 * bind-phone replies are a code, an underscore and a JSON object; the others are a bare code.
 */
using UnityEngine;
using System;
using LitJson;

/// <summary>
/// JJSDK-Unity交互类
/// </summary>
public class JJSDKToUnity : MonoBehaviour
{
    /// <summary>
    /// Sent instead of a result code when the reply is empty or has no underscore-separated
    /// payload, so listeners can tell it apart from the codes below, which are all zero or
    /// positive.
    /// </summary>
    public const int BACK_ERR = -1;//返回错误码值

    /// <summary>
    /// Only this value makes the handlers read the JSON payload and update JJIOSAccountVO. The
    /// codes below are grouped by thousands per operation (1xxx register, 2xxx login, 3xxx upgrade,
    /// 4xxx SMS code, 5xxx password) and reach listeners unchanged.
    /// </summary>
    public const int JJ_ACCOUNT_SUCCESS = 0;
    
    //1.注册帐号
    public const int TK_RESULT_USRREG_LOGINNAME_ALREADY_EXIST = 1001;
    public const int TK_RESULT_USRREG_LOGINNAME_ILLEGAL = 1002;
    public const int TK_RESULT_USRREG_NICKNAME_ILLEGAL = 1003;
    public const int TK_RESULT_USRREG_NICKNAME_ALREADY_EXIST = 1004;
    public const int TK_RESULT_USRREG_PWD_ILLEGAL = 1005;
    public const int TK_RESULT_USRREG_VERIFYCODE_ERROR = 1006;
    public const int TK_RESULT_USRREG_VERIFYCODE_INVALID = 1007;
    //2.登录
    public const int TK_RESULT_LOGIN_PWD_ERROR = 2001;
    public const int TK_RESULT_LOGIN_USER_FORBIDDEN = 2002;
    public const int TK_RESULT_LOGIN_SMS_CODE_ERROR = 2003;
    public const int TK_RESULT_LOGIN_VERIFYCODE_INVALID = 2004;
    public const int TK_RESULT_LOGIN_LOGINNAME_ILLEGAL = 2005;
    public const int TK_RESULT_LOGIN_PWD_ILLEGAL = 2007;
    //3.转正
    public const int TK_RESULT_UPGRADE_LOGINNAME_ALREADY_EXIST = 3001;
    public const int TK_RESULT_UPGRADE_LOGINNAME_ILLEGAL = 3002;
    public const int TK_RESULT_UPGRADE_NICKNAME_ILLEGAL = 3003;
    public const int TK_RESULT_UPGRADE_NICKNAME_ALREADY_EXIST = 3004;
    public const int TK_RESULT_UPGRADE_PWD_ILLEGAL = 3005;
    public const int TK_RESULT_UPGRADE_VERIFYCODE_ERROR = 3006;
    public const int TK_RESULT_UPGRADE_VERIFYCODE_INVALID = 3007;
    public const int TK_RESULT_GET_SMS_CODE_ERROR = 4001;
    public const int TK_RESULT_PWD_NEWPWD_ILLEGAL = 5001;//newpwd_illegal 密码验证错误
    public const int TK_RESULT_PWD_SAME_PWD = 5002; //samepwd 密码是同一个
    public const int TK_RESULT_PWD_SMS_CODE_ERROR = 5003;//sms_code_error 验证码错误 手机SP太快(90秒之内)
    public const int TK_RESULT_PWD_LOGIN_NAME_NOT_EXIST = 5004;//loginname_not_exist 不存在该运营商绑定的手机号
    public const int TK_RESULT_PWD_RESET_ERROR = 5005;//reset_error 找回密码服务器出错


    /// <summary>
    /// 注册回调
    /// </summary>
    private void jjIosRegisterFinished(string result)
    {
        jjsdkRegisterFinished(result);
    }

    private void jjAndroidRegisterFinished(string result)
    {
        jjsdkRegisterFinished(result);    
    }

    private void jjsdkRegisterFinished(string result)
    {
        // Every jjsdk handler hides the modal first, so it is dismissed even when the reply
        // carries an error.
        Common.ui.HideNetWorkModal();
        int ret = BACK_ERR;
        // Splits at the first underscore only, so underscores inside the JSON survive. For
        // example, "0_{"userId":42}" gives ret 0 and jj_account_uid 42, while "1001_{}" notifies
        // 1001 without touching the account. A bare "1001" has no second part and notifies -1. A
        // non-numeric code throws from int.Parse before any notification is sent.
        string[] ins = result.Split(new char[] { '_' }, 2);
        if (ins.Length > 1)
        {
            ret = int.Parse(ins[0]);
            if (ret == JJ_ACCOUNT_SUCCESS)
            {
                string jsonStr = ins[1];
                JsonData jd = JsonMapper.ToObject(new JsonReader(jsonStr));
                JJIOSAccountVO.jj_account_uid = int.Parse(jd["userId"].ToString());
            }
        }
        Common.facade.SendNotification("jj_ios_register_finished", ret);     
    }

    /// <summary>
    /// 登录回调
    /// </summary>
    private void jjIosLoginWithAccountFinished(string result)
    {
        jjsdkLoginWithAccountFinished(result);
    }

    private void jjAndroidLoginWithAccountFinished(string result)
    {
        jjsdkLoginWithAccountFinished(result);
    }

    private void jjsdkLoginWithAccountFinished(string result)
    {
        Common.ui.HideNetWorkModal();
        int ret = BACK_ERR;
        string[] ins = result.Split(new char[] { '_' }, 2);
        if (ins.Length > 1)
        {
            ret = int.Parse(ins[0]);
            // This reply uses the same code_JSON format as registration. On success the user id,
            // the oidReqToken value and the account type are all stored before the notification,
            // so listeners can read them from JJIOSAccountVO.
            if (ret == JJ_ACCOUNT_SUCCESS)
            {
                string jsonStr = ins[1];
                JsonData jd = JsonMapper.ToObject(new JsonReader(jsonStr));
                JJIOSAccountVO.jj_account_uid = int.Parse(jd["userId"].ToString());
                JJIOSAccountVO.jj_account_login_token = jd["oidReqToken"].ToString();
                JJIOSAccountVO.jj_account_login_type = int.Parse(jd["accountType"].ToString());
            }
        }
        Common.facade.SendNotification("jj_ios_login_with_account_finished", ret);           
    }

    /// <summary>
    /// 转正成功回调
    /// </summary>
    private void jjIosUpgradeFinished(string retcode)
    {
        jjsdkUpgradeFinished(retcode);
    }

    private void jjAndroidUpgradeFinished(string retcode)
    {
        jjsdkUpgradeFinished(retcode);    
    }

    private void jjsdkUpgradeFinished(string retcode)
    {
        Common.ui.HideNetWorkModal();
        int ret = BACK_ERR;
        // The reply is a bare code with no payload; an empty string gives -1.
        if (retcode != string.Empty)
        {
            ret = int.Parse(retcode);
            if (ret == JJ_ACCOUNT_SUCCESS)
            {
                // The account type is set to 1 directly, since this reply has no accountType field
                // to read it from.
                JJIOSAccountVO.jj_account_login_type = 1;
            }
        }
        Common.facade.SendNotification("jj_ios_upgrade_finished", ret);
    }

    private void jjIosGetSmsCodeFinished(string retcode)
    {
        jjsdkGetSmsCodeFinished(retcode);           
    }

    private void jjAndroidGetSmsCodeFinished(string retcode)
    {
        jjsdkGetSmsCodeFinished(retcode);    
    }

    private void jjsdkGetSmsCodeFinished(string retcode)
    {
        Common.ui.HideNetWorkModal();
        int ret = BACK_ERR;
        // A successful code changes no stored state here; it is only forwarded.
        if (retcode != string.Empty)
        {
            ret = int.Parse(retcode);
        }
        Common.facade.SendNotification("jj_ios_get_sms_code_finished", ret);  
    }

    private void jjIosResetPasswordFinished(string retcode)
    {
        jjsdkResetPasswordFinished(retcode);           
    }

    private void jjAndroidResetPasswordFinished(string retcode)
    {
        jjsdkResetPasswordFinished(retcode);    
    }

    private void jjsdkResetPasswordFinished(string retcode)
    {
        Common.ui.HideNetWorkModal();
        int ret = BACK_ERR;
        // Codes in the 5xxx range arrive here, for example 5002 when the new password equals the
        // old one.
        if (retcode != string.Empty)
        {
            ret = int.Parse(retcode);
        }
        Common.facade.SendNotification("jj_ios_reset_password_finished", ret);  
    }

    private void jjIosQueryBindMobileNumberFinished(string retcode)
    {
        jjsdkQueryBindMobileNumberFinished(retcode);
    }

    private void jjAndroidQueryBindMobileNumberFinished(string retcode)
    {
        jjsdkQueryBindMobileNumberFinished(retcode);    
    }

    private void jjsdkQueryBindMobileNumberFinished(string retcode)
    {
        Common.ui.HideNetWorkModal();
        int ret = BACK_ERR;
        // On success only bindPhoneNum is read, and it is kept as a string.
        string[] ins = retcode.Split(new char[] { '_' }, 2);
        if (ins.Length > 1)
        {
            ret = int.Parse(ins[0]);
            if (ret == JJ_ACCOUNT_SUCCESS)
            {
                string jsonStr = ins[1];
                JsonData jd = JsonMapper.ToObject(new JsonReader(jsonStr));
                JJIOSAccountVO.jj_bind_account_phone = jd["bindPhoneNum"].ToString();
            }
        }
        Common.facade.SendNotification("jj_ios_query_bind_mobile_number_finished", ret); 

    }

    /// <summary>
    /// 获取IOS用户信息回调
    /// </summary>
    private void mmjjsdkgetUserInfo(string userinfo)
    {
        // Stores the raw string, then calls the parameterless setUserInfo. Unlike the jjsdk
        // handlers, this neither hides the network modal nor sends a notification.
        JJIOSAccountVO.jj_ios_user_info = userinfo;
        JJIOSAccountVO.setUserInfo();
    }

    private void mmjjsdkgetUserList(string userlist)
    {
        // The user list string is forwarded unparsed as the notification body.
        Common.facade.SendNotification("jj_user_list_get", userlist);
    }
}
