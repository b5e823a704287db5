/*
 * Global static state for the client. It holds references to the manager components, which
 * GameInit.Awake fills in from its own GameObject, along with server endpoints, feature switches,
 * photo and layout numbers, saved player settings and a server clock. Each manager field is null
 * until that Awake has run. Several defaults are replaced at startup: lastIP and lastPort take
 * host and port, and jj_sdk_client_id becomes 30. getCurrentServerTime combines severTime and
 * lastClientTime into an estimate of the server's current time.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using WandaoSDK;
using WPPayment;

public class Common
{
	/// <summary>
	/// GameInit.Awake copies host and port into lastIP and lastPort, so the starting values of
	/// those two are overwritten at startup.
	/// </summary>
	public static string host = "127.0.0.1";

	public static string lastIP = "192.168.1.6";

	public static int lastPort = 20202;

	public static UIManager ui;

	public static AppFacade facade;

	public static AssetsManager res;

	public static AudioManager audio;

	public static string resHost = "http://files.example/res/";

	public static string resTxtHost = "http://qm.studio.example/res/";

	public static string wwwHost = "http://192.168.1.5:8080/platform/user/";

	public static AsyncImageDownload imgDownload;

	public static GetIPInfo ipInfo;

	public static LBSService lbsInfo;

	public static bool isContentBattle = false;

	public static int roomX = 4000;

	public static int roomY = 4000;

	public static bool isCreateRole = false;

	public static GameServer gServer;

	public static int port = 20202;

	/// <summary>
	/// severTime is a server timestamp and lastClientTime is the client clock reading paired with
	/// it, both in the milliseconds getCurrentServerTime works in. Left at 0, they make that method
	/// return plain client uptime.
	/// </summary>
	public static long severTime = 0L;

	public static long lastClientTime = 0L;

	public static GameVerStruct remoteVersion;

	public static int remoteResVersion;

	public static bool isOpenWPIAP;

	public static bool isOpenIOSIAP;

	public static bool isOpenAndroidPay;

	public static string appStoreUrl = "http://game.publisher.example/";

	public static string downloadUrl = "http://www.studio.example/";

	public static bool isOpenStar = true;

	public static bool isOpenMainBgSound = true;

	public static int isShowUpdate = 1;

	public static bool isAppAuditing = false;

	public static bool isOpenShare = false;

	public static bool isShowCHXQ = false;

	public static bool isShowSignByRmb = false;

	public static int photoQuality = 100;

	public static int photoWidth = 500;

	public static int photosmall = 60;

	public static int tPhotoWidth = 200;

	public static bool isShowNotice = true;

	public static bool isShowWeiBo = true;

	public static string errLogUrl = "http://203.0.113.10/bug?";

	public static string downloadName = string.Empty;

	public static string downloadSize = string.Empty;

	public static string client_force_update = string.Empty;

	public static string devId = string.Empty;

	public static float mCameraScale = -1f;

	public static ClientInfo clientInfo;

	public static string city = string.Empty;

	public static string country_id = string.Empty;

	public static int AccessAppId = 0;

	public static string AccessBucket = "BUCKET_NAME";

	public static string AccessKeySign = string.Empty;

	public static Payment pay;

	public static int serverId;

	public static bool IsAutoReconnect;

	/// <summary>
	/// Set to realtimeSinceStartup when focus is lost and back to 0 when focus returns. A value of
	/// 0 tells GameInit that no pause is being timed.
	/// </summary>
	public static float appPauseTick;

	public static bool isFocus;

	public static bool IsInPayment;

	public static bool isInBattleWin;

	public static string webSite = "http://studio.example";

	/// <summary>
	/// Holds the comma-split fields of the last message IOSIAP.ProvideContent received.
	/// </summary>
	public static string[] ios_data_list;

	public static bool isOpenFree = true;

	public static bool isOpenSysPop;

	public static bool isOpenPopwin;

	public static bool uploadPhotoBack = false;

	public static long pm_serialize_roleId = -1L;

	public static bool isLoginSucc = false;

	/// <summary>
	/// At startup, battleQuality and battleBtnLeft are replaced by the PlayerPrefs values saved
	/// under the same names, when those keys exist; otherwise these defaults stand.
	/// </summary>
	public static int battleQuality = 1;

	public static int battleBtnLeft = 1;

	public static int jj_sdk_client_id = 27;

	public static string qq_qun = "000000000";

	public static bool topIsShowGx = false;

	public static bool topIsShowJf = false;

	public static string third_login_sign = string.Empty;

	public static string sheshe_wchat_official_accounts = "sheshe_wchat_official_accounts";

	public static string sheshe_tieba_url = "http://tieba.baidu.com/";

	public static int net_last_type = -1;

	public static bool is_use_jjios_account = true;

	public static int needCheck = 0;

	public static bool is_pre_load_succ = false;

	/// <summary>
	/// Converts uptime to milliseconds rounded to a whole number, takes the time passed since
	/// lastClientTime and adds it to severTime. For example, 12.5 s of uptime gives 12500; with
	/// lastClientTime 10000 and severTime 1000000 the result is 1002500, returned as a float.
	/// </summary>
	public static float getCurrentServerTime()
	{
		return (float)(System.Convert.ToInt64(Time.realtimeSinceStartup * 1000f) - Common.lastClientTime + Common.severTime);
	}
}
