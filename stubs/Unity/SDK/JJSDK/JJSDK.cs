// Stand-in for the JJ account sign-in SDK's Java class com.mm.jjsdk.JJSDK: a plain local account service whose accounts,
// current account and recent names live in PlayerPrefs. It answers through JJSDKToUnity in the formats of its callbacks.
// The SMS code sent to a phone number is its last 6 digits (also logged); setCallTel logs the number it would dial.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using com.unity3d.player;
using UnityEngine;

namespace com.mm.jjsdk
{
	internal static class JJSDK
	{
		private class Account { public int Uid { get; set; } public int Type { get; set; } public string Name { get; set; } = ""; public string Pwd { get; set; } = ""; }
		private class Store { public List<Account> Accounts { get; set; } = new List<Account>(); public int Current { get; set; } public int Guest { get; set; } public List<string> Recent { get; set; } = new List<string>(); }

		private const string Key = "jjsdk_accounts";
		private static readonly HashSet<string> smsSent = new HashSet<string>();

		private static Store Load() { string s = PlayerPrefs.GetString(Key, ""); return s == "" ? new Store() : JsonSerializer.Deserialize<Store>(s); }
		private static void Save(Store st) { PlayerPrefs.SetString(Key, JsonSerializer.Serialize(st)); PlayerPrefs.Save(); }
		private static void Answer(string method, object text) { UnityPlayer.UnitySendMessage("JJSDKToUnity", method, text.ToString()); }
		private static bool IsPhone(string s) { return s != null && Regex.IsMatch(s, "^1\\d{10}$"); }
		private static string Hash(string pwd) { return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(pwd ?? ""))); }
		private static Account Phone(Store st, string name) { return st.Accounts.Find(x => x.Type == 1 && x.Name == name); }

		// 0 when the code matches one sent to the phone for act (it is used up), else missing/wrong.
		private static int Sms(string phone, int act, string code, int missing, int wrong)
		{
			if (!smsSent.Contains(phone + "/" + act)) return missing;
			if (code != phone.Substring(5)) return wrong;
			smsSent.Remove(phone + "/" + act);
			return 0;
		}

		private static Account Add(Store st, int type, string name, string pwd)
		{
			var a = new Account { Uid = st.Accounts.Select(x => x.Uid).DefaultIfEmpty(0).Max() + 1, Type = type, Name = name, Pwd = Hash(pwd) };
			st.Accounts.Add(a);
			return a;
		}

		private static void Remember(Store st, string name)
		{
			st.Recent.Remove(name);
			st.Recent.Insert(0, name);
		}

		private static void LoggedIn(Store st, Account a)
		{
			st.Current = a.Uid;
			if (a.Type == 1) Remember(st, a.Name);
			Save(st);
			Answer("jjAndroidLoginWithAccountFinished", "0_" + JsonSerializer.Serialize(new { userId = a.Uid, oidReqToken = Guid.NewGuid().ToString("N"), accountType = a.Type }));
		}

		public static void getUserInfo()
		{
			Store st = Load();
			Account a = st.Accounts.Find(x => x.Uid == st.Current) ?? new Account();
			Answer("mmjjsdkgetUserInfo", JsonSerializer.Serialize(new { userId = a.Uid, accountType = a.Type, loginName = a.Name }));
		}

		public static void getRecentLoginNames() { Answer("mmjjsdkgetUserList", JsonSerializer.Serialize(Load().Recent)); }

		public static void loginWithNonRegAccount()
		{
			Store st = Load();
			Account a = st.Accounts.Find(x => x.Uid == st.Guest && x.Type == 0);
			if (a == null) st.Guest = (a = Add(st, 0, "", "")).Uid;
			LoggedIn(st, a);
		}

		public static void loginWithLastLoginName()
		{
			Store st = Load();
			Account a = st.Accounts.Find(x => x.Uid == st.Current);
			if (a == null) Answer("jjAndroidLoginWithAccountFinished", "-1_");
			else LoggedIn(st, a);
		}

		public static void loginWithPhoneNumeber(string name, string pwd)
		{
			Store st = Load();
			Account a = Phone(st, name);
			int r = !IsPhone(name) ? 2005 : pwd == null || pwd.Length < 6 ? 2007 : a == null || a.Pwd != Hash(pwd) ? 2001 : 0;
			if (r != 0) Answer("jjAndroidLoginWithAccountFinished", r + "_");
			else LoggedIn(st, a);
		}

		public static void registerWithPhoneNumber(string name, string pwd, string smscode)
		{
			Store st = Load();
			int r = !IsPhone(name) ? 1002 : Phone(st, name) != null ? 1001 : pwd == null || pwd.Length < 6 ? 1005 : Sms(name, 1, smscode, 1007, 1006);
			if (r != 0)
			{
				Answer("jjAndroidRegisterFinished", r + "_");
				return;
			}
			Account a = Add(st, 1, name, pwd);
			Save(st);
			Answer("jjAndroidRegisterFinished", "0_{\"userId\":" + a.Uid + "}");
		}

		public static void upgradeNonRegAccountWithPhoneNumber(string name, int userId, string pwd, string smscode)
		{
			Store st = Load();
			Account a = st.Accounts.Find(x => x.Uid == userId && x.Type == 0);
			int r = a == null ? -1 : !IsPhone(name) ? 3002 : Phone(st, name) != null ? 3001 : pwd == null || pwd.Length < 6 ? 3005 : Sms(name, 2, smscode, 3007, 3006);
			if (r == 0)
			{
				a.Type = 1;
				a.Name = name;
				a.Pwd = Hash(pwd);
				Remember(st, name);
				Save(st);
			}
			Answer("jjAndroidUpgradeFinished", r);
		}

		public static void getSmsCodeWithPhoneNumber(string phone, int act)
		{
			if (!IsPhone(phone))
			{
				Answer("jjAndroidGetSmsCodeFinished", 4001);
				return;
			}
			smsSent.Add(phone + "/" + act);
			Debug.Log("JJ SDK: SMS code for " + phone + " is " + phone.Substring(5));
			Answer("jjAndroidGetSmsCodeFinished", 0);
		}

		public static void resetPasswordWithLoginName(string name, string smscode, string newpwd)
		{
			Store st = Load();
			Account a = Phone(st, name);
			int r = a == null ? 5004 : newpwd == null || newpwd.Length < 6 ? 5001 : a.Pwd == Hash(newpwd) ? 5002 : Sms(name, 3, smscode, 5003, 5003);
			if (r == 0)
			{
				a.Pwd = Hash(newpwd);
				Save(st);
			}
			Answer("jjAndroidResetPasswordFinished", r);
		}

		public static void setCallTel(string phone) { Debug.Log("JJ SDK: dialling " + phone); }

		public static void queryBindMobileNumber(string name)
		{
			Account a = Phone(Load(), name);
			Answer("jjAndroidQueryBindMobileNumberFinished", a == null ? "5004_" : "0_" + JsonSerializer.Serialize(new { bindPhoneNum = a.Name }));
		}
	}
}
