/*
 * Bootstraps the client in Awake. It fills Common's manager references from components on the same
 * GameObject, builds the facade and registers its models, sets up payment, analytics and the
 * device id, restores saved settings and then starts the preload. Payment callbacks only store
 * their results and set a flag, and Update forwards them as facade notifications on a later frame.
 * OnApplicationFocus times how long the app was away and calls gameNoConenntion after more than
 * 300 seconds.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;
using WPPayment;

public class GameInit : MonoBehaviour
{
	private bool isListUpdate;

	private List<IAPProductListing> mlistings;

	private bool isReceiptsUpdate;

	private List<string> mReceipts;

	private void Awake()
	{
		Common.ui = base.GetComponent<UIManager>();
		Common.res = base.GetComponent<AssetsManager>();
		Common.gServer = base.GetComponent<GameServer>();
		Common.audio = base.GetComponent<AudioManager>();
		Common.ipInfo = base.GetComponent<GetIPInfo>();
		Common.lbsInfo = base.GetComponent<LBSService>();
		Common.imgDownload = AsyncImageDownload.CreateSingleton(base.gameObject);
		// -1 is SleepTimeout.NeverSleep, so the screen stays on.
		Screen.sleepTimeout = -1;
		if (Common.audio == null)
		{
			Common.audio = base.gameObject.AddComponent<AudioManager>();
		}
		Common.facade = AppFacade.Instance();
		Common.facade.RegisterModels();
		Common.IsAutoReconnect = false;
		Common.IsInPayment = false;
		Common.pay = new Payment(onUnFulfillReceiptBack, onIAPErrorBack);
		Common.isCreateRole = false;
		Common.isLoginSucc = false;
		Common.pm_serialize_roleId = -1L;
		Application.targetFrameRate = 60;
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.tendcloud.tenddata.TalkingDataGA");
		AndroidJavaClass androidJavaClass2 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = androidJavaClass2.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaClass.CallStatic("init", new object[]
		{
			currentActivity,
			"TALKINGDATA_APP_ID",
			""
		});
		androidJavaClass.SetStatic<int>("sPlatformType", 2);
		string devId = androidJavaClass.CallStatic<string>("getDeviceId", new object[]
		{
			currentActivity
		});
		Common.devId = devId;
		Umeng.Analytics.StartWithAppKeyAndChannelId("UMENG_APP_KEY", ClientInfo.Instance.channelId);
		Umeng.Analytics.SetLogEnabled(false);
		Common.jj_sdk_client_id = 30;
		if (Common.res.isBattleTest)
		{
			// new DateTime(1970L) is 1970 ticks after 0001-01-01, so this is the number of whole
			// seconds since about the start of year 1. The value changes every second, giving each
			// test run a different device id.
			Common.devId = System.Convert.ToInt64((DateTime.UtcNow - new DateTime(1970L)).TotalSeconds).ToString();
			Application.targetFrameRate = 20;
		}
		JJSDKTool.initJJWithAppId();
		JJIOSAccountVO.iosUserInfo();
		// Each saved setting replaces Common's default only when its key exists.
		if (PlayerPrefs.HasKey("imgCheckTimes"))
		{
			Common.needCheck = PlayerPrefs.GetInt("imgCheckTimes");
		}
		if (PlayerPrefs.HasKey("battleQuality"))
		{
			Common.battleQuality = PlayerPrefs.GetInt("battleQuality");
		}
		if (PlayerPrefs.HasKey("battleBtnLeft"))
		{
			Common.battleBtnLeft = PlayerPrefs.GetInt("battleBtnLeft");
		}
		Common.lastIP = Common.host;
		Common.lastPort = Common.port;
		GameManager.Instance();
		Common.ui.ShowPreLoadWin();
		Common.res.StartPreLoad();
	}

	private void onListingInfoBack(List<IAPProductListing> listings)
	{
		this.mlistings = listings;
		this.isListUpdate = true;
	}

	private void onUnFulfillReceiptBack(List<string> receipts)
	{
		// An empty receipt list sets nothing, so no notification follows.
		if (receipts.Count > 0)
		{
			this.mReceipts = receipts;
			this.isReceiptsUpdate = true;
		}
	}

	private void onIAPErrorBack(Exception e)
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip", e.ToString());
	}

	private void Update()
	{
		// The flag is cleared and the list nulled after sending, so each result is forwarded once
		// no matter how many frames run.
		if (this.isListUpdate)
		{
			this.isListUpdate = false;
			if (this.mlistings != null)
			{
				Common.facade.SendNotification("list_update_succ", this.mlistings);
				this.mlistings = null;
			}
		}
		if (this.isReceiptsUpdate)
		{
			this.isReceiptsUpdate = false;
			if (this.mReceipts != null)
			{
				Common.facade.SendNotification("unfull_fill_receipt_back", this.mReceipts);
				this.mReceipts = null;
			}
		}
	}

	private void OnApplicationFocus()
	{
		// The method takes no focus argument, so the state comes from toggling: isFocus starts
		// false, the first call marks focus, the next marks loss, and so on. Losing focus at 100 s
		// and regaining it at 450 s gives 350 > 300, which calls gameNoConenntion. An appPauseTick
		// of 0 means no pause was timed.
		Common.isFocus = !Common.isFocus;
		if (Common.isFocus)
		{
			if (Time.realtimeSinceStartup - Common.appPauseTick > 300f && Common.appPauseTick != 0f)
			{
				Common.gServer.gameNoConenntion();
			}
			Common.appPauseTick = 0f;
			return;
		}
		Common.appPauseTick = Time.realtimeSinceStartup;
	}

	private void OnApplicationQuit()
	{
	}
}
