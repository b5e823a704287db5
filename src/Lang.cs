/*
 * Get loads the table through ReadTable on its first call and keeps it in a static field for the
 * rest of the run, so the asset is read only once. ReadTable is public and loads any other
 * key=value asset the same way, building a new dictionary on each call.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's texts by key, from Resources/Lang (one key=text a line). Get formats the text with
/// the arguments given ({0}, {1}...); an unknown key comes back as itself.
/// </summary>
public class Lang
{
	/// <summary>
	/// Each constant's value is its own name, so Lang.Get(Lang.jj_back_err) looks that key up and,
	/// when the table lacks it, shows the key text itself.
	/// </summary>
	public const string jj_back_err = "jj_back_err";
	public const string jj_error_none_tip = "jj_error_none_tip";
	public const string jj_tk_result_get_sms_code_error = "jj_tk_result_get_sms_code_error";
	public const string jj_tk_result_login_loginname_illegal = "jj_tk_result_login_loginname_illegal";
	public const string jj_tk_result_login_pwd_error = "jj_tk_result_login_pwd_error";
	public const string jj_tk_result_login_sms_code_error = "jj_tk_result_login_sms_code_error";
	public const string jj_tk_result_login_user_forbidden = "jj_tk_result_login_user_forbidden";
	public const string jj_tk_result_login_verifycode_invalid = "jj_tk_result_login_verifycode_invalid";
	public const string jj_tk_result_pwd_login_name_not_exist = "jj_tk_result_pwd_login_name_not_exist";
	public const string jj_tk_result_pwd_newpwd_illegal = "jj_tk_result_pwd_newpwd_illegal";
	public const string jj_tk_result_pwd_reset_error = "jj_tk_result_pwd_reset_error";
	public const string jj_tk_result_pwd_same_pwd = "jj_tk_result_pwd_same_pwd";
	public const string jj_tk_result_upgrade_error = "jj_tk_result_upgrade_error";
	public const string jj_tk_result_upgrade_succ = "jj_tk_result_upgrade_succ";
	public const string jj_tk_result_usrreg_loginname_already_exist = "jj_tk_result_usrreg_loginname_already_exist";
	public const string jj_tk_result_usrreg_loginname_illegal = "jj_tk_result_usrreg_loginname_illegal";
	public const string jj_tk_result_usrreg_nickname_already_exist = "jj_tk_result_usrreg_nickname_already_exist";
	public const string jj_tk_result_usrreg_nickname_illegal = "jj_tk_result_usrreg_nickname_illegal";
	public const string jj_tk_result_usrreg_pwd_illegal = "jj_tk_result_usrreg_pwd_illegal";
	public const string jj_tk_result_usrreg_verifycode_error = "jj_tk_result_usrreg_verifycode_error";
	public const string jj_tk_result_usrreg_verifycode_invalid = "jj_tk_result_usrreg_verifycode_invalid";
	public const string m_duanwei = "m_duanwei";
	public const string m_setting_type_sys = "m_setting_type_sys";
	public const string m_setting_type_pos = "m_setting_type_pos";
	public const string standalone_gameover_tip = "standalone_gameover_tip";

	/// <summary>
	/// Null until the first Get. A missing asset gives an empty dictionary rather than null, so the
	/// load is not retried and every key then comes back as itself.
	/// </summary>
	private static Dictionary<string, string> mTexts;

	public static string Get(string key, params object[] args)
	{
		if (mTexts == null)
		{
			mTexts = ReadTable("Lang");
		}
		string text;
		if (!mTexts.TryGetValue(key, out text))
		{
			return key;
		}
		// string.Format runs only when arguments are passed, so a text with a bare brace comes
		// back unchanged when called without arguments. For example, a text "Level {0}" with the
		// argument 3 gives "Level 3".
		return args.Length > 0 ? string.Format(text, args) : text;
	}

	/// <summary>
	/// Reads a key=value text asset of Resources (empty when it is missing).
	/// </summary>
	public static Dictionary<string, string> ReadTable(string path)
	{
		Dictionary<string, string> table = new Dictionary<string, string>();
		TextAsset asset = Resources.Load<TextAsset>(path);
		if (asset == null)
		{
			return table;
		}
		foreach (string line in asset.text.Split('\n'))
		{
			// Only the first '=' splits a line, so "a = b=c" gives key "a" and value " b=c". A
			// line with no '=', or one starting with '=', is skipped because i must be above 0.
			int i = line.IndexOf('=');
			if (i > 0)
			{
				// The key is trimmed on both sides, but the value only loses a trailing '\r' left
				// by CRLF line ends. When a key repeats, the later line's value wins.
				table[line.Substring(0, i).Trim()] = line.Substring(i + 1).TrimEnd('\r');
			}
		}
		return table;
	}
}
