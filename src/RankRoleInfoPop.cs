/*
 * Shows a popup with the profile of the role currently selected in InfoModel, with actions to
 * follow, whisper, like, block, join or watch that role. OnShow resets the view, registers the
 * popup for model notices, then fills it straight from InfoModel.roleInfoVOSelect. The click
 * handlers send requests through the friend, snake, info and chat models. Replies come back as
 * notices in NotifyHandler, which update the cached role in mvo and redraw the affected widgets.
 * The isZaning and isPingbiing flags stop repeat requests until a reply arrives, and OnHide clears
 * them.
 */
using System;
using System.Collections;
using Game.FrameWork.Interfaces;
using UnityEngine;

public class RankRoleInfoPop : GWindow, INoticeResponder
{
    /// <summary>
    /// Role being displayed. It is the same object as InfoModel.roleInfoVOSelect at the moment it
    /// was taken, and it is reassigned on each role-data or like-success notice.
    /// </summary>
    private RoleInfoVO mvo;
    public GameObject m_btn_add;
    public GameObject m_btn_follow;
    public GameObject m_btn_follow_over;
    public GameObject m_btn_gz;
    public GameObject m_btn_pm;
    public UITexture m_t_avatar;
    public UILabel m_txt_name;
    public UILabel m_txt_lv;
    public UISprite m_s_sex;
    public UITexture m_t_coutry;
    public UILabel m_txt_Ip;
    public UILabel m_txt_fans;
    public UILabel m_txt_follow;
    public UIGrid m_grid_photo;
    public GameObject m_txt_no_photo;
    public UILabel m_txt_zan;
    public UISprite m_btn_zan;
    public GameObject m_go_sys_photo;
    public GameObject m_btn_panel;
    public GameObject m_btn_self_panel;
    public GameObject m_btn_grxx;
    public GameObject m_btn_pingbi;
    public UILabel m_txt_pingbi;
    public GameObject m_s_pingbi;
    public UILabel m_txt_state;
    public GameObject m_go_hf;
    public UILabel m_txt_flynum;
    public UILabel m_txt_jifen;
    public UILabel m_txt_chenghao;
    public GameObject m_go_chenghao;
    public GameObject m_go_rank;
    public GameObject m_go_no_rank;
    public UILabel m_txt_rank;
    public UITexture m_s_avatar_k;
    public GameObject m_btn_head;
    private FriendModel mFriendModel;
    private SnakeModel mSnakeModel;
    private InfoModel mInfoModel;
    private ChatModel mChatModel;
    /// <summary>
    /// Tier id and points of the first season entry. They are passed to the season popup and are 0
    /// when no season data exists.
    /// </summary>
    private int curduanwei;
    private int curjifen;
    /// <summary>
    /// Guard flag, set when a block or unblock request is sent and cleared by its succ or fail
    /// notice or by OnHide.
    /// </summary>
    private bool isPingbiing;
    /// <summary>
    /// Guard flag for an in-flight like request, cleared by the like succ or fail notice or by
    /// OnHide.
    /// </summary>
    private bool isZaning;
    /// <summary>
    /// Set only when this popup itself sent the like, so that setZan plays the flying +1/-1 instead
    /// of just refreshing the count.
    /// </summary>
    private bool isSelfZan;
    private static System.Collections.Generic.Dictionary<string, int> fg;

    /// <summary>
    /// Notices this popup subscribes to while shown, returned by NotificationList. Each entry is
    /// handled in NotifyHandler.
    /// </summary>
    private System.Collections.Generic.IList<string> _noticeList = new string[]
    {
        "mv_get_other_role_succ",
        "mv_follow_change_succ",
        "mv_begin_play_succ",
        "mv_dian_zan_succ",
        "mv_dian_zan_fail",
        "mv_pingbi_list_option_fail",
        "mv_pingbi_list_option_succ",
        "mv_room_has_end"
    };

