/*
 * Keeps the client-side state of a snake battle and drives the connection to the battle server. A
 * room push or a watch reply stores the room in sendToGS and the server address in gameIP and
 * gamePort. DoLinkBattleServer then reconnects Common.gServer to that address, and DoEnterRoomAsk
 * sends sendToGS; selfGameId, taken from role-info replies, must already be set because it becomes
 * sendToGS.roleId. onSnakeBeginPlayBack sets the room geometry, clears snakes and players and
 * marks the battle as running. Each frame update applies its deltas to snakeDic and screenMap,
 * rebuilds the per-frame lists and then notifies views, which read them through the properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Core;
using UnityEngine;

public class SnakeModel : Model, Game.FrameWork.Interfaces.INoticeResponder
{
    public const String NAME = "SnakeModel";
    public long battleLeftTime;                  //战斗剩余时间单位秒
    public float battleLeftTimeTick;             //刷新时间
    private long mSelfRoleId;                    //自己的ID
    /// <summary>
    /// Set from the role-info replies and copied into sendToGS.roleId. It is separate from
    /// mSelfRoleId, which the room, watch and begin-play replies set.
    /// </summary>
    private long selfGameId;                     //tank的ID
    /// <summary>
    /// Snakes currently known, keyed by snake id; frame updates add, update and remove entries.
    /// </summary>
    private Dictionary<short, SnakeVO> mSnakeDic = new Dictionary<short, SnakeVO>();
    private Dictionary<long, SnakePlayerVO> mPlayerDic = new Dictionary<long, SnakePlayerVO>();
    private SnakeOverVO mSelfSnakeOverVO = new SnakeOverVO();       //自己的上局成绩
    private List<SnakeOverVO> mSnakeOverList = new List<SnakeOverVO>();
    /// <summary>
    /// Role ids from the latest frame's rankList, replaced on every frame update.
    /// </summary>
    private List<long> mRankList = new List<long>();
    private List<int> mLenList = new List<int>();                   //长度显示的排行榜

    private bool mIsInBattle = false;
    private int gamePort;                           //game服务器端口
    private int mSelfSnakeLen = 0;                  //自己的长度
    private int m_removecount;					    //删除的盒子数组
    public ERoomType lastRoomType;                     //储存断线重连和旁观人数查看的roomType
    public bool isWatchGame = false;                   //断线重连用的旁观游戏变量
    //分块
    private Dictionary<int, List<short>> mScreenMap = new Dictionary<int, List<short>>();
    /// <summary>
    /// Block indices the server asked to clear in the latest frame, rebuilt on every frame update.
    /// </summary>
    private List<int> mRemovedScreen = new List<int>();
    /// <summary>
    /// roomW, screenLength and screenW are overwritten by onSnakeBeginPlayBack, and getScreenIndex
    /// uses them to bucket food into mScreenMap.
    /// </summary>
    public int roomW = 6000;
    public int screenLength = 1;
    public int screenW = 1;
    //更新时
    private Dictionary<short, int> mSnakeNodeRemoveCount = new Dictionary<short, int>();


    private readonly IList<String> _noticeList = new[]
    {
        ListenNoticeDefine.remote_notice_RoleInfoBack,
        ListenNoticeDefine.remote_notice_RefreshRoleInfoBack,
        ListenNoticeDefine.remote_notice_SnakeBeginPlayBack,
        ListenNoticeDefine.remote_notice_SnakeNewUserPush,
        ListenNoticeDefine.remote_notice_SnakeFrameUpdate,
        ListenNoticeDefine.remote_notice_PushRoomInfo,
        ListenNoticeDefine.remote_notice_ResendEnterRoom,
        ListenNoticeDefine.remote_notice_EnterRoomBack,
        ListenNoticeDefine.remote_notice_GameEnd,
        ListenNoticeDefine.remote_notice_PlayerDead,
        ListenNoticeDefine.remote_notice_ReconectBack,
        ListenNoticeDefine.remote_notice_JoinBattleBack,
        ListenNoticeDefine.remote_notice_QuitGameBack,
        ListenNoticeDefine.remote_notice_WatchGame,
        ListenNoticeDefine.remote_notice_SnakeMyKillNum,
        ListenNoticeDefine.remote_notice_SnakeBornWudi,
        ListenNoticeDefine.remote_notice_WatcherNum,
        ListenNoticeDefine.remote_notice_DanjiRecordBack
    };

    /// <summary>
    /// Room entry data reused by DoEnterRoomAsk, and for roleId and roomId by DoReconectAsk, so it
    /// has to describe the last room joined.
    /// </summary>
    public StEnterRoom sendToGS = new StEnterRoom();
    private List<SnakeWudiVO> mBornSnakeList = new List<SnakeWudiVO>();

    public SnakeModel()
    {
        Common.facade.RegisterResponder(this);
    }

    public long selfRoleId { get { return mSelfRoleId; } }

    public Dictionary<short, SnakeVO> snakeDic{get { return mSnakeDic; }}

    public Dictionary<long, SnakePlayerVO> playerDic{get { return mPlayerDic; }}

    public SnakeOverVO selfSnakeOverVO { get { return mSelfSnakeOverVO; } }

    public List<SnakeOverVO> snakeOverList { get { return mSnakeOverList; } }

    public List<long> rankList { get { return mRankList; } }

    public List<int> lenList { get { return mLenList; } }

    public bool isInBattle { get { return mIsInBattle; } }

    public Dictionary<int, List<short>> screenMap { get { return mScreenMap; } }

    public List<int> removedScreen { get { return mRemovedScreen; } }

    /// <summary>
    /// Shifts the room-centred coordinates into 0..roomW, divides by screenW to get the column and
    /// row, and returns row * screenLength + column. For example, roomW 6000 and screenLength 10
    /// give screenW 600. Then x -2700 and y 100 become 300 and 3100, which is column 0 and row 5,
    /// so the index is 50.
    /// </summary>
    private int getScreenIndex(float x, float y)
    {
        int xx = (int)((x + roomW * 0.5f) / screenW);
        int yy = ((int)((y + roomW * 0.5f) / screenW)) * screenLength;
        return yy + xx;
    }

    public Dictionary<short, int> snakeNodeRemoveCount{get { return mSnakeNodeRemoveCount; }}

    public IList<String> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case ListenNoticeDefine.remote_notice_RoleInfoBack: onRoleInfoBack(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_RefreshRoleInfoBack: onRefreshRoleInfoBack(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_SnakeBeginPlayBack: onSnakeBeginPlayBack(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_SnakeNewUserPush: onSnakeNewUserPush(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_SnakeFrameUpdate: onSnakeFrameUpdate(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_PushRoomInfo: onPushRoomInfo(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_ResendEnterRoom: onResendEnterRoom(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_EnterRoomBack: onEnterRoomBack(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_GameEnd: onGameEnd(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_PlayerDead: onPlayerDead(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_ReconectBack: onReconectBack(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_QuitGameBack: onQuitGameBack(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_WatchGame: onWatchGameBack(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_SnakeMyKillNum: onSnakeMyKillNum(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_SnakeBornWudi: onSnakeBornWudi(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_WatcherNum: onWatcherNum(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_DanjiRecordBack: onDanjiRecordBack(note.Body as RemoteMessageVO); break;
        }
    }

    //单机记录返回
    private int mDanjiRecordLen;
    /// <summary>
    /// Uses the length saved by DoDanjiRecordAsk, so a second ask sent before the first reply
    /// overwrites it. The local best length is raised only when the reply succeeds and the sent
    /// length is larger, so it never drops.
    /// </summary>
    private void onDanjiRecordBack(RemoteMessageVO data)
    {
        RoleVO self = (Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel).selfRoleVO;
        if (data.ErrorCode == 0 && mDanjiRecordLen > self.maxdanLength)
        {
            self.maxdanLength = mDanjiRecordLen;
        }
    }
    //单机记录请求
    public void DoDanjiRecordAsk(int len)
    {
        mDanjiRecordLen = len;
        Common.gServer.SendMsg(new C2GSDanjiRecordAsk(len), false);
    }

    //返回旁观数量
    private void onWatcherNum(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CWatcherNum;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(ListenNoticeDefine.mv_snake_watch_num_succ, (int)body.watcherBum);
        }
    }
    //获取该房间内所有出生保护的怪物列表
    public List<SnakeWudiVO> bornSnakeList { get { return mBornSnakeList; } }

    //随机出来的出生保护
    private void onSnakeBornWudi(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CSnakeBornWudi;
        if (data.ErrorCode == 0)
        {
            // The list is replaced, not merged, with the protected snakes of this reply.
            mBornSnakeList.Clear();
            for (int i = 0; i < body.wudiList.Count; i++)
            {
                mBornSnakeList.Add(SnakeWudiVO.Parse(body.wudiList[i]));
            }
            Common.facade.SendNotification(ListenNoticeDefine.mv_snake_born_wudi_succ);
        }
    }

    //击杀人数
    private void onSnakeMyKillNum(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CSnakeMyKillNum;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(ListenNoticeDefine.mv_snake_my_kill_num_succ, body.killnum);
        }
    }

    //旁观游戏返回
    private void onWatchGameBack(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CWatchGame;

        if(data.ErrorCode == 0)
        {
            // Follows the same flow as onPushRoomInfo, except that isWatchGame is set and the
            // reply's roleId is also written into sendToGS.type.
            isWatchGame = true;
            mSelfRoleId = body.roleId;
            //便于断开重连记录房间的信息
            sendToGS.roleId = selfGameId;
            sendToGS.roomId = body.roomId;
            sendToGS.key = string.Empty;
            sendToGS.type = body.roleId;
            //记录ip和端口
            this.gameIP = body.ip;
            this.gamePort = body.port;
            DoLinkBattleServer();                         //连接game服务器
            DoEnterRoomAsk();                             //请求进入房间
        }
    }

    public void DoWatchGameAsk(long roleId,ERoomType roomtype)
    {
        this.lastRoomType = roomtype;
        Common.gServer.SendMsg(new C2GSWatchGame(roleId), false);
    }

    //重连返回
    private void onReconectBack(RemoteMessageVO data)
    {
        // Any other code, including 0, produces no notice here.
        if(data.ErrorCode == 304 || data.ErrorCode == 605)    //返回房间不存在
        {
            Common.facade.SendNotification(ListenNoticeDefine.mv_room_has_end);
        }
    }

    /// <summary>
    /// Reconnects to the gameIP and gamePort stored by the last room push or watch reply, then asks
    /// to rejoin the room recorded in sendToGS.
    /// </summary>
    public void DoBattleReLogin()
    {
        DoLinkBattleServer();
        DoReconectAsk();
    }

    //重连请求
    public void DoReconectAsk()
    {
        Common.gServer.SendMsg(new C2GSReconectAsk(sendToGS.roleId,sendToGS.roomId), true);
        Common.IsAutoReconnect = false;
    }


    //退出游戏返回
    private void onQuitGameBack(RemoteMessageVO data)
    {
        // A failed quit reply leaves isInBattle set and sends no notice.
        if (data.ErrorCode == 0)
        {
            mIsInBattle = false;
            Common.facade.SendNotification(ListenNoticeDefine.mv_quit_game_succ);
        }
    }

    public void DoQuitGameAsk()
    {
        Common.gServer.SendMsg(new C2GSQuitGameAsk(), false);
    }

    //玩家死亡返回
    private void onPlayerDead(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CPlayerDead;
        if (data.ErrorCode == 0)
        {
            // The death summary reaches listeners as a Hashtable, so they must read it with these
            // exact keys.
            Hashtable t = new Hashtable();
            t["eatPlayerNum"] = body.eatPlayerNum;
            t["maxWeight"] = body.maxWeight;
            t["killname"] = body.killname;
            t["exp"] = body.exp;
            t["coin"] = body.coin;
            mIsInBattle = false;   //标识不在战斗中
            Common.facade.SendNotification(ListenNoticeDefine.mv_player_dead_succ, t);
        }
    }

    //游戏结束返回
    private void onGameEnd(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CGameEnd;
        if (data.ErrorCode == 0)
        {
            // The player's own result pairs roleRank with mytouhuanId. The others pair ranks[i]
            // with touhuanIds[i], so touhuanIds needs at least as many entries as ranks.
            mSelfSnakeOverVO = SnakeOverVO.Parse(body.roleRank, body.mytouhuanId);
            mSnakeOverList.Clear();
            for (int i = 0; i < body.ranks.Count; i++)
            {
                SnakeOverVO vo = SnakeOverVO.Parse(body.ranks[i], body.touhuanIds[i]);
                mSnakeOverList.Add(vo);
            }
            mIsInBattle = false;   //标识不在战斗中
            Common.facade.SendNotification(ListenNoticeDefine.mv_game_end_succ);
        }
    }

    //刷新玩家信息返回
    private void onRefreshRoleInfoBack(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CRefreshRoleInfoBack;
        if (data.ErrorCode == 0)
        {
            selfGameId = body.roleInfo.roleid;
        }
    }

    //获取玩家信息返回
    private void onRoleInfoBack(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CRoleInfoBack;
        if (data.ErrorCode == 0)
        {
            selfGameId = body.role.roleid;
        }
    }

    //获取房间信息返回
    private void onPushRoomInfo(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CPushRoomInfo;
        if (data.ErrorCode == 0)
        {
            isWatchGame = false;
            mSelfRoleId = body.roleId;
            //发送协议中转的结构体
            sendToGS.roleId = selfGameId;
            sendToGS.roomId = body.roomId;
            sendToGS.key = string.Empty;
            // A normal room push stores -1 as the type, where a watch reply stores the watched
            // role id.
            sendToGS.type = -1;
            //记录ip和端口
            this.gameIP = body.ip;
            this.gamePort = body.port;
            DoLinkBattleServer();                                 //连接game服务器
            DoEnterRoomAsk();                                     //请求进入房间
        }
    }

    //准备开始游戏请求
    public void DoJoinBattleAsk(long roleId)
    {
        Common.gServer.SendMsg(new C2GSJoinBattleAsk(roleId), false);
    }

    //连接战斗服务器
    public void DoLinkBattleServer()
    {
        // gameIP and gamePort must be set first. The current connection is closed before the new
        // one opens, and isConnecting is raised before the close.
        Common.gServer.isConnecting = true;
        Common.gServer.Close();

        string addr = String.Empty;
        // getIPType writes the address to connect to into addr and returns the address family that
        // Connect receives.
        var add_family = IPV6Tools.Instance().getIPType(gameIP, gamePort, out addr);

        Common.gServer.Connect(addr, gamePort, false, add_family);
        // The last battle address is kept in Common together with the flag marking a battle-server
        // connection.
        Common.lastIP = gameIP;
        Common.lastPort = gamePort;
        Common.isContentBattle = true;
    }

    //请求进入房间
    public void DoEnterRoomAsk()
    {
        Common.gServer.SendMsg(new C2GSEnterRoomAsk(sendToGS), false);
    }
    private string gameIP = string.Empty;

    //重新请求进入房间返回
    private void onResendEnterRoom(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CResendEnterRoom;
        if(data.ErrorCode == 0)
        {
            // Only roomId and roleId are refreshed; key and type keep the values from the original
            // entry.
            sendToGS.roomId = body.roomId;
            sendToGS.roleId = selfGameId;
            DoEnterRoomAsk();
        }
    }

    //进入房间返回
    private void onEnterRoomBack(RemoteMessageVO data)
    {
        // Only the ended-room codes are handled; a successful entry produces nothing here.
        if (data.ErrorCode == 304 || data.ErrorCode == 605)    //房间结束了
        {
            Common.facade.SendNotification(ListenNoticeDefine.mv_room_has_end);
            return;
        }
    }

    public int selfSnakeLen{get { return mSelfSnakeLen; }}

    //开始游戏请求
    public void DoBeginPlayAsk(int roomtype)
    {
        Common.gServer.SendMsg(new C2GSBeginPlayAsk(roomtype),false);
    }

    /// <summary>
    /// These are per-frame outputs: each frame update clears and refills them. changeSnakes is
    /// scratch space that collects the snakes touched in the current frame.
    /// </summary>
    private List<SnakeVO> mNewSnakeList = new List<SnakeVO>();
    Dictionary<short, SnakeVO> changeSnakes = new Dictionary<short, SnakeVO>();
    private List<SnakeVO> mNeedUpdateSnakeList = new List<SnakeVO>();
    private List<short> mSnakeDieIdsList = new List<short>();
    private Dictionary<short, List<short>> mHunterFoods = new Dictionary<short, List<short>>();
    private List<SnakeFoodVO> mNewFoodList = new List<SnakeFoodVO>();

    public List<SnakeVO> newSnakeList { get { return mNewSnakeList; } }
    public List<SnakeVO> needUpdateSnakeList { get { return mNeedUpdateSnakeList; } }
    public List<short> snakeDieIdsList { get { return mSnakeDieIdsList; } }
    public Dictionary<short, List<short>> hunterFoods { get { return mHunterFoods; } }
    public List<SnakeFoodVO> newFoodList { get { return mNewFoodList; } }

    //帧更新返回
    private void onSnakeFrameUpdate(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CSnakeFrameUpdate;
        // All per-frame lists are cleared and refilled only when ErrorCode is 0. The notice goes
        // out after every list is rebuilt, so views must read them before the next frame update
        // clears them.
        if (data.ErrorCode == 0)
        {
            #region 服务器端发送过来的消息

            //获取自己的长度
            mSelfSnakeLen = body.snakeLen;

            //全量（有进入视野范围内的）
            mNewSnakeList.Clear();
            // An already known snake is passed to SnakeVO.Parse together with the new data, and
            // whatever Parse returns is stored. A snake re-entering view therefore replaces its
            // snakeDic entry instead of adding a second one.
            for (int i = 0; i < body.newSnakes.Count; i++)
            {
                StSnake st = body.newSnakes[i];
                SnakeVO vo = new SnakeVO();
                if (mSnakeDic.ContainsKey(st.snakeId))
                {
                    vo = mSnakeDic[st.snakeId];
                }
                vo = SnakeVO.Parse(vo, st);
                mSnakeDic[vo.snakeId] = vo;
                mNewSnakeList.Add(vo);
            }

            //预备原始数据
            mNeedUpdateSnakeList.Clear();
            changeSnakes.Clear();
            //移动状态(可以随便发送)
            for (int i = 0; i < body.snakeMoves.Count; i++)
            {
                // Moves for unknown ids are skipped. r is updated for any known snake, but head
                // and tail positions only when the snake has more than one node: the last node is
                // the head and the first is the tail.
                var data1 = SnakeMoveVO.Parse(body.snakeMoves[i]);
                if(mSnakeDic.ContainsKey(data1.Id))
                {
                    SnakeVO vo = mSnakeDic[data1.Id];
                    vo.r = data1.r;

                    if(vo.nodeLists.Count > 1)
                    {
                        SnakeNodeVO head = vo.nodeLists[vo.nodeLists.Count - 1];
                        head.pos.x = data1.headx;
                        head.pos.y = data1.heady;
                        
                        SnakeNodeVO tail = vo.nodeLists[0];
                        tail.pos = new Vector2(data1.tailx, data1.taily);
                        mSnakeDic[data1.Id] = vo;
                        changeSnakes[vo.snakeId] = vo;
                    }
                }
            }
            //更新身体（只有在视野范围内的才发，数量也只有十几个）
            for(int i=0;i<body.newSnakeNodes.Count;i++)
            {
                // New body nodes are appended at the end of nodeLists, the head end, and only for
                // snakes already in snakeDic.
                SnakeNodeVO st = SnakeNodeVO.Parse(body.newSnakeNodes[i]);
                if(mSnakeDic.ContainsKey(st.snakeId))
                {
                    SnakeVO vo1 = mSnakeDic[st.snakeId];
                    if(vo1 != null)
                    {
                        vo1.nodeLists.Add(st);
                        mSnakeDic[st.snakeId] = vo1;
                        changeSnakes[vo1.snakeId] = vo1;
                    }
                }
            }
            //处理消化重组
            mSnakeNodeRemoveCount.Clear();
            // Each entry drops the first node, the tail end, only while the snake has more than
            // two nodes, yet it is always counted in mSnakeNodeRemoveCount. For example, a 3-node
            // snake with two entries loses one node and ends with a count of 2.
            for (int i = 0; i < body.snakeNodeDie.Count; i++)
            {
                short snakeId = body.snakeNodeDie[i].snakeId;
                short nodeId = body.snakeNodeDie[i].nodeId;
                if(snakeDic.ContainsKey(snakeId))
                {
                    SnakeVO vo = mSnakeDic[snakeId];
                    if(vo != null && vo.nodeLists.Count > 2)
                    {
                        vo.nodeLists.RemoveAt(0);
                        changeSnakes[vo.snakeId] = vo;
                    }
                    if(mSnakeNodeRemoveCount.ContainsKey(snakeId))
                    {
                        mSnakeNodeRemoveCount[snakeId]++;
                    }
                    else
                    {
                        mSnakeNodeRemoveCount[snakeId] = 1;
                    }
                }
            }
            //赋值
            foreach (SnakeVO vo in changeSnakes.Values)
            {
                // changeSnakes holds each touched snake once, so a snake that moved and grew in
                // the same frame appears once in needUpdateSnakeList.
                mNeedUpdateSnakeList.Add(vo);
            }
            changeSnakes.Clear();

            //死亡
            mSnakeDieIdsList.Clear();
            // Deaths are handled after needUpdateSnakeList is built, so a snake can appear in both
            // lists. Its id stays in snakeDieIdsList even though its entry is gone from snakeDic.
            for (int i = 0; i < body.snakeDie.Count; i++)
            {
                mSnakeDieIdsList.Add(body.snakeDie[i]);
                removeSnake(body.snakeDie[i]);   //移除
            }


            //食物的生成
            mNewFoodList.Clear();
            for(int i=0;i<body.newFoodList.Count;i++)
            {
                // Food goes into newFoodList and into the screenMap block for its position. This
                // method only adds to screenMap; the block indices the server clears are passed on
                // through removedScreen.
                SnakeFoodVO vo = SnakeFoodVO.parse(body.newFoodList[i]);
                //加入列表
                mNewFoodList.Add(vo);

                //加入到分块系统
                int t = getScreenIndex(vo.pos.x, vo.pos.y);
                if(mScreenMap.ContainsKey(t))
                {
                    mScreenMap[t].Add(vo.id);
                }
                else
                {
                    mScreenMap[t] = new List<short>();
                    mScreenMap[t].Add(vo.id);
                }
            }
            //清除屏幕
            mRemovedScreen.Clear();
            for(int i=0;i<body.clearScreenList.Count;i++)
            {
                int index = body.clearScreenList[i];
                mRemovedScreen.Add(index);
            }

            //foodHunted
            mHunterFoods.Clear();
            // Several entries for the same snake are merged into one list of food ids.
            for(int i=0;i<body.foodHunted.Count;i++)
            {
                StSnakeFoodHunted hro = body.foodHunted[i];
                short snakeId = hro.snakeId;
                List<short> lst = new List<short>();
                if(mHunterFoods.ContainsKey(snakeId))
                {
                    lst = mHunterFoods[snakeId];
                }
                for(int j=0;j<hro.foodIdList.Count;j++)
                {
                    lst.Add(hro.foodIdList[j]);
                }
                mHunterFoods[snakeId] = lst;
            }

            //rankList
            mRankList.Clear();
            for(int i=0;i<body.rankList.Count;i++)
            {
                long rid = body.rankList[i];
                mRankList.Add(rid);
            }

            //rankLenList
            mLenList.Clear();
            for(int i=0;i<body.rankLenList.Count;i++)
            {
                int len = body.rankLenList[i];
                mLenList.Add(len);
            }

            #endregion 服务器端发送过来的消息


            //发送信息
            Common.facade.SendNotification(ListenNoticeDefine.mv_snake_frame_update_succ);
        }
    }

    //开始游戏返回
    private void onSnakeBeginPlayBack(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CSnakeBeginPlayBack;
        if (data.ErrorCode == 0)
        {
            // The room is square, and screenW uses integer division: roomW 6000 with screenLength
            // 7 gives blocks 857 wide, with the remainder dropped.
            roomW = body.groundLen;                         //只是正方形
            screenLength = body.screenOneSideNum;           //每个屏幕一边最大的正方形布块
            screenW = roomW / screenLength;

            mSelfRoleId = body.roleId;
            battleLeftTime = body.time;                                 //战斗时间
            // battleLeftTime is paired with the real time of its arrival, stored in
            // battleLeftTimeTick.
            battleLeftTimeTick = Time.realtimeSinceStartup;
            // Players and snakes from an earlier battle are dropped before the battle window
            // opens.
            mPlayerDic.Clear();
            mSnakeDic.Clear();

            mIsInBattle = true;                                         //设置为战斗中
            Common.ui.SwitchWin("UI/Snake/SnakeBattleViewWin", null, true, false);
            Common.facade.SendNotification(ListenNoticeDefine.mv_begin_play_succ);
        }
    }
    public void DoSnakeMoveAsk(Vector2 dir)
    {
        // Direction components are scaled by 100 and truncated toward zero, so (0.707, -0.707) is
        // sent as (70, -70).
        short x = (short)(dir.x * 100);
        short y = (short)(dir.y * 100);
        Common.gServer.SendMsg(new C2GSSnakeMove(x, y), false);
    }
    public void DoSnakeBoostAsk()
    {
        Common.gServer.SendMsg(new C2GSSnakeBoost(), false);
    }

    //新玩家推送
    private void onSnakeNewUserPush(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CSnakeNewUserPush;
        if (data.ErrorCode == 0)
        {
            var vo = new SnakePlayerVO();
            for(int i=0;i<body.playerList.Count;i++)
            {
                // Players are added or overwritten by roleId; in this class they are only dropped
                // when a new battle begins.
                vo = SnakePlayerVO.Parse(body.playerList[i]);
                mPlayerDic[vo.roleId] = vo;
            }
        }
    }

    //移除盒子
    public void removeSnake(Int16 sid)
    {
        // Ids not in snakeDic are ignored.
        if (mSnakeDic.ContainsKey(sid))
        {
            mSnakeDic.Remove(sid);
        }
    }
}

public class SnakeFoodVO
{
    public Int16 id;
    public Int16 r;
    public Int32 mass;
    public Vector2 pos;

    public SnakeFoodVO()
    {
        pos = new Vector2();
    }

    /// <summary>
    /// Copies id, r and position from the server struct.
    /// </summary>
    static public SnakeFoodVO parse(StSnakeFood st)
    {
        SnakeFoodVO vo = new SnakeFoodVO();
        vo.id = st.id;
        vo.r = st.r;
        vo.pos.x = st.x;
        vo.pos.y = st.y;

        return vo;
    }
}

public class SnakeMoveVO
{
    public Int16 Id;
    public Int16 headx;
    public Int16 heady;
    public Int16 tailx;
    public Int16 taily;
    public float r;

    /// <summary>
    /// r arrives as an integer in hundredths and is scaled by 0.01, so 157 becomes 1.57; the other
    /// fields are copied unchanged.
    /// </summary>
    static public SnakeMoveVO Parse(StSnakeMove st)
    {
        return new SnakeMoveVO()
        {
            Id = st.Id,
            headx = st.headx,
            heady = st.heady,
            tailx = st.tailx,
            taily = st.taily,
            r = (float)st.r * 0.01f
        };
    }
}
