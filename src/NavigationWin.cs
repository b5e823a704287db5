/*
 * Drives the top navigation bar: player name, level, experience bar, coin and rmb totals, avatar
 * with frame, a title label and a slide-in chat panel. It subscribes to the names in _noticeList,
 * and NotifyHandler routes each one to a handler. The handlers refresh labels from
 * InfoModel.selfRoleVO or open and close windows through Common.ui. Awake fetches the models and
 * hooks the button clicks, so it must run before OnShow. OnShow redraws from the model. OnHide
 * tears down the chat window and resets the cached avatar ids, so the next show reloads the
 * images.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Game.FrameWork.Interfaces;

public class NavigationWin : GWindow, INoticeResponder
{
    // 玩家VO
    public UILabel m_txt_name;
    public UILabel m_txt_lv;
    public UISlider m_lv_bar;


    public UILabel m_txt_coin;
    public UILabel m_txt_rmb;

    public GameObject m_btn_add_coin;
    public GameObject m_btn_add_rmb;
    public GameObject m_chat_panel;

    private InfoModel mInfoModel;
    private ChatModel mChatModel;

    public GameObject m_top_left;
    public GameObject m_top_right;
    public GameObject m_go_sys;

    public UITexture m_t_avatar;
    public UITexture m_s_avatar_k;
    public UILabel m_txt_title;

    public GameObject m_btn_info;

    public GameObject m_panel_info;//玩家信息面板

    private bool isOpenCoin;
    private GameObject chatwin;

    /// <summary>
    /// Cached ids of the last loaded avatar, so an unchanged picture is not reloaded. The values -2
    /// and string.Empty mean nothing has been loaded yet.
    /// </summary>
    private int lastHeadPicId = -2;

    private string lastdiyPicId = string.Empty;

    /// <summary>
    /// Each name here needs a matching case in NotifyHandler, and its body must fit the cast made
    /// there.
    /// </summary>
    private IList<string> _noticeList = new string[] { 
        "mv_role_info_succ",
        "mv_refresh_role_info_succ",
        "mv_buy_power_succ",
        "vv_share_succ",
        "mv_get_share_coin_succ",
        "vv_open_chat_win",
        "vv_uichange_succ",
        "vv_show_info_nav",
        "vv_hide_chat_win",
    };

    void Awake()
    {
        m_panel_info.SetActive(false);
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mChatModel = Common.facade.RetrieveModel("ChatModel") as ChatModel;

        //快速充值按钮
        UIEventListener.Get(m_btn_add_coin).onClick = onAddCoinClick;
        UIEventListener.Get(m_btn_add_rmb).onClick = onAddRmbClick;
        UIEventListener.Get(this.m_btn_info).onClick = onInfoClick;
    }



    #region GUI事件响应方法

    /// <summary>
    /// 个人信息按钮响应方法
    /// </summary>
    /// <param name="go"></param>
    private void onInfoClick(GameObject go)
    {
        // Ignored until roleId is positive. When it is, the social window opens for the player's
        // own role.
        if (this.mInfoModel.selfRoleVO.roleId > 0)
        {
            Hashtable ht = new Hashtable();
            ht["roleId"] = this.mInfoModel.selfRoleVO.roleId;

            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", ht,true);
        }
    }

    //元宝购买
    private void onAddCoinClick(GameObject go)
    {
        if (isOpenCoin == false) return;
        Common.ui.OpenPopUpWindow("UI/Activity/BuyCoinPopWin", null, true);
    }

    /// <summary>
    /// 消费屏蔽
    /// </summary>
    /// <param name="go"></param>
    private void onAddRmbClick(GameObject go)
    {
        // Opens the free store only when Android pay, iOS IAP and WP IAP are all off and free mode
        // is on. In any other combination the click does nothing.
        if (Common.isOpenAndroidPay == false && Common.isOpenIOSIAP == false && Common.isOpenWPIAP == false && Common.isOpenFree == true)
        {
            Common.ui.SwitchWin("UI/Store/StoreUIWin", EStoreType.free, true, true);
        }
    }
    #endregion


    #region 消息处理方法

    /// <summary>
    /// 更新自身信息方法
    /// </summary>
    private void onRoleInfoSucc(int lv = 0)
    {
        // A nonzero lv comes from mv_refresh_role_info_succ, and it also shows the level-up tip
        // before the labels refresh.
        if (lv != 0)
        {
            Common.ui.ShowTips("UI/Info/LVUpPop", lv);
        }
        this.m_txt_lv.text = Lang.Get("txt_lv_tip") + mInfoModel.selfRoleVO.lv;

        // Progress within the current level: exp 150, baseExp 100 and maxExp 300 give 50 / 200 =
        // 0.25. The float cast keeps the division from truncating to 0. maxExp -1 skips the
        // formula and fills the bar.
        if (mInfoModel.selfRoleVO.maxExp != -1)
        {
            this.m_lv_bar.value = (float)(mInfoModel.selfRoleVO.exp - mInfoModel.selfRoleVO.baseExp) / (mInfoModel.selfRoleVO.maxExp - mInfoModel.selfRoleVO.baseExp);

        }
        else
        {
            this.m_lv_bar.value = 1f;
        }
        this.m_txt_coin.text = MyTools.NumFormat(this.mInfoModel.selfRoleVO.coin);

        this.m_txt_rmb.text = MyTools.NumFormat(this.mInfoModel.selfRoleVO.rmb);

        this.m_txt_name.text = mInfoModel.selfRoleVO.nick;

        //更换头像
        if (mInfoModel.selfRoleVO.diyHeadId != string.Empty)
        {
            if(this.lastdiyPicId != mInfoModel.selfRoleVO.diyHeadId)
            {
                // The custom picture is downloaded only when its id has changed, and the new id is
                // cached right after the download starts.
                Common.imgDownload.SetAsyncImage(mInfoModel.selfRoleVO.diyHeadId, this.m_t_avatar, 0);
                this.lastdiyPicId = mInfoModel.selfRoleVO.diyHeadId;
            }

            // The frame is reloaded on every call, whether or not avatar_k changed. Its GameObject
            // is switched off and on after the texture is set.
            Common.res.GetHeadKuang(mInfoModel.selfRoleVO.avatar_k, delegate(Object asset)
            {
                m_s_avatar_k.mainTexture = asset as Texture;
                m_s_avatar_k.gameObject.SetActive(false);
                m_s_avatar_k.gameObject.SetActive(true);
            });
        }
        else
        {
            // Clearing the custom id here means that switching back to a custom picture later
            // triggers a fresh download.
            this.lastdiyPicId = string.Empty;
            // lastHeadPicId is -2 at start and after OnHide, so the first call after showing
            // always requests the icon.
            if (this.lastHeadPicId != mInfoModel.selfRoleVO.headId)
            {
                Common.res.GetHeadIconPicId(mInfoModel.selfRoleVO.headId, delegate(Object asset)
                {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_avatar.gameObject.SetActive(true);
                });
            }

            Common.res.GetHeadKuang(mInfoModel.selfRoleVO.avatar_k, delegate(Object asset)
            {
                m_s_avatar_k.mainTexture = asset as Texture;
                m_s_avatar_k.gameObject.SetActive(false);
                m_s_avatar_k.gameObject.SetActive(true);
            });
        }
    }

    string lasttitle = "none";
    #endregion

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        // Bodies are cast directly. mv_refresh_role_info_succ and mv_get_share_coin_succ need an
        // int and vv_show_info_nav needs a bool; a wrong or null body throws. Names that are not
        // listed are ignored.
        switch (note.Type)
        {
            case "mv_role_info_succ":
                onRoleInfoSucc();
                break;
            case "mv_refresh_role_info_succ":
                onRoleInfoSucc((int)note.Body);
                break;
            case "mv_buy_power_succ":
                onPowerSucc();
                break;
            case "vv_share_succ":
                onShareSucc();
                break;
            case "mv_get_share_coin_succ":
                onGetShowCoinSucc((int)note.Body);
                break;
            case "vv_open_chat_win":
                onOpenChatWin(note.Body);
                break;
            case "vv_uichange_succ":
                onUIchangeSucc(note.Body as string);
                break;
            case "vv_show_info_nav":
                onShowInfoNav((bool)note.Body);
                break;
            case "vv_hide_chat_win":
                hideChatWin();
                break;
        }
    }

    /// <summary>
    /// 是否显示玩家信息面板
    /// </summary>
    /// <param name="isshowinfo"></param>
    private void onShowInfoNav(bool isshowinfo)
    {
        this.m_panel_info.SetActive(isshowinfo);
    }
    private void onUIchangeSucc(string titlename)
    {
        // Only a title that differs from lasttitle is written; lasttitle starts as "none".
        if (titlename != lasttitle)
        {
            this.m_txt_title.text = titlename;

            lasttitle = titlename;
        }
    }
    private void onOpenChatWin(object eChatTab)
    {
        if (eChatTab != null)
        {
            openChatWin(eChatTab);
        }
        else
        {
            openChatWin(null);
        }
    }

    private void onShareSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_share_succ_1"));
    }
    private void onGetShowCoinSucc(int count)
    {
        // -1 selects the plain success text; any other count is formatted into m_share_succ.
        if (count == -1)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_share_succ_1"));
        }
        else
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_share_succ", count));
        }
    }

    private void onPowerSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_buy_energy_succ"));
    }

    public override void OnShow(object data = null)
    {
        // isOpenCoin both hides the add-coin button and blocks its click handler.
        this.m_btn_add_coin.SetActive(isOpenCoin);
        this.m_txt_title.text = string.Empty;

        // Skips the redraw until roleId is positive; mv_role_info_succ redraws later.
        if (mInfoModel.selfRoleVO.roleId > 0)
        {
            onRoleInfoSucc();
        }
    }

    public override void OnHide()
    {
        if (chatwin != null)
        {
            // The chat window's own OnHide runs before its objects under m_chat_panel are
            // destroyed.
            chatwin.GetComponent<GWindow>().OnHide();
            chatwin = null;
            MyTools.DestroyChildren(m_chat_panel);
        }

        this.lastHeadPicId = -2;

        this.lastdiyPicId = string.Empty;

        Common.ui.ClosePopUpWinByName("UI/Activity/BuyCoinPopWin");
    }

    private void setTop()
    {
        // An aspect ratio below 1.4 (1024x768 gives 1.33) moves both top groups to y 30. Wider
        // screens, such as 16:9 at 1.78, keep them at y 0. The x positions are preserved either
        // way.
        if (Screen.width * 1f / Screen.height < 1.4)
        {
            m_top_left.transform.localPosition = new Vector3(m_top_left.transform.localPosition.x, 30, 0);
            m_top_right.transform.localPosition = new Vector3(m_top_right.transform.localPosition.x, 30, 0);
        }
        else
        {
            m_top_left.transform.localPosition = new Vector3(m_top_left.transform.localPosition.x, 0f, 0);
            m_top_right.transform.localPosition = new Vector3(m_top_right.transform.localPosition.x, 0f, 0);
        }
    }

    private Vector3 vecChatOut = new Vector3(-890, 0, 0);//世界聊天框弹出位置
    private Vector3 vecChatIn = new Vector3(0, 0, 0);//世界聊天框弹出位置

    private void openChatWin(object type)
    {
        if (chatwin == null)
        {
            chatwin = Common.res.popWinAddChildLocal(m_chat_panel, "UI/Chat/ChatUIWin");
            // On first open the chat window slides from x -890 to 0 over 0.1 seconds.
            TweenPosition tpb = TweenPosition.Begin(chatwin, 0.1f, vecChatIn);//面板效果移进
            tpb.from = vecChatOut;

            chatwin.GetComponent<GWindow>().OnShow(type);
        }
        else
        {
            // An existing chat window is not rebuilt; the requested tab is passed on through
            // vv_open_chat_win_change instead.
            Common.facade.SendNotification("vv_open_chat_win_change", type);
        }
    }

    private void hideChatWin()
    {
        if (chatwin != null)
        {
            chatwin.GetComponent<GWindow>().OnHide();
            chatwin = null;
        }
        // Children of the chat panel are destroyed even when chatwin is already null.
        MyTools.DestroyChildren(m_chat_panel);
    }


    bool isSet;
    void Update()
    {
        // setTop runs once, on the first Update, not in Awake.
        if (!isSet)
        {
            setTop();
            isSet = true;
        }
    }
}