    /// <summary>
    /// Looks up the shared models by name and wires each button to its handler once, for the
    /// popup's whole lifetime.
    /// </summary>
    private void Awake()
    {
        this.mFriendModel = (Common.facade.RetrieveModel("FriendModel") as FriendModel);
        this.mSnakeModel = (Common.facade.RetrieveModel("SnakeModel") as SnakeModel);
        this.mInfoModel = (Common.facade.RetrieveModel("InfoModel") as InfoModel);
        this.mChatModel = (Common.facade.RetrieveModel("ChatModel") as ChatModel);
        UIEventListener.Get(this.m_btn_follow).onClick = new UIEventListener.VoidDelegate(this.onFollowClick);
        UIEventListener.Get(this.m_btn_follow_over).onClick = new UIEventListener.VoidDelegate(this.onFollowOverClick);
        UIEventListener.Get(this.m_btn_add).onClick = new UIEventListener.VoidDelegate(this.onAddClick);
        UIEventListener.Get(this.m_btn_pm).onClick = new UIEventListener.VoidDelegate(this.onPmClick);
        UIEventListener.Get(this.m_btn_gz).onClick = new UIEventListener.VoidDelegate(this.onGuanZClick);
        UIEventListener.Get(this.m_btn_zan.gameObject).onClick = new UIEventListener.VoidDelegate(this.onZanClick);
        UIEventListener.Get(this.m_btn_grxx).onClick = new UIEventListener.VoidDelegate(this.onGrxxClick);
        UIEventListener.Get(this.m_btn_pingbi).onClick = new UIEventListener.VoidDelegate(this.onPingbiClick);
        UIEventListener.Get(this.m_go_chenghao).onClick = new UIEventListener.VoidDelegate(this.onCurClick);
        UIEventListener.Get(this.m_btn_head).onClick = new UIEventListener.VoidDelegate(this.onHeadClick);
    }

    private void onHeadClick(GameObject go)
    {
        // Only the player's own profile reacts to a head click. It opens the avatar chooser and
        // closes the social window. Other roles' heads do nothing.
        if (this.mvo.roleId == this.mInfoModel.selfRoleVO.roleId)
        {
            Common.ui.OpenPopUpWindow("UI/Info/ChoosePop", null, true);
            Common.ui.ClosePopUpWinByName("UI/Social/SocialUIWin");
        }
    }

    private void onCurClick(GameObject go)
    {
        Hashtable hashtable = new Hashtable();
        hashtable["duanwei"] = this.curduanwei;
        hashtable["jifen"] = this.curjifen;
        Common.ui.OpenPopUpWindow("UI/Social/SeasonInfoShowPop", hashtable, true);
    }

    private void onPingbiClick(GameObject go)
    {
        // Blocks repeat requests until the succ or fail notice arrives. OnHide also clears it.
        if (this.isPingbiing)
        {
            return;
        }
        // Flips 0 to 1 and 1 to 0. Any other value is sent unchanged.
        int pingbi = this.mvo.isPingbi;
        if (pingbi == 0)
        {
            pingbi = 1;
        }
        else if (pingbi == 1)
        {
            pingbi = 0;
        }
        this.mFriendModel.DoPingbiListOptionAsk(this.mvo.roleId, pingbi);
        this.isPingbiing = true;
    }

