/*
 * Keeps the logged-in SDK account's details in static fields shared across the game. iosUserInfo
 * clears the cached JSON, calls the SDK tool's getUserInfo, then parses whatever jj_ios_user_info
 * holds at that point and broadcasts a refresh notification when there was something to parse.
 * showLoginName masks phone-number login names for display.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LitJson;

public class JJIOSAccountVO{

    public static bool isSendToServer = true;
    public static string jj_ios_phone = string.Empty;
    public static string jj_ios_user_info = string.Empty;
    public static bool jj_has_jjios_account = false;
    public static string jj_bind_account_phone = string.Empty;
    public static int jj_account_login_type = 0;//登录账号类型。
    public static string jj_account_loginname = string.Empty;//登录的账号。（只返回手机号登录）
    public static string jj_account_loginpwd = string.Empty;//登陆的密码。
    public static int jj_account_uid = -1;//帐号uid
    public static string jj_account_login_token = string.Empty;//帐号登陆的token
    public static List<string> login_account_list = new List<string>();

    public JJIOSAccountVO() {
    }

    public static void iosUserInfo() {
        if (Common.is_use_jjios_account) {
            jj_ios_user_info = string.Empty;
            JJSDKAndroidTool.getUserInfo();
            setUserInfo();
        }
    }
    public static void setUserInfo() {
        // An empty string means no user info is present, so nothing is parsed and no notification
        // is sent.
        if (jj_ios_user_info == string.Empty) return ;
        LitJson.JsonData data = LitJson.JsonMapper.ToObject(new LitJson.JsonReader(jj_ios_user_info));
        // userId and accountType must be present and hold integer text, otherwise the lookup or
        // int.Parse throws; loginName is optional and falls back to empty.
        jj_account_uid = int.Parse(data["userId"].ToString());
        jj_account_login_type = int.Parse(data["accountType"].ToString());

        if (!data.ContainsKey("loginName")) {
            jj_account_loginname = string.Empty;
        } else {
            jj_account_loginname = data["loginName"].ToString();
        }
        Common.facade.SendNotification("jj_ios_info_ref");
    }

    public static string showLoginName(string loginn) {
        string name = loginn;
        // Matches 11 digits starting with 1; for example 12345678901 becomes 123****8901, and any
        // other name is returned unchanged.
        Regex regex = new Regex("^1\\d{10}$");
        if (regex.IsMatch(name)) {
            name = name.Substring(0, 3) + "****" + name.Substring(7);
        }

        return name;
    }
}
