/*
 * Wraps native iOS functions linked into the app binary and exposes them as static C# calls for
 * device ids, browser and clipboard, photo upload keys, audio session setup and the account SDK.
 * Each public wrapper checks Application.platform and skips the native call only in the macOS
 * editor, where it returns an empty string, false or null instead. Other editors and platforms
 * still reach the native call. The account request wrappers first show the network wait modal
 * through Common.ui, so the modal is up before the native request starts. Those request wrappers
 * return nothing to the caller.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class IOSTools  {

    /// <summary>
    /// __Internal makes the runtime resolve the function from code statically linked into the
    /// player, as iOS builds require. A platform without that symbol fails when the call is made,
    /// and the wrappers below guard only against the macOS editor.
    /// </summary>
    [DllImport("__Internal")]
	private static extern string _getDeviceId();

    [DllImport("__Internal")]
    private static extern string _getIDFA();

    [DllImport("__Internal")]
	private static extern void _openBrowser(string url);

    [DllImport("__Internal")]
	private static extern void _copyTextToClipboard(string copytext);

    [DllImport("__Internal")]
    private static extern void _LocalPhoto(string appId, string bucket, string sign, string fileId, int photoq, int photow);

    [DllImport("__Internal")]
    private static extern void _setKeyInfo(string appId, string bucket, string sign, string fileId, string fileName);

	/// <summary>
	/// The length travels as its own argument because the native side receives only a pointer to
	/// the marshalled bytes, not the array's size.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void _setUpdateData(byte[] updateData, int lengthdata);

    [DllImport("__Internal")]
    private static extern bool _canMicRecord();

    [DllImport("__Internal")]
    private static extern void _setAudioSession();

	[DllImport("__Internal")]
	private static extern void _setAudioSessionRecord();

	[DllImport("__Internal")]
	private static extern string _getIPv6(string mHost, string mPort);

	/// <summary>
	/// Returns the native device id, or string.Empty in the macOS editor.
	/// </summary>
	public static string getOpenUDID()
	{   
        if (Application.platform != RuntimePlatform.OSXEditor)
           return _getDeviceId();
        else return string.Empty;

	}
    public static string getIDFA()
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
            return _getIDFA();
        else return string.Empty;
    }
	public static void openBrowser(string url)
	{   
		if(Application.platform!=RuntimePlatform.OSXEditor)
			_openBrowser(url);
	}
	public static void copyTextToClipboard(string copytext)
	{   
		if(Application.platform!=RuntimePlatform.OSXEditor)
			_copyTextToClipboard(copytext);
	}
    /// <summary>
    /// The upload parameters are passed straight to native code in this order. Nothing is validated
    /// or returned on this side.
    /// </summary>
    public static void localPhoto(string appId, string bucket, string sign, string fileId, int photoq, int photow)
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
            _LocalPhoto(appId, bucket, sign, fileId, photoq, photow);
    }
    public static void setKeyInfo(string appId, string bucket, string sign, string fileId, string fileName)
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
            _setKeyInfo(appId, bucket, sign, fileId, fileName);
    }
    /// <summary>
    /// lengthdata is passed exactly as given; it is not checked against updateData.Length here.
    /// </summary>
    public static void setUpdateData(byte[] updateData, int lengthdata)
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
            _setUpdateData(updateData, lengthdata);
    }
    /// <summary>
    /// Returns false in the macOS editor, so editor callers see the microphone as unavailable.
    /// </summary>
    public static bool canMicRecord()
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
            return _canMicRecord();
        else return false;
        
    }
    public static void setAudioSession()
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
            _setAudioSession();
    }
	public static void setAudioSessionRecord()
	{
		if (Application.platform != RuntimePlatform.OSXEditor)
			_setAudioSessionRecord();
	}





    /// <summary>
    /// Builds the result without any native call and ignores mPort: host "h" gives
    /// "h&amp;&amp;ipv4". Unlike the other wrappers it has no platform check, so it behaves the
    /// same in the editor.
    /// </summary>
    public static string GetIPv6(string mHost, string mPort)
    {
        return mHost+"&&"+"ipv4";
    }

    #region ios jjsdk

    /// <summary>
    /// 初始化jjSDK
    /// </summary>
    /// <param name="appId"></param>
    [DllImport("__Internal")]
    private static extern void _initJJWithAppId(int appId);


    /// <summary>
    /// 通过手机号注册账户
    /// </summary>
    /// <param name="phonenumber"></param>
    /// <param name="nickname"></param>
    /// <param name="pwd"></param>
    /// <param name="smscode"></param>
    [DllImport("__Internal")]
    private static extern void _registerWithPhoneNumber(string phonenumber,string nickname, string pwd, string smscode);

    /// <summary>
    /// 匿名注册用户
    /// </summary>
    [DllImport("__Internal")]
    private static extern void _loginWithNonRegAccount();

    /// <summary>
    /// 登录最近的账号
    /// </summary>
    [DllImport("__Internal")]
    private static extern void _loginWithLastLoginName();

    /// <summary>
    /// 手机账户登录
    /// </summary>
    [DllImport("__Internal")]
    private static extern void _loginWithPhoneNumeber(string loginname, string pwd);


    /// <summary>
    /// 绑定匿名用户
    /// </summary>
    /// <param name="phonenumber"></param>
    /// <param name="nickname"></param>
    /// <param name="pwd"></param>
    /// <param name="smscode"></param>
    [DllImport("__Internal")]
    private static extern void _upgradeNonRegAccountWithPhoneNumber(string phonenumber,int userId,string nickname, string pwd, string smscode);

    /// <summary>
    ///  使用手机号获取验证码
    /// </summary>
    /// <param name="phonenumber"></param>
    /// <param name="act"></param>
    [DllImport("__Internal")]
    private static extern void _getSmsCodeWithPhoneNumber(string phonenumber, int act);

    /// <summary>
    /// 重设密码
    /// </summary>
    /// <param name="loginName"></param>
    /// <param name="code"></param>
    /// <param name="pwd"></param>
    [DllImport("__Internal")]
    private static extern void _resetPasswordWithLoginName(string loginName,string code,string  pwd);

    /// <summary>
    /// 绑定手机号
    /// </summary>
    /// <param name="loginname"></param>
    [DllImport("__Internal")]
    private static extern void _queryBindMobileNumber(string loginname);


    /// <summary>
    /// 获取用户信息(用于接口)
    /// </summary>
    [DllImport("__Internal")]
    private static extern string _getUserInfo();

     /// <summary>
    /// 获取用户历史登录记录
    /// </summary>
    [DllImport("__Internal")]
    private static extern string _getRecentLoginNames();  

    [DllImport("__Internal")]
    private static extern void _setCallTel(string _tel);


    #endregion
    /*
     * 
     * 初始化jjsdk
     * @param appid
     */
    public static void initJJWithAppId(int appId)
    {   
        // Unlike the request wrappers below, this does not show the network wait modal.
        if (Application.platform != RuntimePlatform.OSXEditor)
            _initJJWithAppId(appId);
    }
    
    /// <summary>
    /// 通过手机号注册账户
    /// </summary>
    /// <param name="phonenumber"></param>
    /// <param name="nickname"></param>
    /// <param name="pwd"></param>
    /// <param name="smscode"></param>
    public static void registerWithPhoneNumber(string phonenumber, string nickname, string pwd, string smscode)
    {
        // The wait modal is shown with argument false and is not closed here, so it stays up until
        // something else hides it. All four values, including nickname, go to native code
        // unchanged.
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {   
            //添加网络请求等待
            Common.ui.ShowNetWorkModal(false);
            _registerWithPhoneNumber(phonenumber, nickname, pwd, smscode);
        }
    }


    public static void loginWithNonRegAccount()
    {
        // Same shape as registerWithPhoneNumber: the modal first, then the native request. In the
        // macOS editor neither happens.
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            //添加网络请求等待
            Common.ui.ShowNetWorkModal(false);
            _loginWithNonRegAccount();
        }

    }

    public static void loginWithLastLoginName()
    {
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            Common.ui.ShowNetWorkModal(false);
            _loginWithLastLoginName();
        }
    }

    public static void loginWithPhoneNumeber(string loginname, string pwd)
    {
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            Common.ui.ShowNetWorkModal(false);
            _loginWithPhoneNumeber(loginname, pwd);
        }
    }

    public static void upgradeNonRegAccountWithPhoneNumber(string phonenumber, int userId, string nickname, string pwd, string smscode)
    {
        // The five values must stay in the same order as the native declaration, with userId as an
        // int in second place.
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            Common.ui.ShowNetWorkModal(false);
            _upgradeNonRegAccountWithPhoneNumber(phonenumber, userId, nickname, pwd, smscode);
        }
    }

    public static void getSmsCodeWithPhoneNumber(string phonenumber, int act)
    {
        // act is forwarded unchanged as an int.
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            Common.ui.ShowNetWorkModal(false);
            _getSmsCodeWithPhoneNumber(phonenumber, act);
        }
    }

    public static void resetPasswordWithLoginName(string loginName, string code, string pwd)
    {
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            Common.ui.ShowNetWorkModal(false);
            _resetPasswordWithLoginName(loginName, code, pwd);
        }
    }
    public static void queryBindMobileNumber(string loginname)
    {
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            Common.ui.ShowNetWorkModal(false);
            _queryBindMobileNumber(loginname);
        }
    }

    public static string getUserInfo()
    {
        // Returns the native user info string synchronously, or string.Empty in the macOS editor.
        // No modal is shown.
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
            return _getUserInfo();
        else return string.Empty;
    }

    public static string getRecentLoginNames()
    {
        // Returns null rather than string.Empty in the macOS editor, so callers need a null check
        // here, unlike with getUserInfo.
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
            return _getRecentLoginNames();
        return null;
    }

    public static void setCallTel(string _tel)
    {
        // Forwards the number with no modal.
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
            _setCallTel(_tel);
    }

	

}
