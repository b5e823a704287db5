/*
 * Pop-up shown at the end of a game round. OnShow reads the kill count, max weight, exp, coin and
 * killer name from a Hashtable passed in, and shows level progress from InfoModel. Start sends an
 * enter-room request, while back asks for confirmation before sending a quit request. The pop-up
 * closes itself when the quit-success or begin-play-success notice arrives. weight is kept as a
 * string between OnShow and the share click.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class GameOverPop : GWindow, INoticeResponder
{
    public GameObject m_btn_start;
    public GameObject m_btn_back;
    public GameObject m_btn_share;

    public UILabel m_txt_title;
    public UILabel m_txt_zgts;
    public UILabel m_txt_weight;
    public UILabel m_txt_exp;
    public UILabel m_txt_coin;
    public UILabel m_txt_lv;

    private SnakeModel mSnakeModel;
    private InfoModel mInfoModel;


    public UISlider m_s_exp;

    /// <summary>
    /// Both notices lead to this pop-up closing itself through NotifyHandler.
    /// </summary>
    private IList<string> _noticeList = new string[] {
      NotifyConst.MV_QUIT_GAME_SUCC,
      NotifyConst.MV_BEGIN_PLAY_SUCC
     };

    void Awake()
    {
        this.mSnakeModel = Common.facade.RetrieveModel("SnakeModel") as SnakeModel;
        this.mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_start).onClick = onStartClick;
        UIEventListener.Get(m_btn_share).onClick = onShareClick;
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
    }
    void onBackClick(GameObject go)
    {
        Alert.ShowAlert(callQuitBack, Lang.Get("quit_battle_tip"));
    }

    /// <summary>
    /// Only a result of 1 from the alert counts as confirmation; any other value leaves the player
    /// in the battle.
    /// </summary>
    void callQuitBack(int isOk)
    {
        if (isOk == 1)
        {
            mSnakeModel.DoQuitGameAsk();
        }
    }
    void onShareClick(GameObject go)
    {
        // Relies on OnShow having stored maxWeight as an integer string; the initial empty value
        // would not parse.
        string weight = MyTools.WeightFormat(int.Parse(this.weight));
        string content = string.Format(StaticDataModel.mStaticShareDescDic[1], weight);
    }
    void onStartClick(GameObject go)
    {
        mSnakeModel.DoEnterRoomAsk();
    }
    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case NotifyConst.MV_QUIT_GAME_SUCC:
                onQuitGameSucc();
                break;
            case NotifyConst.MV_BEGIN_PLAY_SUCC:
                onJoinBattleSucc();
                break;


        }
    }
    void onQuitGameSucc()
    {
        Common.ui.ClosePopUpWinByName(winName);
    }
    void onJoinBattleSucc()
    {
        Common.ui.ClosePopUpWinByName(winName);
    }
    private string weight = string.Empty;
    /// <summary>
    /// Start button position: beside the share button when sharing is on, or centred when sharing
    /// is off.
    /// </summary>
    Vector2 openVec = new Vector2(180, -200);
    Vector2 notopenVec = new Vector2(0, -200);
    public override void OnShow(object data = null)
    {
        m_btn_share.SetActive(Common.isOpenShare);
        if (Common.isOpenShare)
        {
            m_btn_start.transform.localPosition = openVec;
        }
        else
        {
            m_btn_start.transform.localPosition = notopenVec;
        }
        // data must be a Hashtable holding eatPlayerNum, maxWeight, exp, coin and killname. A
        // missing key yields null, and ToString then throws.
        Hashtable hash = data as Hashtable;
        m_txt_zgts.text = hash["eatPlayerNum"].ToString();
        weight = hash["maxWeight"].ToString();
        m_txt_weight.text = weight;
        m_txt_exp.text = "+" + hash["exp"].ToString();
        m_txt_coin.text = "+" + hash["coin"].ToString();


        m_txt_lv.text = mInfoModel.selfRoleVO.lv.ToString();
        // A maxExp of -1 means there is no next level, so the bar is full. Otherwise progress is
        // measured from baseExp: exp 150, baseExp 100 and maxExp 300 give 50 / 200 = 0.25.
        if (mInfoModel.selfRoleVO.maxExp != -1)
        {
            m_s_exp.value = (mInfoModel.selfRoleVO.exp - mInfoModel.selfRoleVO.baseExp) * 1.0f / (mInfoModel.selfRoleVO.maxExp - mInfoModel.selfRoleVO.baseExp);
        }
        else
        {
            m_s_exp.value = 1;
        }

        // An empty killer name selects the self-kill title. Otherwise the name goes through
        // initMsg into the eaten-by title.
        if (hash["killname"].ToString() == string.Empty)
        {
            m_txt_title.text = Lang.Get("player_killself_tip");
        }
        else
        {
            m_txt_title.text = Lang.Get("player_eat_tip", MyTools.initMsg(hash["killname"].ToString()));
        }

        // In battle-test mode, a room is entered again immediately.
        if (Common.res.isBattleTest)
        {
            mSnakeModel.DoEnterRoomAsk();
        }

    }

    public override void OnHide()
    {
    }
}