    private void onGrxxClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Info/InfoUIWin", null, true, false);
        Common.ui.ClosePopUpWinByName("UI/Social/SocialUIWin");
    }

    private void onZanClick(GameObject go)
    {
        // On the player's own profile the like button always opens the flower popup and never
        // sends a like.
        if (this.mvo.roleId == this.mInfoModel.selfRoleVO.roleId)
        {
            Common.ui.OpenPopUpWindow("UI/Social/FlowerPop", null, true);
            return;
        }
        if (this.isZaning)
        {
            return;
        }
        // For another role, zanstate 0 sends a like (state 1) and marks it as self-initiated,
        // while state 1 opens the flower popup instead. Other values do nothing.
        int zanState = this.mvo.zanstate;
        if (zanState == 0)
        {
            zanState = 1;
            this.mInfoModel.DoDianzanAsk(this.mvo.roleId, zanState);
            this.isZaning = true;
            this.isSelfZan = true;
            return;
        }
        if (zanState == 1)
        {
            Common.ui.OpenPopUpWindow("UI/Social/FlowerPop", null, true);
        }
    }

    private void onGuanZClick(GameObject go)
    {
        // Asks to spectate the role's current room, passing its roomType as the room kind.
        this.mSnakeModel.DoWatchGameAsk(this.mvo.roleId, (ERoomType)this.mvo.roomType);
    }

    private void onPmClick(GameObject go)
    {
        // Sets the private-chat target and records the role in the chat list before asking for the
        // chat window to open on the pm tab.
        this.mChatModel.pmRoleId = this.mvo.roleId;
        this.mChatModel.updatePmRoleChatDic(this.mvo);
        Common.facade.SendNotification("vv_open_chat_win", EChatTab.pm);
    }

    private void onAddClick(GameObject go)
    {
        this.mSnakeModel.DoJoinBattleAsk(this.mvo.roleId);
    }

    private void onFollowClick(GameObject go)
    {
        // Sends 1 to follow when not yet following and 0 to unfollow. The UI only changes once the
        // follow-change notice arrives.
        int prop = (!this.mvo.isFollow) ? 1 : 0;
        this.mFriendModel.DoGuanzhuAsk(this.mvo.roleId, prop);
    }

    private void onFollowOverClick(GameObject go)
    {
        // Same request as onFollowClick. Whichever of the two buttons is visible, the toggle
        // direction comes from mvo.isFollow.
        int prop = (!this.mvo.isFollow) ? 1 : 0;
        this.mFriendModel.DoGuanzhuAsk(this.mvo.roleId, prop);
    }

    public override void OnShow(object data = null)
    {
        // If roleInfoVOSelect is null or has roleId 0 or less, the fields keep the "--"
        // placeholders until mv_get_other_role_succ arrives.
        this.clearInfo();
        Common.facade.RegisterResponder(this);
        this.onGetOtherRoleSucc();
    }

    public override void OnHide()
    {
        // The busy flags are cleared here so that reopening the popup after an unanswered request
        // does not leave the buttons blocked.
        this.clearInfo();
        this.isZaning = false;
        this.isPingbiing = false;
        Common.facade.RemoveResponder(this);
    }

    private void clearInfo()
    {
        // Resetting isSelfZan stops a later setZan from playing a like animation left over from a
        // previous role.
        this.isSelfZan = false;
        this.m_txt_flynum.text = string.Empty;
        MyTools.DestroyChildren(this.m_grid_photo.gameObject);
        this.m_txt_fans.text = "--";
        this.m_txt_follow.text = "--";
        this.m_txt_Ip.text = "--";
        this.m_txt_name.text = "--";
        this.m_txt_state.text = "--";
        this.m_txt_zan.text = "--";
        this.m_txt_jifen.text = "--";
        this.m_txt_rank.text = "--";
        this.m_btn_self_panel.SetActive(false);
        this.m_btn_panel.SetActive(false);
        this.m_go_hf.SetActive(false);
        this.curjifen = 0;
        this.curduanwei = 0;
    }

    private void updateSeasonInfo()
    {
        // Reads InfoModel.seasonList and uses only its first entry. With an empty list nothing is
        // changed, so the labels stay "--" and the tier and points stay 0.
        if (this.mInfoModel.seasonList.Count > 0)
        {
            SeasonVO seasonVO = this.mInfoModel.seasonList[0];
            MyTools.DestroyChildren(this.m_go_chenghao);
            // The tier emblem loads asynchronously and is parented under m_go_chenghao after the
            // old children were destroyed.
            Common.res.GetSeasonId(seasonVO.localvo.icon, delegate(UnityEngine.Object asset)
            {
                GameObject go = asset as GameObject;
                Common.res.AddChildNotWindows(this.m_go_chenghao, go);
            });
            this.m_txt_chenghao.text = seasonVO.localvo.rank;
            this.m_txt_jifen.text = seasonVO.jifen.ToString();
            this.curduanwei = seasonVO.localvo.id;
            this.curjifen = seasonVO.jifen;
            // A rank of -1 means unranked, which shows the no-rank object and blanks the rank
            // text. Otherwise the rank is formatted into the m_txt_rank_tip string.
            if (seasonVO.rank == -1)
            {
                this.m_go_rank.SetActive(false);
                this.m_go_no_rank.SetActive(true);
                this.m_txt_rank.text = string.Empty;
                return;
            }
            this.m_go_rank.SetActive(true);
            this.m_go_no_rank.SetActive(false);
            this.m_txt_rank.text = Lang.Get("m_txt_rank_tip", new object[]
            {
                seasonVO.rank
            });
        }
    }

    public System.Collections.Generic.IList<string> NotificationList()
    {
        return this._noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        string type = note.Type;
        // Routes each notice in _noticeList to its handler. The fail notices only clear their
        // guard flag so the button can be pressed again.
        switch (type)
        {
            case "mv_room_has_end":
                this.onRoomHasEnd();
                break;
            case "mv_get_other_role_succ":
                this.onGetOtherRoleSucc();
                break;
            case "mv_follow_change_succ":
                this.onFollowSucc();
                break;
            default:
                switch (type)
                {
                    case "mv_begin_play_succ":
                        this.onJoinBattleSucc();
                        break;
                    case "mv_dian_zan_fail":
                        this.isZaning = false;
                        break;
                    case "mv_dian_zan_succ":
                        this.onZanSucc();
                        break;
                    default:
                        switch (type)
                        {
                            case "mv_pingbi_list_option_fail":
                                this.isPingbiing = false;
                                break;
                            case "mv_pingbi_list_option_succ":
                                this.onPingbiListOptSucc((int)note.Body);
                                break;
                        }
                        break;
                }
                break;
        }
    }

    private void onRoomHasEnd()
    {
        // When the room has ended, the client reconnects to the login server.
        this.mInfoModel.DoLinkLoginServer();
    }

    private void onPingbiListOptSucc(int ispingbi)
    {
        // note.Body carries the new block state. It is written to both the model's selected role
        // and mvo, and selects the tip text key, for example m_pingbi_opt_1 for 1.
        this.mInfoModel.roleInfoVOSelect.isPingbi = ispingbi;
        this.mvo.isPingbi = ispingbi;
        string content = Lang.Get("m_pingbi_opt_" + ispingbi);
        Common.ui.ShowTips("UI/Common/ShowInfoTip", content);
        this.setPingbi();
        this.isPingbiing = false;
    }

    private void onZanSucc()
    {
        // Takes the refreshed role from the model so that zanstate and zannum reflect the server
        // reply before setZan reads them.
        this.mvo = this.mInfoModel.roleInfoVOSelect;
        this.setZan();
        this.isZaning = false;
    }

    private void onGetOtherRoleSucc()
    {
        // Unity's overloaded equality reports a destroyed component as null, so this stops the
        // handler from touching widgets of a destroyed popup.
        if (this == null)
        {
            return;
        }
        if (this.mInfoModel.roleInfoVOSelect != null && this.mInfoModel.roleInfoVOSelect.roleId > 0L)
        {
            this.mvo = this.mInfoModel.roleInfoVOSelect;
            this.m_go_sys_photo.SetActive(true);
            // A non-empty custom picture id is downloaded into the avatar texture. Otherwise the
            // built-in head icon for picId is loaded and the avatar is made visible.
            if (this.mvo.diyPicId != string.Empty)
            {
                Common.imgDownload.SetAsyncImage(this.mvo.diyPicId, this.m_t_avatar, 2);
            }
            else
            {
                Common.res.GetHeadIconPicId(this.mvo.picId, delegate(UnityEngine.Object asset)
                {
                    this.m_t_avatar.GetComponent<UITexture>().mainTexture = (asset as Texture);
                    this.m_t_avatar.gameObject.SetActive(true);
                });
            }
            Common.res.GetHeadKuang(this.mvo.avatar_k, delegate(UnityEngine.Object asset)
            {
                this.m_s_avatar_k.mainTexture = (asset as Texture);
            });
            this.m_txt_name.text = this.mvo.nick;
            this.m_txt_lv.text = this.mvo.lv.ToString();
            this.m_btn_follow.SetActive(false);
            this.m_btn_follow_over.SetActive(false);
            this.m_txt_fans.text = this.mvo.fanNum.ToString();
            this.m_txt_follow.text = this.mvo.followNum.ToString();
            // stateIndex is 0 when offline (roomType -1) and 1 otherwise. It picks the role_state_
            // key.
            int stateIndex = 0;
            if (this.mvo.roomType == -1)
            {
                stateIndex = 0;
            }
            else
            {
                stateIndex = 1;
            }
            string key = "role_state_" + stateIndex;
            string stateText = string.Empty;
            if (stateIndex == 0)
            {
                // The state text is wrapped in NGUI colour markup, one colour for offline and
                // another for online, with "[-]" closing the colour.
                stateText = "[494949]" + Lang.Get(key) + "[-]";
            }
            else
            {
                stateText = "[2D692D]" + Lang.Get(key) + "[-]";
                // Online refinements: roomType 5 shows role_state_2, any roomType other than -1, 3
                // or 5 shows role_isplaying_tip, and roomType 3 keeps role_state_1.
                if (this.mvo.roomType == 5)
                {
                    stateText = "[2D692D]" + Lang.Get("role_state_2") + "[-]";
                }
                if (this.mvo.roomType != -1 && this.mvo.roomType != 3 && this.mvo.roomType != 5)
                {
                    stateText = "[2D692D]" + Lang.Get("role_isplaying_tip") + "[-]";
                }
            }
            this.m_txt_state.text = stateText;
            // Join and watch are disabled when roomType is -1, 1, 3 or 5, or when isLiXin is set.
            // They are enabled for every other roomType.
            if (this.mvo.roomType == -1 || this.mvo.roomType == 3 || this.mvo.isLiXin || this.mvo.roomType == 1 || this.mvo.roomType == 5)
            {
                this.m_btn_add.GetComponent<UIButton>().isEnabled = false;
                this.m_btn_gz.GetComponent<UIButton>().isEnabled = false;
            }
            else
            {
                this.m_btn_add.GetComponent<UIButton>().isEnabled = true;
                this.m_btn_gz.GetComponent<UIButton>().isEnabled = true;
            }
            // For another role only one of the follow or unfollow buttons is shown, and private
            // chat is enabled. On the player's own profile, chat is disabled and both follow
            // buttons stay hidden.
            if (this.mvo.roleId != this.mInfoModel.selfRoleVO.roleId)
            {
                this.m_btn_follow.SetActive(!this.mvo.isFollow);
                this.m_btn_follow_over.SetActive(this.mvo.isFollow);
                this.m_btn_pm.GetComponent<UIButton>().isEnabled = true;
            }
            else
            {
                this.m_btn_pm.GetComponent<UIButton>().isEnabled = false;
            }
            this.m_s_sex.spriteName = "sex_" + this.mvo.sex;
            // An empty country id clears both the flag texture and the city text.
            if (this.mvo.country_id != string.Empty)
            {
                Common.res.GetCountry(this.mvo.country_id, delegate(UnityEngine.Object asset)
                {
                    this.m_t_coutry.mainTexture = (asset as Texture);
                });
                this.m_txt_Ip.text = this.mvo.city;
            }
            else
            {
                this.m_t_coutry.mainTexture = null;
                this.m_txt_Ip.text = string.Empty;
            }
            this.setPingbi();
            this.setZan();
            this.updatePhoto();
            this.updateSeasonInfo();
            if (this.mvo.roleId == this.mInfoModel.selfRoleVO.roleId)
            {
                this.m_btn_panel.SetActive(false);
                this.m_btn_self_panel.SetActive(true);
            }
            else
            {
                this.m_btn_self_panel.SetActive(false);
                this.m_btn_panel.SetActive(true);
            }
            // The hf marker is hidden for -1 or 0 and shown for any other value.
            if (this.mvo.hf == -1 || this.mvo.hf == 0)
            {
                this.m_go_hf.SetActive(false);
                return;
            }
            this.m_go_hf.SetActive(true);
        }
    }

    private void updatePhoto()
    {
        MyTools.DestroyChildren(this.m_grid_photo.gameObject);
        // Another role with no photos gets the no-photo label and no items. The player's own
        // profile always gets slots, so there is a place to add a photo.
        if (this.mvo.photoLists.Count <= 0 && this.mvo.roleId != this.mInfoModel.selfRoleVO.roleId)
        {
            this.m_txt_no_photo.SetActive(true);
        }
        else
        {
            this.m_txt_no_photo.SetActive(false);
            int count = this.mvo.photoLists.Count;
            bool isSelf = this.mvo.roleId == this.mInfoModel.selfRoleVO.roleId;
            bool isEmptySlot = false;
            // One slot more than the photo count, capped at 4. Two photos give three slots, the
            // last one empty. Five photos give four filled slots and no add slot.
            int slotCount = this.mvo.photoLists.Count + 1;
            slotCount = ((slotCount <= 4) ? slotCount : 4);
            for (int i = 0; i < slotCount; i++)
            {
                PhotoItem photoItem = Common.res.AddChildLocal(this.m_grid_photo.gameObject, "UI/Social/PhotoItem").GetComponent<PhotoItem>();
                if (i < count)
                {
                    photoItem.vo = this.mvo.photoLists[i];
                }
                else
                {
                    photoItem.vo = null;
                    isEmptySlot = true;
                }
                // Only empty slots on the player's own profile show the add icon, since
                // isEmptySlot turns true only from the first slot past the photos.
                photoItem.isShowAdd = (isSelf && isEmptySlot);
                UIEventListener.Get(photoItem.gameObject).onClick = new UIEventListener.VoidDelegate(this.onImgClick);
            }
        }
        // Asks the grid to lay out the freshly created items, or clears the layout when none were
        // added.
        this.m_grid_photo.repositionNow = true;
    }

    private void onImgClick(GameObject go)
    {
        Hashtable hashtable = new Hashtable();
        // Any photo slot, empty or not, switches the social window to this role's photo tab.
        hashtable["roleId"] = this.mvo.roleId;
        hashtable["type"] = ESocialType.photo;
        Common.facade.SendNotification("vv_social_tab_change", hashtable);
    }

    private void setPingbi()
    {
        this.m_txt_pingbi.text = Lang.Get("m_txt_pingbi_1");
        // The marker object is shown only when isPingbi is 0. The label text is the same in every
        // state.
        bool active = (this.mvo.isPingbi != 0) ? false : true;
        this.m_s_pingbi.SetActive(active);
    }

    private void setZan()
    {
        this.m_btn_zan.spriteName = "buzan";
        // Without a self-initiated like the count is set directly. Otherwise a +1 or -1 label,
        // chosen by the new zanstate, flies up from y -235 to -185 over 0.3 s, and flyOver updates
        // the count when the tween ends.
        if (!this.isSelfZan)
        {
            this.m_txt_zan.text = this.mvo.zannum.ToString();
        }
        else
        {
            if (this.mvo.zanstate == 1)
            {
                this.m_txt_flynum.text = "+1";
            }
            else
            {
                this.m_txt_flynum.text = "-1";
            }
            TweenPosition tweenPosition = TweenPosition.Begin(this.m_txt_flynum.gameObject, 0.3f, new Vector3(0f, -185f, 0f));
            tweenPosition.from = new Vector3(0f, -235f, 0f);
            tweenPosition.callWhenFinished = "flyOver";
            tweenPosition.eventReceiver = base.gameObject;
        }
        // Cleared after every call, so only the first refresh after the player's own like plays
        // the animation.
        this.isSelfZan = false;
    }

    /// <summary>
    /// Tween callback: it hides the fly label, moves it back to its resting position and then shows
    /// the updated like count.
    /// </summary>
    private void flyOver()
    {
        this.m_txt_flynum.text = string.Empty;
        this.m_txt_flynum.transform.localPosition = new Vector3(40f, -215f, 0f);
        if (this.m_txt_zan != null)
        {
            this.m_txt_zan.text = this.mvo.zannum.ToString();
        }
    }

    private void onRemoteTeamSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("out_team_succ_tip"));
    }

    private void onJoinBattleSucc()
    {
        Common.ui.ClosePopUpWinByName("UI/Social/SocialUIWin");
        Common.ui.ClosePopUpWinByName("UI/Friend/FriendSearchPop");
    }

    private void onFollowSucc()
    {
        // The tip is chosen from the state before the toggle, so a reply while following means the
        // follow was just cancelled.
        if (this.mvo.isFollow)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("player_cancel_follow_succ"));
        }
        else
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("player_follow_succ"));
        }
        // For another role, the follow flag is flipped and the fan count is adjusted by one
        // locally instead of being reloaded. For example, 10 fans with a new follow shows 11.
        if (this.mvo.roleId != this.mInfoModel.selfRoleVO.roleId)
        {
            this.mvo.isFollow = !this.mvo.isFollow;
            this.m_btn_follow.SetActive(!this.mvo.isFollow);
            this.m_btn_follow_over.SetActive(this.mvo.isFollow);
            if (this.mvo.isFollow)
            {
                this.mvo.fanNum++;
            }
            else
            {
                this.mvo.fanNum--;
            }
            this.m_txt_fans.text = this.mvo.fanNum.ToString();
        }
    }
}
