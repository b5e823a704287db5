/*
 * Keeps the ranking list shown by the UI. DoGetRankAsk and DoGetDianzanRankAsk send requests to
 * the game server. Each reply with an ErrorCode of 0 clears and refills the single shared rankList
 * and sends mv_get_rank_succ, so the list holds whichever reply arrived last. RankVO turns each
 * server entry and its matching frame id into display values.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork.Core;

public class RankModel : Model, Game.FrameWork.Interfaces.INoticeResponder
{
    public const String NAME = "RankModel";

    private readonly IList<String> _noticeList = new[]
    {
        ListenNoticeDefine.remote_notice_GetDianzanRankBack,
        ListenNoticeDefine.remote_notice_GetRankBack,
    };
    //排名列表
    private List<RankVO> mRankList = new List<RankVO>();

    public RankModel()
    {
        Common.facade.RegisterResponder(this);
    }

    public List<RankVO> rankList
    {
        get
        {
            return mRankList;
        }
    }

    public IList<String> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case ListenNoticeDefine.remote_notice_GetRankBack: onGetRankBack(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_GetDianzanRankBack: onGetDianzanRankBack(note.Body as RemoteMessageVO); break;
        }
    }

    //获取排名返回
    private void onGetDianzanRankBack(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CGetDianzanRankBack;
        if (data.ErrorCode == 0)
        {
            mRankList.Clear();
            // dailyScore and touhuanIds are read at the same index, so touhuanIds needs at least
            // as many entries as dailyScore.
            for (int i = 0; i < body.dailyScore.Count; i++)
            {
                RankVO vo = RankVO.Parse(body.dailyScore[i], body.touhuanIds[i]);
                mRankList.Add(vo);
            }
            Common.facade.SendNotification(ListenNoticeDefine.mv_get_rank_succ);
        }
    }

    public void DoGetDianzanRankAsk(int subtype)
    {
        Common.gServer.SendMsg(new C2GSGetDianzanRankAsk(subtype),false);
    }

    //获取排名返回
    private void onGetRankBack(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CGetRankBack;
        if (data.ErrorCode == 0)
        {
            mRankList.Clear();
            // Uses the same pairing as the other handler: rank[i] goes with touhuanIds[i]. A
            // nonzero ErrorCode keeps the old list and sends no notice.
            for (int i = 0; i < body.rank.Count; i++)
            {
                RankVO vo = RankVO.Parse(body.rank[i], body.touhuanIds[i]);
                mRankList.Add(vo);
            }
            Common.facade.SendNotification(ListenNoticeDefine.mv_get_rank_succ);
        }
    }

    public void DoGetRankAsk(int type, int subtype)
    {
        Common.gServer.SendMsg(new C2GSGetRankAsk(type,subtype),false);
    }
}

public class RankVO
{
    public int rank;                            //当前排名
    public int roomType;                        //房间类型
    public String nick = string.Empty;          //昵称
    public int count;                           //分数 体重
    public int state;                           //状态 战斗1 未战斗0
    public int ranktype;                        //排名类型
    public long roleId;                         //玩家ID
    public int picId;                           //头像ID
    public string diyPicId = string.Empty;      //头像DIY id
    public int sex;                             //性别
    public int avatar_k = -1;                //商城头像框

    static public RankVO Parse(StRank st,int touhuanId)
    {
        var vo = new RankVO();
        vo.rank = st.rank;
        vo.nick = st.nickname;
        vo.count = st.count;
        vo.state = st.state;
        vo.roomType = st.roomType;
        vo.ranktype = st.rankType;
        vo.roleId = st.roleId;
        vo.sex = st.sex;
        // A picId of -1 is copied unchanged; any other value is mapped through
        // StaticDataModel.changeIdToPicId.
        if (st.picId == -1)
        {
            vo.picId = st.picId;
        }
        else
        {
            vo.picId = StaticDataModel.changeIdToPicId(st.picId);
        }
        vo.diyPicId = st.cosDiyList;
        // avatar_k always comes from the frame id passed in, so its -1 default is replaced on
        // every parse.
        vo.avatar_k = StaticDataModel.changeKuangIdToPicId(touhuanId);
        return vo;
    }
}
