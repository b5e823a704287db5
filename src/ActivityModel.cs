/*
 * Keeps the client-side state for a monthly daily sign-in calendar, consecutive-sign milestones, a
 * first-reward item list and coin purchases. Each public Do...Ask method only sends a request to
 * the server. The reply comes back as one of the notices in _noticeList, and NotifyHandler routes
 * it to a private handler. On ErrorCode 0 that handler updates fields and then broadcasts a
 * notification or opens a window. The calendar and milestone dictionaries are rebuilt from
 * StaticDataModel tables and then overlaid with server states. The retroactive-sign and
 * daily-claim handlers only patch days already in the calendar that onGetNewSignBack built, so
 * they change nothing until a sign-in query has been answered.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

public class ActivityModel : Model ,INoticeResponder
{
    /// <summary>
    /// The new modifier hides the base Model's NAME, so code that looks this model up by name gets
    /// this string.
    /// </summary>
    public new const string NAME = "ActivityModel";

    private bool mIsLvSign = false;
    private bool mCanGetDailyReward = false;
    private bool mCanGetSignCountReward = false;
    /// <summary>
    /// Number of past days in the current calendar still marked NotGetReward. onGetNewSignBack sets
    /// it, and each successful retroactive sign lowers it by one.
    /// </summary>
    private int mSginRmbCount = 0;
    private int mSignByRmbCost = 0;
    private int mSignMonth = 0;
    private int mSignMaxDay = 0;
    /// <summary>
    /// Day of the last entry in the server's sign list, which the calendar treats as today.
    /// </summary>
    private int mCurScrollDay = 0;
    private int mCountSignDay = 0;
    private static Dictionary<string, int> cp;

    public ActivityModel()
    {
        // Registers this instance with the facade, so the notices named by NotificationList are
        // delivered to NotifyHandler.
        Common.facade.RegisterResponder(this);
    }

    #region client data
    public bool isLvSign { get { return mIsLvSign; } }
    public bool canGetDailyReward { get { return mCanGetDailyReward; } }
    public bool canGetSignCountReward { get { return mCanGetSignCountReward; } }
    public int sginRmbCount { get { return mSginRmbCount; } }
    public int signByRmbCost { get { return mSignByRmbCost; } }
    public int signMonth { get { return mSignMonth; } }
    public int signMaxDay { get { return mSignMaxDay; } }
    public int curScrollDay { get { return mCurScrollDay; } }
    public int countSignDay { get { return mCountSignDay; } }
    private Dictionary<int, DailySignVO> mDailySignDic = new Dictionary<int, DailySignVO>();
    public Dictionary<int, DailySignVO> dailySignDic { get { return mDailySignDic; } }
    public Dictionary<int, SignCountVO> mSignCountDic = new Dictionary<int, SignCountVO>();
    public Dictionary<int, SignCountVO> sginCountDic { get { return mSignCountDic; } }
    #endregion
    #region INoticeResponder interface
    /// <summary>
    /// Every string here must match a case label in NotifyHandler. A listed notice without a
    /// matching case would be received and then dropped.
    /// </summary>
    private IList<string> _noticeList = new string[]{
        "remote_notice_BuyCoinBack",
        "remote_notice_GetFristRewardBack",
        "remote_notice_GetNewSignBack",
        "remote_notice_GetNewSignRewardBack",
        "remote_notice_RetroactiveSignBack",
        "remote_notice_GetSignCountInfoBack",
        "remote_notice_GetSignCountRewardBack"
    };

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        // Notice types with no case fall through and do nothing. Each body is cast with as, so a
        // body of another type reaches the handler as null.
        switch (note.Type)
        {
            case "remote_notice_BuyCoinBack":
                onBuyCoinBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetFristRewardBack":
                onGetFristRewardBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetNewSignBack":
                onGetNewSignBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetNewSignRewardBack":
                onGetNewSignRewardBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_RetroactiveSignBack":
                onRetroactiveSignBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetSignCountInfoBack":
                onGetSignCountInfoBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetSignCountRewardBack":
                onGetSignCountRewardBack(note.Body as RemoteMessageVO);
                break;
        }
    }
    #endregion

    #region GS2CGetSignCountRewardBack 3.4 领取连签奖励
    private void onGetSignCountRewardBack(RemoteMessageVO data)
    {
        GS2CGetSignCountRewardBack msg = data.MsgData as GS2CGetSignCountRewardBack;
        if (data.ErrorCode == 0)
        {
            mCountSignDay = msg.day;
            // Clearing and re-parsing resets every milestone to CanNotGet. Milestones the server
            // leaves out of countState therefore stay CanNotGet.
            mSignCountDic.Clear();
            foreach (var item in StaticDataModel.mStaticSignCountDic.Values)
            {
                SignCountVO mvo = SignCountVO.Parse(item);
                mSignCountDic[mvo.day] = mvo;
            }
            for (int i = 0; i < msg.countState.Count; i++)
            {
                StNewSignInfo mvo = msg.countState[i];
                // Server entries for days with no static milestone row are skipped without error.
                if (mSignCountDic.ContainsKey(mvo.day))
                {
                    mSignCountDic[mvo.day].state = mvo.state;
                }
                // Only the final entry sets mCanGetSignCountReward. For example, states
                // [GettedReward, NotGetReward] give true. If countState is empty, the flag keeps
                // its earlier value.
                if (i == msg.countState.Count - 1)
                {
                    if (mvo.state == (int)eSignState.NotGetReward)
                    {
                        mCanGetSignCountReward = true;
                    }
                    else
                    {
                        mCanGetSignCountReward = false;
                    }
                }
            }
            // Sends the day from the reply as the notification body so listeners can find the
            // updated milestone.
            Common.facade.SendNotification("mv_get_sign_count_reward_succ", msg.day);
        }
    }

    public void DoGetSignCountRewardAsk(int day)
    {
        Common.gServer.SendMsg(new C2GSGetSignCountRewardAsk(day), false);
    }

    #endregion

    #region GS2CGetSignCountInfoBack 3.2 获取连签信息
    private void onGetSignCountInfoBack(RemoteMessageVO data)
    {
        GS2CGetSignCountInfoBack msg = data.MsgData as GS2CGetSignCountInfoBack;
        if (data.ErrorCode == 0)
        {
            // Same rebuild as the reward reply, but the notification that follows carries no body.
            mCountSignDay = msg.day;
            mSignCountDic.Clear();
            foreach (var item in StaticDataModel.mStaticSignCountDic.Values)
            {
                SignCountVO mvo = SignCountVO.Parse(item);
                mSignCountDic[mvo.day] = mvo;
            }
            for (int i = 0; i < msg.countState.Count; i++)
            {
                StNewSignInfo mvo = msg.countState[i];
                if (mSignCountDic.ContainsKey(mvo.day))
                {
                    mSignCountDic[mvo.day].state = mvo.state;
                }
                if (i == msg.countState.Count - 1)
                {
                    if (mvo.state == (int)eSignState.NotGetReward)
                    {
                        mCanGetSignCountReward = true;
                    }
                    else
                    {
                        mCanGetSignCountReward = false;
                    }
                }
            }
            Common.facade.SendNotification("mv_get_sign_count_info_succ");
        }
    }

    public void DoGetSignCountInfoAsk()
    {
        Common.gServer.SendMsg(new C2GSGetSignCountInfoAsk(), false);
    }

    #endregion

    #region GS2CRetroactiveSignBack 3.1 补签卡
    private void onRetroactiveSignBack(RemoteMessageVO data)
    {
        GS2CRetroactiveSignBack msg = data.MsgData as GS2CRetroactiveSignBack;
        if (data.ErrorCode == 0)
        {
            // One fewer day is left to make up, and the price in the reply replaces the stored
            // cost for the next retroactive sign.
            mSginRmbCount -= 1;
            mSignByRmbCost = msg.price;
            // Only a day already present in the calendar is patched. It becomes claimed and loses
            // its retroactive mark. mCanGetDailyReward is left unchanged.
            if (dailySignDic.ContainsKey(msg.day))
            {
                dailySignDic[msg.day].state = (int)eSignState.GettedReward;
                dailySignDic[msg.day].buQian = false;
            }
            Common.facade.SendNotification("mv_get_newsign_by_rmb_reward_succ", msg.day);
        }
    }
    public void DoRetroactiveSignAsk()
    {
        Common.gServer.SendMsg(new C2GSRetroactiveSignAsk(), false);
    }
    #endregion

    #region GS2CGetNewSignRewardBack 3.3 领取当前可以领取的签到
    private void onGetNewSignRewardBack(RemoteMessageVO data)
    {
        GS2CGetNewSignRewardBack msg = data.MsgData as GS2CGetNewSignRewardBack;
        if (data.ErrorCode == 0)
        {
            // The flag is cleared even when the reply's day is not in the calendar.
            mCanGetDailyReward = false;
            if (dailySignDic.ContainsKey(msg.day))
            {
                dailySignDic[msg.day].state = (int)eSignState.GettedReward;
            }
            Common.facade.SendNotification("mv_get_newsign_reward_succ", msg.day);
        }
    }
    public void DoGetNewSignRewardAsk()
    {
        Common.gServer.SendMsg(new C2GSGetNewSignRewardAsk(), false);
    }

    #endregion

    #region GS2CGetNewSignBack 3.0 查询签到信息
    /// <summary>
    /// Handles the monthly sign-in query and opens the check-in window, whose OnShow reads the data.
    /// </summary>
    private void onGetNewSignBack(RemoteMessageVO data)
    {
        GS2CGetNewSignBack msg = data.MsgData as GS2CGetNewSignBack;
        if (data.ErrorCode == 0)
        {
            mSignMonth = msg.month;
            mSignMaxDay = msg.day;
            mSignByRmbCost = msg.price;
            // Clears the calendar and the retroactive count before rebuilding, so nothing from an
            // earlier month survives.
            mDailySignDic.Clear();
            mSginRmbCount = 0;
            foreach (var item in StaticDataModel.mStaticDailySignDic.Values)
            {
                DailySignVO mvo = DailySignVO.Parse(item);
                // Keeps only static rows up to the server's day. For example, msg.day 15 keeps
                // rows 1 to 15 and drops 16 onward.
                if (mvo.day <= msg.day)
                {
                    mDailySignDic[mvo.day] = mvo;
                }
            }
            for (int i = 0; i < msg.signState.Count; i++)
            {
                StNewSignInfo mvo = msg.signState[i];
                if (mDailySignDic.ContainsKey(mvo.day))
                {
                    mDailySignDic[mvo.day].state = mvo.state;
                }
                // The last entry counts as today: it sets isCurDay, sets the scroll target and
                // decides mCanGetDailyReward. Every earlier entry in NotGetReward becomes a
                // retroactive day. Example: entries for days 1 to 5, with days 2 and 4 in
                // NotGetReward and day 5 last, give mSginRmbCount 2, buQian on days 2 and 4, and
                // day 5 as current.
                if (i == msg.signState.Count - 1)
                {
                    mDailySignDic[mvo.day].isCurDay = true;
                    mCurScrollDay = mDailySignDic[mvo.day].day;
                    if (mvo.state == (int)eSignState.NotGetReward)
                    {
                        mCanGetDailyReward = true;
                    }
                    else
                    {
                        mCanGetDailyReward = false;
                    }
                }
                else
                {
                    if (mvo.state == (int)eSignState.NotGetReward)
                    {
                        mDailySignDic[mvo.day].buQian = true;
                        mSginRmbCount += 1;
                    }
                }
            }
            // Opens only after every field above is filled in.
            Common.ui.OpenPopUpWindow("UI/Activity/DailySginWin", null, true);
        }
    }
    public void DoGetNewSignAsk()
    {
        Common.gServer.SendMsg(new C2GSGetNewSignAsk(), false);
    }

    #endregion

    #region 新手reward表中的物品信息，方便展示
    private List<RewardDropVO> mFirstRewards = new List<RewardDropVO>();
    public List<RewardDropVO> firstRewards { get { return mFirstRewards; } }
    #endregion

    #region GS2CGetFristRewardBack 获取新手reward表中物品信息
    private void onGetFristRewardBack(RemoteMessageVO data)
    {
        GS2CGetFristRewardBack msg = data.MsgData as GS2CGetFristRewardBack;
        if (data.ErrorCode == 0)
        {
            // The list is replaced as a whole, in the reply's order.
            mFirstRewards.Clear();
            for (int i = 0; i < msg.reward.Count; i++)
            {
                mFirstRewards.Add(RewardDropVO.Parse(msg.reward[i]));
            }
            Common.facade.SendNotification("mv_get_frist_reward_succ");
        }
    }

    public void DoGetFristRewardAsk()
    {
        Common.gServer.SendMsg(new C2GSGetFristRewardAsk(), false);
    }
    #endregion
    #region GS2CBuyCoinBack 购买金币
    /// <summary>
    /// A successful coin purchase changes no field here and only notifies listeners.
    /// </summary>
    private void onBuyCoinBack(RemoteMessageVO data)
    {
        GS2CBuyCoinBack msg = data.MsgData as GS2CBuyCoinBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_buy_coin_succ");
        }
    }
    public void DoBuyCoinAsk(int id)
    {
        Common.gServer.SendMsg(new C2GSBuyCoinAsk(id), false);
    }
    #endregion
}

/// <summary>
/// Pairs a coin-purchase id with its static row, which Parse fetches from
/// StaticDataModel.mStaticBuyCoinDic by that id.
/// </summary>
public class CoinVO
{
    public int id;
    public BuyCoinStaticVO local;

    public static CoinVO Parse(int id)
    {
        return new CoinVO()
        {
            id = id,
            local = StaticDataModel.mStaticBuyCoinDic[id]
        };
    }
}

public class DailySignVO
{
    public int day;                     //天
    public int state;                    //状态 0 - 可领 1 - 已领 2 - 不可领
    public DailySignStaticVO local;
    /// <summary>
    /// True for a past day still unclaimed that can be signed retroactively.
    /// </summary>
    public bool buQian = false;
    public bool isCurDay = false;

    /// <summary>
    /// Every day starts as CanNotGet, not current and not retroactive. onGetNewSignBack then
    /// overwrites state, buQian and isCurDay from the server reply.
    /// </summary>
    public static DailySignVO Parse(DailySignStaticVO mvo)
    {
        DailySignVO m = new DailySignVO();
        m.local = mvo;
        m.day = mvo.day;
        m.state = (int)eSignState.CanNotGet;
        m.buQian = false;
        m.isCurDay = false;
        return m;
    }
}

public class SignCountVO
{
    public int day;                     //天
    public int state;                    //状态 0 - 可领 1 - 已领 2 - 不可领
    public SignCountStaticVO local;

    /// <summary>
    /// Starts each milestone as CanNotGet, and the sign-count handlers then overwrite its state
    /// with the server's value.
    /// </summary>
    public static SignCountVO Parse(SignCountStaticVO mvo)
    {
        SignCountVO m = new SignCountVO();
        m.local = mvo;
        m.day = mvo.day;
        m.state = (int)eSignState.CanNotGet;
        return m;
    }
}
