/*
 * Runs the main lobby window. Awake looks up five models from the facade and binds each button to
 * a handler; a handler switches window, opens a popup, sends a facade notification or asks a model
 * to make a request. OnShow asks for role info and sets isOpening. The mv_role_info_succ reply
 * then reaches onRoleInfoSucc, which clears isOpening, redraws rank, points and the first-pay
 * button, and runs each of the five red-dot tip checks. Socket push notices re-run the matching
 * check. Update changes the chat preview at most once every 5 seconds, and private messages go
 * first.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using System;

public class MainUIWinMediator : GWindow, INoticeResponder
{
	public GameObject m_btn_start;
	public GameObject m_btn_dj;
	public GameObject m_btn_tz;
	public GameObject m_btn_info;
	public GameObject m_go_hy;
	public GameObject m_go_world;
	public GameObject m_btn_set;
	public GameObject m_btn_qz;
	public GameObject m_btn_phb;
	public GameObject m_btn_sc;
	public GameObject m_btn_mail;
	
	public GameObject m_s_mail_tip;
	public GameObject m_s_friend_tip;
	public GameObject m_s_info_tip;
	public GameObject m_btn_chxq;
	public GameObject m_btn_qd;
	public GameObject m_btn_yaoqing;
	public GameObject m_btn_hd;
	public GameObject m_go_btnlistpanel;
	public GameObject m_btn_close_listpanel;
	public GameObject m_btn_first;

	public GameObject m_qq_copy;
	
	public GameObject m_btn_wchat;
	public GameObject m_btn_tieba;
	public UILabel m_txt_showchat;
	public GameObject m_btn_showchat;
    public GameObject m_duan_layer;
    public UILabel m_txt_duanwei;
    public UISlider m_slider_jifen;
    public UILabel m_txt_jifen;

	private InfoModel mInfoModel;
	private SnakeModel mSnakeModel;
	private PaymentModel mPaymentModel;
	private ChatModel mChatModel;
	private ActivityModel mActivityModel;

	private bool isOpenhd = false;
	/// <summary>
	/// veclistOut is the hidden position of the slide-out button list. setHDhide and the close
	/// tween both move the list there. vecListIn is its shown position.
	/// </summary>
	private Vector3 veclistOut = new Vector3(-300,150,0);
	private Vector3 vecListIn = new Vector3(300,150,0);

	/// <summary>
	/// This is true when the chat preview last showed a private message, so onChatClick opens the
	/// chat window on the private tab.
	/// </summary>
	private bool curshowPm = false;
	/// <summary>
	/// Makes sure only one system-notice request is pending at a time. onSysNoticeUpdate sets it,
	/// and the mv_send_system_notice_info_succ reply clears it.
	/// </summary>
	private bool isSendSysNotice = false;
	
	/// <summary>
	/// NotificationList returns these notice types, and NotifyHandler has one case for each.
	/// </summary>
	private IList<string> _noticeList = new string[]
	{
		NoticeConst.mv_role_info_succ,
		NoticeConst.mv_refresh_role_info_succ,
		NoticeConst.mv_change_picid_succ,
		SocketPushConst.gm_player_friend_update,//谁关注的我
		SocketPushConst.gm_player_notice_update,//系统公告
		SocketPushConst.gm_player_kuang_update,//获得成就
		SocketPushConst.gm_player_mail_update,//获得邮件或好友投票
		SocketPushConst.gm_player_sys_notice_update,//系统聊天
		NoticeConst.mv_send_system_notice_info_succ//发送系统信息
	};

	/// <summary>
	/// Stays true from OnShow until the first role-info reply. While it is true, refresh notices
	/// are ignored, so refInfo does not run on stale role data.
	/// </summary>
	private bool isOpening = false;
	private int curShowJifen = -1;
	/// <summary>
	/// Holds the rank now on screen, so setDuanwei rebuilds the icon only when the rank changes. -1
	/// forces a rebuild.
	/// </summary>
	private int curShowduanwei = -1;
	/// <summary>
	/// Score needed for the next rank, or -1 when the current rank is the highest one in the season
	/// table.
	/// </summary>
	private int nextjifen = -1;

	void Awake()
	{
		// Both chat-source markers stay hidden until Update shows a message and setchattip picks
		// one of them.
		m_go_hy.SetActive(false);
		m_go_world.SetActive(false);
		// The [u] tags are label markup that underline the group number.
		m_qq_copy.GetComponent<UILabel>().text = "[u]" + Common.qq_qun + "[/u]";
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
		mSnakeModel = Common.facade.RetrieveModel(SnakeModel.NAME) as SnakeModel;
		mPaymentModel = Common.facade.RetrieveModel(PaymentModel.NAME) as PaymentModel;
		mChatModel = Common.facade.RetrieveModel(ChatModel.NAME) as ChatModel;
		mActivityModel = Common.facade.RetrieveModel(ActivityModel.NAME) as ActivityModel;

		UIEventListener.Get(m_btn_start).onClick = onStartClick;
		UIEventListener.Get(m_btn_dj).onClick = onDanjiClick;
		UIEventListener.Get(m_btn_tz).onClick = onTzClick;
		UIEventListener.Get(m_btn_info).onClick = onInfoClick;
		UIEventListener.Get(m_btn_qz).onClick = onQzClick;
		UIEventListener.Get(m_btn_phb).onClick = onPhbClick;
		UIEventListener.Get(m_btn_sc).onClick = onScClick;
		UIEventListener.Get(m_btn_set).onClick = onSetClick;

		UIEventListener.Get(m_btn_qd).onClick = onQDClick;
		UIEventListener.Get(m_btn_showchat).onClick = onChatClick;
		UIEventListener.Get(m_btn_mail).onClick = onMailClick;
		UIEventListener.Get(m_btn_yaoqing).onClick = onYaoqingClick;

		UIEventListener.Get(m_btn_first).onClick = onFirstClick;

		UIEventListener.Get(m_btn_hd).onClick = onHdClick;
		UIEventListener.Get(m_btn_close_listpanel).onClick = onCloseListPanelClick;

		UIEventListener.Get(m_qq_copy).onClick = onCopyClick;

		UIEventListener.Get(m_btn_chxq).onClick = onCHXQClick;

		UIEventListener.Get(m_btn_tieba).onClick = onTiebaClick;
		UIEventListener.Get(m_btn_wchat).onClick = onWchatClick;

        UIEventListener.Get(m_duan_layer).onClick = onDuanweiClick;

	}

	private void onTzClick(GameObject go)
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("not_open"));
		return;
	}

    /// <summary>
    /// Gives the season popup the player's current rank and points.
    /// </summary>
    private void onDuanweiClick(GameObject go)
    {
        Hashtable data = new Hashtable();
        data ["duanwei"] = mInfoModel.selfRoleVO.duanwei;
        data ["jifen"] = mInfoModel.selfRoleVO.jifen;
        Common.ui.OpenPopUpWindow("UI/Social/SeasonInfoShowPop",data);
    }

	private void onDanjiClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Standalone/StandaloneSnakeBattleViewWin");
		return;
	}
	
	private void onWchatClick(GameObject go)
	{
		MyTools.copyTextTo(Common.sheshe_wchat_official_accounts);
		Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("copy_wchat_succ_tip"));
		return;
	}
	
	private void onTiebaClick(GameObject go)
	{
		MyTools.openTieba();
		return;
	}
	
	private void onQDClick(GameObject go)
	{
		mActivityModel.DoGetNewSignAsk();
		return;
	}

	private void onCHXQClick(GameObject go)
	{
		MyTools.openView();
		return;
	}

	private void onCopyClick(GameObject go)
	{
		string qq_qun = Common.qq_qun;
		MyTools.copyTextTo(qq_qun);
		Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("copy_qq_succ_tip"));
	}

	private void onFirstClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow("UI/Activity/FirstPop",null);
	}

	private void onCloseListPanelClick(GameObject go)
	{
		// Slides the list from vecListIn to veclistOut over 0.1 s. When the tween ends it calls
		// outHdOutFinished by name on this object, which hides the close button.
		TweenPosition tp = TweenPosition.Begin(m_go_btnlistpanel, 0.1f, veclistOut);
		tp.from = vecListIn;
		tp.callWhenFinished = "outHdOutFinished";
		tp.eventReceiver = this.gameObject;
	}

	void outHdInFinished()
	{
		m_btn_close_listpanel.SetActive(true);
	}
	
	void outHdOutFinished()
	{
		m_btn_close_listpanel.SetActive(false);
	}

	private void onHdClick(GameObject go)//welfare
	{
		Common.ui.SwitchWin("UI/Store/StoreUIWin",EStoreType.free);
	}

	private void onYaoqingClick(GameObject go)
	{//Invite
		Common.ui.SwitchWin("UI/Store/StoreUIWin",EStoreType.free);
	}


	private void onMailClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow("UI/Mail/MailWin", null);
	}

	/// <summary>
	/// Uses curshowPm, set by Update, so the chat opens on the tab of the message last shown.
	/// </summary>
	private void onChatClick(GameObject go)
	{
		if(curshowPm)
		{
			Common.facade.SendNotification("vv_open_chat_win",EChatTab.pm);
		}
		else
		{
			Common.facade.SendNotification("vv_open_chat_win");
		}
	}

	private void onSetClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow("UI/Main/SettingWin", null);
	}

	private void onScClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Store/StoreUIWin", null);
	}
	
	private void onPhbClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Rank/RankUIWin", null);
	}
	
	private void onQzClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Friend/FriendUIWin", null);
	}
	
	private void onInfoClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Info/InfoUIWin", null);
	}
	
	private void onStartClick(GameObject go)
	{
		// Request type 0 is the one used by the start button and by the battle-test start in
		// onRoleInfoSucc.
		playAsk(0);
	}
	
	private void playAsk(int type)
	{
		mSnakeModel.DoBeginPlayAsk(type);
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	/// <summary>
	/// Sends each subscribed notice to its handler. Socket-push cases read counters from
	/// ClientSocketState rather than from the notice body.
	/// </summary>
	public void NotifyHandler(INotification note)
	{
		switch(note.Type)
		{
		case NoticeConst.mv_role_info_succ:
			// After an automatic reconnect, reopens the window that was shown last, unless it was
			// one of the two battle windows.
			if(Common.IsAutoReconnect)
			{
				Common.IsAutoReconnect = false;
				if(Common.ui.LastWinName != "UI/Snake/SnakeBattleViewWin" && Common.ui.LastWinName != "UI/Standalone/StandaloneSnakeBattleViewWin")
				{
					Common.ui.SwitchWin(Common.ui.LastWinName);
				}
			}

			// Runs once, on the first role info after role creation: picks a random owned avatar
			// and requests it. With 3 owned avatars, Next(0,3) returns index 0, 1 or 2. If none
			// are owned, no request is sent.
			if(Common.isCreateRole == true)
			{
				Common.isCreateRole = false;
				List<int> listAvatarId = new List<int>();
				for(int i=0;i<mInfoModel.selfRoleVO.headAvatarList.Count;i++)
				{
					AvatarVO vo = mInfoModel.selfRoleVO.headAvatarList[i];
					if(vo.isGet == true)
					{
						listAvatarId.Add(vo.local.id);
					}
				}
				if(listAvatarId.Count>0)
				{
					System.Random rd = new System.Random();
					int rdid = rd.Next(0,listAvatarId.Count);
					mInfoModel.DoChangePicAsk(listAvatarId[rdid]);
				}
			}

			onRoleInfoSucc();
			break;
		case NoticeConst.mv_refresh_role_info_succ:
			// Ignored while isOpening is set; onRoleInfoSucc does the first refresh itself.
			if(!isOpening)
			{
				refInfo();
			}
			break;
		case NoticeConst.mv_change_picid_succ:
			// The body is cast to int as the new picture id.
			onPicChangeSucc((int)note.Body);
			break;
			//socket
		case SocketPushConst.gm_player_friend_update:
			onFriendUpdate();
			break;
		case SocketPushConst.gm_player_notice_update:
			onNoticeUpdate();
			break;
		case SocketPushConst.gm_player_kuang_update:
			onInfoUpdate();
			break;
		case SocketPushConst.gm_player_mail_update:
			onMailUpdate();
			break;
		case SocketPushConst.gm_player_sys_notice_update:
			onSysNoticeUpdate();
			break;
		case NoticeConst.mv_send_system_notice_info_succ:
			onSendSysNoticeSucc((string)note.Body);
			break;
		}
	}

	void onSendSysNoticeSucc (string notice)
	{
		isSendSysNotice = false;
	}

	void onMailUpdate ()
	{
		// A red dot shows when either counter is nonzero; mail and friend votes share the same
		// dot.
		bool res1 = ClientSocketState.gm_player_mail_update == 0 ? false : true;
		bool res2 = ClientSocketState.gm_player_vote_update == 0 ? false : true;
		m_s_mail_tip.SetActive(res1 || res2);
	}
	void onInfoUpdate ()
	{
		bool res1 = ClientSocketState.gm_player_kuang_update == 0 ? false : true;
		m_s_info_tip.SetActive(res1);
	}
	void onNoticeUpdate ()
	{
		// While notices are turned off globally, a pending notice never opens the popup.
		if(!Common.isShowNotice)
		{
			//隐藏公告
			return;
		}
		bool res1 = ClientSocketState.gm_player_notice_update == 0 ? false : true;
		if(res1)
		{
			Common.ui.OpenPopUpWindow("UI/Common/NoticePop",null);
		}
	}
	void onSysNoticeUpdate ()
	{
		bool res1 = ClientSocketState.gm_player_sys_notice_update == 0 ? false : true;
		// Asks for system notice info only when the counter is nonzero and no earlier request is
		// still waiting for its success notice.
		if(res1 && !isSendSysNotice)
		{
			mChatModel.DoSendSystemNoticeInfoAsk();
			isSendSysNotice = true;
		}
	}
	void onFriendUpdate ()
	{
		// The friend dot covers three counters: follows, fans and the third list. Any nonzero
		// counter shows it.
		bool res1 = ClientSocketState.gm_player_follow_update == 0 ? false : true;
		bool res2 = ClientSocketState.gm_player_fans_update == 0 ? false : true;
		bool res3 = ClientSocketState.gm_player_chouren_update == 0 ? false : true;
		m_s_friend_tip.SetActive(res1 || res2 || res3);
	}

	private void onPicChangeSucc(int picId)
	{

	}

	private void onRoleInfoSucc()
	{
		Common.facade.SendNotification("vv_info_get_wait_invit");
		// In battle-test mode a match request is sent right away.
		if(Common.res.isBattleTest == true)
		{
			playAsk(0);
		}
		// isOpening is cleared before refInfo, so later refresh notices are handled again.
		isOpening = false;
		refInfo();

		onFriendUpdate();
		onNoticeUpdate();
		onInfoUpdate();
		onMailUpdate();
		onSysNoticeUpdate();
	}

	/// <summary>
	/// Points text and slider against the next rank's score. Example: jifen 150 and next score 300
	/// give "150/300" and a slider of 0.5. At the highest rank there is no duanwei+1 key, so the
	/// text is just "150" and the slider is full. The current duanwei must be a key of
	/// mStaticSeasonDic, or the dictionary indexer throws.
	/// </summary>
	void setDuanwei()
	{
        int jifen = mInfoModel.selfRoleVO.jifen;
        if(curShowduanwei != mInfoModel.selfRoleVO.duanwei)
        {
            curShowduanwei = mInfoModel.selfRoleVO.duanwei;
            if(StaticDataModel.mStaticSeasonDic.ContainsKey(curShowduanwei+1))
            {
                nextjifen = StaticDataModel.mStaticSeasonDic[curShowduanwei+1].score;
            }
            else
            {
                nextjifen = -1;
            }

            SeasonStaticVO vo = StaticDataModel.mStaticSeasonDic[mInfoModel.selfRoleVO.duanwei];
            // Old icons are removed before the new one loads. The icon is added in the load
            // callback, so it may appear later than the rank text.
            MyTools.DestroyChildren(m_duan_layer.gameObject);
            Common.res.GetSeasonId(vo.icon,asset => {
                GameObject go = asset as GameObject;
                Common.res.AddChildNotWindows(m_duan_layer,go);
            });
            
            m_txt_duanwei.text = vo.rank;
        }
        if(nextjifen != -1)
        {
            m_txt_jifen.text = jifen+"/"+nextjifen;
            float value = jifen*1.0f/nextjifen;
            m_slider_jifen.value = value;
        }
        else
        {
            m_txt_jifen.text = jifen+"";
            m_slider_jifen.value = 1;
        }
    }

	void refInfo()
	{
        setDuanwei();
		// With no payment channel turned on, the first-pay button stays hidden whatever the role's
		// state.
		if(!Common.isOpenAndroidPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP)
		{
			m_btn_first.SetActive(false);
			return;
		}
		
		// isfirstPay 0 means no first purchase has been made, so the first-pay offer is shown.
		bool isfirst = mInfoModel.selfRoleVO.isfirstPay == 0 ? true : false;
		m_btn_first.SetActive(isfirst);
	}


	public override void OnShow(object data=null)
	{
		m_btn_chxq.SetActive(Common.isShowCHXQ);
		setHDhide();
		mInfoModel.DoRoleInfoAsk();
		mPaymentModel.DoCheckReceiptsAsk();

		Resources.UnloadUnusedAssets();
		// Set after the role-info request so that refresh notices wait for the full reply handled
		// in onRoleInfoSucc.
		isOpening = true;
		if(WandaoSDK.WPTool.isWchatShareSucc)
		{
			Common.facade.SendNotification("vv_share_succ");
			// The flag is cleared after the notification is sent, so a share success is reported
			// once.
			WandaoSDK.WPTool.isWchatShareSucc = false;
		}

		m_btn_hd.SetActive(Common.isOpenFree);

		Common.facade.SendNotification("vv_show_info_nav",true);
	}
	
	public override void OnHide()
	{
        // Resetting the cached rank makes setDuanwei rebuild the icon on the next show.
        curShowJifen = -1;
        curShowduanwei = -1;
        nextjifen = -1;

		isOpenhd = false;
		setHDhide();
		isOpening = false;
		// A zero tick lets Update show the next pending message as soon as the window is back.
		changeChatTick = 0;

		Common.facade.SendNotification("vv_show_info_nav",false);
	}

	void setHDhide()
	{
		m_go_btnlistpanel.transform.localPosition = veclistOut;
		m_btn_close_listpanel.SetActive(false);
	}

	//时间间隔显示时间

	float changeChatTick = 0;
	/// <summary>
	/// Changes the preview when nothing has been shown yet (tick 0) or more than 5 s have passed. A
	/// pending private message always goes first. World chat waits while checkInShowPm reports
	/// private activity, and its flag stays set until then. Text over 40 characters is cut to its
	/// first 35 plus "...".
	/// </summary>
	void Update()
	{
		if(changeChatTick == 0 || Time.realtimeSinceStartup - changeChatTick>5)
		{
			if(mChatModel.isNeedChangePmChat)
			{
				curshowPm = true;
				// Called before the flag is cleared, so setchattip still sees this message's flag
				// as true and shows its marker.
				setchattip();
				mChatModel.isNeedChangePmChat = false;
				string pmStr = mChatModel.showChatInfoPM.Length>40 ? mChatModel.showChatInfoPM.Substring(0,35)+"..." : mChatModel.showChatInfoPM;
				m_txt_showchat.text = pmStr;
				changeChatTick = Time.realtimeSinceStartup;
			}
			else if(mChatModel.isNeedChangeChat)
			{
				if(!checkInShowPm())
				{
					curshowPm = false;
					setchattip();
					mChatModel.isNeedChangeChat = false;
					string worStr = mChatModel.showChatInfo.Length>40 ? mChatModel.showChatInfo.Substring(0,35)+"..." : mChatModel.showChatInfo;
					m_txt_showchat.text = worStr;
					changeChatTick = Time.realtimeSinceStartup;
				}

			}
		}
	}

	/// <summary>
	/// Reports private-chat activity: a nonzero push counter or a positive unread count in the chat
	/// model.
	/// </summary>
	bool checkInShowPm()
	{
		bool res1 = ClientSocketState.gm_player_pm_talk_update == 0 ? false : true;
		bool res2 = mChatModel.pmNum>0 ? true : false;
		res1 = res1 || res2;

		return res1;
	}

	void setchattip()
	{
		// Each marker follows its model flag. At the calls in Update only the flag being handled
		// is still true, so exactly one marker shows.
		m_go_hy.SetActive(mChatModel.isNeedChangePmChat);
		m_go_world.SetActive(mChatModel.isNeedChangeChat);
	}



}
