/*
 * Keeps the client-side chat state for the world, guild, horn, system and private channels,
 * updated from server replies and saved per role for private chats. ChatModel registers with
 * Common.facade when it is constructed. NotifyHandler then routes each remote notice to an on...
 * handler, which updates capped lists and counters and posts an mv_ notification so readers can
 * fetch the public lists. The Do...Ask methods send requests, and DoGetChatCountAsk records the
 * type it asked for so the matching reply can be stored. Private conversations are held both in
 * mPmRoleChatDic and in serializable_pm, which is rewritten to an XML file named after
 * Common.pm_serialize_roleId after each change. While that id is -1, incoming chat messages wait
 * in beforeLoginQueue, and they are replayed once onRoleInfoBack has loaded the saved file.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using UnityEngine;
using Game.FrameWork;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

/// <summary>
/// Implements INoticeResponder, so the facade reads NotificationList for the notice names and
/// delivers matching notices to NotifyHandler.
/// </summary>
public class ChatModel : Model, INoticeResponder
{
	public new const string NAME = "ChatModel"; 
	
	/// <summary>
	/// Size caps: magNumMax covers the world and guild lists, magHornNumMax the horn list,
	/// msgPmNumMax the messages in one private conversation, and msgPmRoleNumMax the number of
	/// private conversations kept.
	/// </summary>
	public int magNumMax = 30;

    public int magHornNumMax = 30;
	public int msgPmNumMax = 30;
    public int msgPmRoleNumMax = 10;

	#region vars
	/// <summary>
	/// Each counter counts messages added since it was last reset. The public setters let callers
	/// reset them, and onRoleInfoBack zeroes them all together with the lists.
	/// </summary>
	private int mGuildNum = 0;
	private List<ChatVO> mGuildChatList = new List<ChatVO>();
    public List<ChatVO> guildChatList { get { return mGuildChatList; } }

	private int mWorldNum = 0;
    private int mSysLoopNum = 0;
    private int mSysOnceNum = 0;
    private int mHornNum = 0;
    private int mPmNum = 0;

    /// <summary>
    /// Holds messages that arrive while Common.pm_serialize_roleId is -1. deserializeXml_pm drains
    /// it through updateChatVO.
    /// </summary>
    public Queue<ChatVO> beforeLoginQueue = new Queue<ChatVO>();

    /// <summary>
    /// Free send counts per channel, filled by onGetChatCountBack according to lastType.
    /// </summary>
    private int mWorldFreeTimes = 0;
    private int mGuildFreeTimes = 0;
    private int mHornFreeTimes = 0;

    /// <summary>
    /// Type given to the most recent DoGetChatCountAsk; onGetChatCountBack reads it from here to
    /// decide which count to fill.
    /// </summary>
    private int lastType = 0;
	private List<ChatVO> mWorldChatList = new List<ChatVO>();
	public List<ChatVO> worldChatList { get{ return mWorldChatList; }}

    private List<ChatVO> mSysOnceChatList = new List<ChatVO>();
    public List<ChatVO> sysOnceChatList { get { return mSysOnceChatList; } }

    private List<ChatVO> mHornChatList = new List<ChatVO>();
    public List<ChatVO> hornChatList { get { return mHornChatList; } }

    private List<ChatVO> mSysLoopList = new List<ChatVO>();
    public List<ChatVO> sysLoopList { get { return mSysLoopList; } }

    /// <summary>
    /// Set to true when a world message arrives, and mShowChatInfo then holds that message's
    /// one-line preview. Nothing in this class sets it back to false, so a reader resets it through
    /// the setter.
    /// </summary>
    private bool mIsNeedChangeChat = false;
    private string mShowChatInfo = string.Empty;
    public bool isNeedChangeChat
    {
        get
        {
            return mIsNeedChangeChat;
        }
        set
        {
            mIsNeedChangeChat = value;
        }
    }


    public string showChatInfo
    {
        get
        {
            return mShowChatInfo;
        }
    }

    /// <summary>
    /// Same pair for private messages: set to true in updateChatVO and cleared only through the
    /// setter.
    /// </summary>
    private bool mIsNeedChangePmChat = false;
    private string mShowChatInfoPM = string.Empty;

    public bool isNeedChangePmChat
    {
        get
        {
            return mIsNeedChangePmChat;
        }
        set
        {
            mIsNeedChangePmChat = value;
        }
    }


    public string showChatInfoPM
    {
        get
        {
            return mShowChatInfoPM;
        }
    }


	/// <summary>
	/// Private conversations keyed by the other role's id. serializable_pm holds the same
	/// ChatPmRoleVO instances and is the copy written to disk.
	/// </summary>
	private Dictionary<long, ChatPmRoleVO> mPmRoleChatDic = new Dictionary<long, ChatPmRoleVO>();
    public Dictionary<long, ChatPmRoleVO> pmRoleChatDic { get { return mPmRoleChatDic; } }
    /// <summary>
    /// Opens an empty conversation for a role that is not yet listed, and leaves existing ones
    /// untouched. The lastTalkToTick of -1 set by ChatPmRoleVO.Parse keeps this entry out of
    /// eviction in checkNeedDelPmRole.
    /// </summary>
    public void updatePmRoleChatDic(RoleInfoVO mvo)
    {
        if (!mPmRoleChatDic.ContainsKey(mvo.roleId))
        {
            ChatPmRoleVO pmRoleVo = ChatPmRoleVO.Parse(mvo);
            // Evicts before inserting, so the count does not grow past msgPmRoleNumMax.
            checkNeedDelPmRole();
            mPmRoleChatDic[mvo.roleId] = pmRoleVo;
            serializable_pm[mvo.roleId] = pmRoleVo;
            serializeXml_pm();
        }
    }

    /// <summary>
    /// Resets the selection, delete and talk flags of every conversation and saves the file;
    /// isShowTip is left as it is.
    /// </summary>
    public void clearPmRoleChatInfo()
    {
        foreach (ChatPmRoleVO itemVo in mPmRoleChatDic.Values)
        {
            itemVo.isDelSelect = false;
            itemVo.isShowDel = false;
            itemVo.isTalkTo = false;
            serializable_pm[itemVo.roleId] = itemVo;
        }
        serializeXml_pm();
    }

    /// <summary>
    /// Drops conversations that hold no messages, such as ones opened by updatePmRoleChatDic, and
    /// deletes the save file when none remain.
    /// </summary>
    public void clearPmRoleWithoutChatVO()
    {
        // Ids are collected first because removing entries from a Dictionary while enumerating its
        // Keys throws.
        List<long> delRoleIdList = new List<long>();
        foreach (long roleId in mPmRoleChatDic.Keys)
        {
            if (mPmRoleChatDic[roleId].listChat.Count <= 0)
            {
                delRoleIdList.Add(roleId);
            }
        }

        for (int i = 0; i < delRoleIdList.Count; i++)
        {
            long delRoleId = delRoleIdList[i];

            // If the open conversation is removed, pmRoleId goes back to -1 (none open).
            if(pmRoleId == delRoleId)
                pmRoleId = -1;


            if (mPmRoleChatDic.ContainsKey(delRoleId))
                mPmRoleChatDic.Remove(delRoleId);
            if (serializable_pm.ContainsKey(delRoleId))
                serializable_pm.Remove(delRoleId);
        }

        // The file is rewritten first and then deleted when empty, so no file is left with removed
        // conversations in it.
        serializeXml_pm();

        if(serializable_pm.Count <= 0)
        {
            delXml();
        }
    }


    /// <summary>
    /// Nick and content pairs for one-time system, looping system and horn messages. Each list is
    /// cleared and rebuilt on every matching radio push.
    /// </summary>
    private List<HornTipVO> mSysOnceShowInBattle = new List<HornTipVO>();
    public List<HornTipVO> sysOnceShowInBattle { get { return mSysOnceShowInBattle; } }

    private List<HornTipVO> mSysLoopShowInBattle = new List<HornTipVO>();
    public List<HornTipVO> sysLoopShowInBattle { get { return mSysLoopShowInBattle; } }

    private List<HornTipVO> mHornShowInBattle = new List<HornTipVO>();
    public List<HornTipVO> hornShowInBattle { get { return mHornShowInBattle; } }

	/// <summary>
	/// Id of the role whose conversation is open; -1 means none. updatePmMsg treats any value of 0
	/// or less as none.
	/// </summary>
	public long pmRoleId = -1;
	
	private string selfNick = string.Empty;
	
	public EChatTab						selectTabDef = EChatTab.world;
	#endregion	
	
	/// <summary>
	/// Notice names this model subscribes to; each one has a case in NotifyHandler.
	/// </summary>
	private IList<String> _noticeList = new String[]	
    {		
		"remote_notice_RoleInfoBack",
        "remote_notice_ChatBack",
        "remote_notice_ChatListBack",
        "remote_notice_GetChatCountBack",
        "remote_notice_SendSmallRadioInfo",
        "remote_notice_SendPicRadioInfo",
        "remote_notice_SendSystemRadioInfo",
        "remote_notice_BuyRadioBack",

        "remote_notice_SendPrivateChatBack",
        "remote_notice_SendSystemNoticeInfoBack"
	};
	
	/// <summary>
	/// Registration happens here, so notices start arriving as soon as the model is constructed.
	/// </summary>
	public ChatModel()
	{
		Common.facade.RegisterResponder(this);
		
	}

	public int guildNum
	{
		get{ return mGuildNum;}
		set{ mGuildNum =  value;}
	}
	
    public int worldNum
	{
		get{ return mWorldNum;}
		set{ mWorldNum =  value;}
	}

    public int sysLoopNum
    {
        get { return mSysLoopNum; }
        set { mSysLoopNum = value; }
    }

    public int sysOnceNum
    {
        get { return mSysOnceNum; }
        set { mSysOnceNum = value; }
    }
	
    public int hornNum
	{
		get{ return mHornNum;}
		set{ mHornNum =  value;}
	}
	
    public int pmNum
	{
		get{ return mPmNum;}
		set{ mPmNum =  value;}
	}

    public int wordFreeTimes
    {
        get { return mWorldFreeTimes; }
    }

    public int guildFreeTimes
    {
        get { return mGuildFreeTimes; }
    }

    public int hornFreeTimes
    {
        get { return mHornFreeTimes; }
    }

	public IList<String> NotificationList()
	{
		return _noticeList;
		
	}
	
	/// <summary>
	/// Dispatches on the notice type. Body is cast with "as", so a body of another type reaches the
	/// handler as null. Types not listed are ignored.
	/// </summary>
	public void NotifyHandler( INotification note )
	{
        switch (note.Type)
		{
            case "remote_notice_RoleInfoBack":
                this.onRoleInfoBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChatBack":
                this.onChatback(note.Body as RemoteMessageVO);
                break;

            case "remote_notice_ChatListBack":
                this.onChatListBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetChatCountBack":
                this.onGetChatCountBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SendSmallRadioInfo":
                this.onSendRadioInfo(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_BuyRadioBack":
                this.onBuyRadioBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SendPicRadioInfo":
                this.onSendPicRadioInfo(note.Body as RemoteMessageVO);
                break;

            case "remote_notice_SendSystemRadioInfo":
                this.onSendSystemRadioInfo(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SendPrivateChatBack":
                this.onSendPrivateChatBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SendSystemNoticeInfoBack":
                this.onSendSystemNoticeInfoBack(note.Body as RemoteMessageVO);
                break;
        }
	}


    /// <summary>
    /// Clears all chat state when the logged-in role differs from the role whose data is held, then
    /// loads that role's saved private chats. If the same role logs in again, everything is kept.
    /// </summary>
    private void onRoleInfoBack(RemoteMessageVO data)
    {
        GS2CRoleInfoBack msg = data.MsgData as GS2CRoleInfoBack;
        if (msg.role.roleid != Common.pm_serialize_roleId)
        {//如果标签与上次不一致 则清空数据
            // The new id must be stored before deserializeXml_pm runs, because it builds the file
            // name from this id and replays beforeLoginQueue through updatePmMsg. With -1, the
            // replayed private messages would be queued again instead of stored.
            Common.pm_serialize_roleId = msg.role.roleid;


            mGuildChatList.Clear();
            mGuildNum = 0;

            mWorldChatList.Clear();
            mWorldNum = 0;

            mSysOnceChatList.Clear();
            mSysOnceNum = 0;

            mHornChatList.Clear();
            mHornNum = 0;

            mSysLoopList.Clear();
            mSysLoopNum = 0;

            mPmRoleChatDic.Clear();
            mPmNum = 0;

            // Cleared so the previous role's conversations are never written into the new role's
            // file when no saved file exists.
            serializable_pm.Clear();


            pmRoleId = -1;

            selectTabDef = EChatTab.world;

            deserializeXml_pm();
        }
    }


    /// <summary>
    /// On success, shows the returned notice in a popup and forwards it with
    /// mv_send_system_notice_info_succ.
    /// </summary>
    private void onSendSystemNoticeInfoBack(RemoteMessageVO data)
    {
        GS2CSendSystemNoticeInfoBack msg = data.MsgData as GS2CSendSystemNoticeInfoBack;
        if (data.ErrorCode == 0)
        {
            Common.ui.OpenPopUpWindow("UI/Info/SendNoticePop", msg.systemNotice, true);
            Common.facade.SendNotification(NoticeConst.mv_send_system_notice_info_succ, msg.systemNotice);
        }
    }

    public void DoSendSystemNoticeInfoAsk()
    {
        Common.gServer.SendMsg(new C2GSSendSystemNoticeInfoAsk());
    }

    /// <summary>
    /// Rebuilds the in-battle list of one-time system tips from this push. Matching entries are
    /// appended to mSysOnceChatList, and mSysOnceNum counts from 0, so it ends equal to the number
    /// of entries in this push. cosDiyPicList is read at the same index as radioInfo, so it needs
    /// at least as many entries.
    /// </summary>
    private void onSendPicRadioInfo(RemoteMessageVO data)
    {
        GS2CSendPicRadioInfo msg = data.MsgData as GS2CSendPicRadioInfo;

        if (data.ErrorCode == 0)
        {
            mSysOnceShowInBattle.Clear();
            mSysOnceNum = 0;
            for (int i = 0; i < msg.radioInfo.Count; i++)
            {
                ChatVO vo = ChatVO.Parse(msg.radioInfo[i], msg.cosDiyPicList[i]);
                HornTipVO tempVo = new HornTipVO();
                switch (vo.tunnel)
                {
                    case EChatTunnel.system_once:
                        mSysOnceChatList.Add(vo);
                        mSysOnceNum++;
                        tempVo.nick = Lang.Get("m_sys_tip") + ": ";
                        tempVo.content = vo.content;
                        mSysOnceShowInBattle.Add(tempVo);
                        break;
                    case EChatTunnel.system_loop:
                        break;
                    case EChatTunnel.horn:
                        break;
                }
            }
            Common.facade.SendNotification("mv_send_radio_info_succ");
        }

    }


    /// <summary>
    /// Replaces mSysLoopList with the entries of this push. mSysLoopNum counts only entries whose
    /// time was not in the previous list. Example: old times 100 and 200 with new times 200 and 300
    /// give a count of 1.
    /// </summary>
    private void onSendSystemRadioInfo(RemoteMessageVO data)
    {
        GS2CSendSystemRadioInfo msg = data.MsgData as GS2CSendSystemRadioInfo;
        if (data.ErrorCode == 0)
        {
            mSysLoopShowInBattle.Clear();

            // Times are saved before the list is cleared, so repeated broadcasts can be told apart
            // from new ones.
            List<long> listTime = new List<long>();
            for (int i = 0; i < mSysLoopList.Count; i++)
            {
                listTime.Add(mSysLoopList[i].time);
            }
            mSysLoopList.Clear();
            mSysLoopNum = 0;


            for (int i = 0; i < msg.radioInfo.Count; i++)
            {
                ChatVO vo = ChatVO.Parse(msg.radioInfo[i], msg.cosDiyPicList[i]);


                HornTipVO tempVo = new HornTipVO();
                switch (vo.tunnel)
                {
                    case EChatTunnel.system_once:
                        mSysLoopList.Add(vo);
                        if (!listTime.Contains(vo.time))
                        {
                            mSysLoopNum++;
                        }
                        tempVo.nick = Lang.Get("m_sys_tip") + ": ";
                        tempVo.content = vo.content;
                        mSysLoopShowInBattle.Add(tempVo);
                        break;
                    case EChatTunnel.system_loop:
                        break;
                    case EChatTunnel.horn:
                        break;
                }
            }
            Common.facade.SendNotification("mv_send_radio_info_succ");
        }

    }


    /// <summary>
    /// Appends this push's horn messages to the capped horn list and rebuilds the in-battle horn
    /// tips. mHornNum restarts at 0, so it counts only this push's horn entries. touhuanIds and
    /// cosDiyPicList are read at the same index as radioInfo.
    /// </summary>
    private void onSendRadioInfo(RemoteMessageVO data)
    {
        GS2CSendSmallRadioInfo msg = data.MsgData as GS2CSendSmallRadioInfo;

        if (data.ErrorCode == 0)
        {
            mHornShowInBattle.Clear();
            mHornNum = 0;

            for (int i = 0; i < msg.radioInfo.Count; i++)
            {
                ChatVO vo = ChatVO.Parse(msg.radioInfo[i], msg.cosDiyPicList[i], msg.touhuanIds[i]);


                HornTipVO tempVo = new HornTipVO();
                switch (vo.tunnel)
                {
                    case EChatTunnel.system_once:
                        break;
                    case EChatTunnel.system_loop:
                        break;

                    case EChatTunnel.horn:
                        {
                            // Removes the oldest entry first so the list stays at the cap. With
                            // the default of 30 and 30 entries held, index 0 is dropped and the
                            // new entry brings the count back to 30.
                            if (mHornChatList.Count >= magHornNumMax)
                            {
                                mHornChatList.RemoveAt(0);
                            }
                            mHornChatList.Add(vo);
                            mHornNum++;

                            tempVo.nick = vo.speaker + ": ";
                            tempVo.content = vo.content;
                            mHornShowInBattle.Add(tempVo);
                        }
                        break;

                }


            }
            Common.facade.SendNotification("mv_send_radio_info_succ");
        }
    }

    private void onBuyRadioBack(RemoteMessageVO data)
    {
        GS2CBuyRadioBack msg = data.MsgData as GS2CBuyRadioBack;

        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_buy_radio_succ");
        }


    }


    public void DoBuyRadioAsk(string content)
    {
        Common.gServer.SendMsg(new C2GSBuyRadioAsk(content));
    }


    /// <summary>
    /// Stores the free count under the type recorded by DoGetChatCountAsk: 1 is world, 2 is guild,
    /// 4 is horn. For any other type, only the notification is posted.
    /// </summary>
    private void onGetChatCountBack(RemoteMessageVO data)
    {
        GS2CGetChatCountBack msg = data.MsgData as GS2CGetChatCountBack;

        if (data.ErrorCode == 0)
        {
            if (lastType == 1)
            {
                mWorldFreeTimes = msg.count;
            }
            else if (lastType == 2)
            {
                mGuildFreeTimes = msg.count;
            }
            else if (lastType == 4)
            {
                mHornFreeTimes = msg.count;
            }

            Common.facade.SendNotification("mv_get_chat_count_succ");
        }


    }

    /// <summary>
    /// lastType is set before sending so the reply knows which counter to fill. If a second ask
    /// goes out before the first reply arrives, both replies are stored under the second type.
    /// </summary>
    public void DoGetChatCountAsk(int type)
    {
        lastType = type;
        Common.gServer.SendMsg(new C2GSGetChatCountAsk(type));
    }


    /// <summary>
    /// Parses a batch of chat messages. chatList, cosDiyPicList, touhuanIds and friendState are
    /// read at the same index, and friendState is passed as the hf argument. While the role id is
    /// -1, messages are only queued and no notification is sent; an empty list sends none either.
    /// </summary>
    private void onChatListBack(RemoteMessageVO data)
    {
        GS2CChatListBack msg = data.MsgData as GS2CChatListBack;
        if (data.ErrorCode == 0)
        {
            bool isNeedNotice = false;
            if (msg.chatList.Count > 0)
            {


                for (int i = 0; i < msg.chatList.Count; i++)
                {
                    ChatVO vo = ChatVO.Parse(msg.chatList[i], msg.cosDiyPicList[i], msg.touhuanIds[i], msg.friendState[i]);
                    if (Common.pm_serialize_roleId != -1)
                    {
                        isNeedNotice = true;
                        updateChatVO(vo);
                    }
                    else
                    {
                        beforeLoginQueue.Enqueue(vo);
                    }
                }
                if (isNeedNotice)
                {
                    Common.facade.SendNotification("mv_get_chat_list_succ");
                }
            }

        }
    }

    /// <summary>
    /// Routes one message to its channel's store according to its tunnel; tunnels without a case
    /// are dropped.
    /// </summary>
    private void updateChatVO(ChatVO vo)
    {
        switch (vo.tunnel)
        {

            case EChatTunnel.world:
                {
                    // World and guild lists are capped at magNumMax by removing the oldest entry
                    // before adding, while their counters keep growing until reset.
                    if (mWorldChatList.Count >= magNumMax)
                    {
                        mWorldChatList.RemoveAt(0);
                    }
                    mWorldChatList.Add(vo);
                    mWorldNum++;

                    mIsNeedChangeChat = true;
                    // The speaker is wrapped in [5AF0FF] and [-], followed by " : " and the
                    // content; both parts go through MyTools.initMsg.
                    mShowChatInfo = "[5AF0FF]"+MyTools.initMsg(vo.speaker)+"[-] : " + MyTools.initMsg(vo.content);
                }
                break;

            case EChatTunnel.guild:
                {
                    if (mGuildChatList.Count >= magNumMax)
                    {
                        mGuildChatList.RemoveAt(0);
                    }
                    mGuildChatList.Add(vo);
                    mGuildNum++;
                }
                break;
            case EChatTunnel.horn:
                {
                    if (mHornChatList.Count >= magHornNumMax)
                    {
                        mHornChatList.RemoveAt(0);
                    }
                    mHornChatList.Add(vo);
                    mHornNum++;
                }
                break;
            case EChatTunnel.system_once:
                {
                    // When the counter is 0, the list is cleared first, so it holds only messages
                    // added since the counter was last reset.
                    if (mSysOnceNum == 0)
                    {
                        mSysOnceChatList.Clear();
                    }
                    mSysOnceChatList.Add(vo);
                    mSysOnceNum++;
                }
                break;
            case EChatTunnel.pm:
                {
                    // Same preview format as the world channel, kept separately for private
                    // messages.
                    mShowChatInfoPM = "[5AF0FF]"+MyTools.initMsg(vo.speaker)+"[-] : " + MyTools.initMsg(vo.content);
                    mIsNeedChangePmChat = true;

                    updatePmMsg(vo);
                }
                break;
        }
    }


    /// <summary>
    /// Filled by updatePmMsg with messages for the open conversation, or every private message when
    /// none is open; nothing in this class dequeues it.
    /// </summary>
    public Queue<ChatVO> needAddNewsQueue = new Queue<ChatVO>();
    private SerializableDictionary<long, ChatPmRoleVO> serializable_pm = new SerializableDictionary<long, ChatPmRoleVO>();
	/// <summary>
	/// Merges a private message into its conversation, or creates one, then saves the file. While
	/// the role id is -1, the message is queued for replay instead.
	/// </summary>
	private void updatePmMsg(ChatVO chatVO)
	{
        if (Common.pm_serialize_roleId != -1)
        {
            ChatPmRoleVO pmRoleVo;
            if (mPmRoleChatDic.ContainsKey(chatVO.roleId))
            {
                pmRoleVo = mPmRoleChatDic[chatVO.roleId];
                // The oldest message is removed when the conversation already holds msgPmNumMax
                // messages.
                if (pmRoleVo.listChat.Count >= msgPmNumMax)
                {
                    pmRoleVo.listChat.RemoveAt(0);
                }
                checkHasChatByTime(pmRoleVo.listChat, chatVO);

                // lastTalkToTick only moves forward, so a replayed older message does not make the
                // conversation look more recent to checkNeedDelPmRole.
                if (chatVO.time > pmRoleVo.lastTalkToTick)
                {
                    pmRoleVo.lastTalkToTick = chatVO.time;
                }
            }
            else
            {
                pmRoleVo = ChatPmRoleVO.Parse(chatVO);
                // Evicts before the new conversation is inserted below.
                checkNeedDelPmRole();
            }

            // Every stored message, whether for a new or an existing conversation, sets the tip
            // flag and rewrites the save file.
            pmRoleVo.isShowTip = true;
            mPmRoleChatDic[chatVO.roleId] = pmRoleVo;




            serializable_pm[chatVO.roleId] = pmRoleVo;
            serializeXml_pm();

            mPmNum++;

            // Queues the message when no conversation is open (pmRoleId 0 or less) or when it
            // belongs to the open one.
            if (pmRoleId <= 0 || pmRoleId == pmRoleVo.roleId)
            {//是同一个
                needAddNewsQueue.Enqueue(chatVO);
            }
        }
        else
        {
            beforeLoginQueue.Enqueue(chatVO);
        }
	}

    /// <summary>
    /// A message's time serves as its identity: the message is appended only if no message in the
    /// list has the same time, so repeated pushes and replays are not added twice.
    /// </summary>
    private void checkHasChatByTime(List<ChatVO> list, ChatVO curVo)
    {
        bool isHas = false;
        for (int i = 0; i < list.Count;i++)
        {
            if (list[i].time == curVo.time)
            {
                isHas = true;
                break;
            }
        }

        if (!isHas)
        {
            list.Add(curVo);    
        }
    }



    /// <summary>
    /// Writes serializable_pm to persistentDataPath/&lt;roleId&gt;_pm.xml, replacing any existing
    /// file; nothing is written while the role id is -1. IO errors are not caught here.
    /// </summary>
    private void serializeXml_pm()
    {
        if (Common.pm_serialize_roleId != -1)
        {
            string saveFile = Application.persistentDataPath + "/" + Common.pm_serialize_roleId + "_pm.xml";
            using (FileStream fs = new FileStream(saveFile,
                                            FileMode.Create))
            {
                XmlSerializer xs = new XmlSerializer(serializable_pm.GetType());


                //序列化对象
                xs.Serialize(fs, serializable_pm);
            }
        }
    }


    /// <summary>
    /// Deletes the current role's save file and ignores any error.
    /// </summary>
    private void delXml()
    {
        try
        {
            string saveFile = Application.persistentDataPath + "/" + Common.pm_serialize_roleId + "_pm.xml";
            if (File.Exists(saveFile))
            {
                File.Delete(saveFile);
            }

        }
        catch { }
    }


    /// <summary>
    /// Loads the role's saved conversations and resets their UI flags, including isShowTip. If the
    /// file fails to open or parse, it is deleted and the role starts with no conversations.
    /// Afterwards, messages queued before login are replayed and mv_get_chat_list_succ is posted
    /// even if nothing was loaded.
    /// </summary>
    private void deserializeXml_pm()
    {
        string saveFile = Application.persistentDataPath + "/" + Common.pm_serialize_roleId + "_pm.xml";
        if (File.Exists(saveFile))
        {
            try
            {
                using (FileStream file = new FileStream(saveFile, FileMode.Open))
                {
                    XmlSerializer xs = new XmlSerializer(serializable_pm.GetType());
                    // serializable_pm is replaced by the loaded object, and the loop below puts
                    // the same instances into mPmRoleChatDic.
                    serializable_pm = (SerializableDictionary<long, ChatPmRoleVO>)xs.Deserialize(file);
                }


                foreach (long itemId in serializable_pm.Keys)
                {
                    mPmRoleChatDic[itemId] = serializable_pm[itemId];

                    mPmRoleChatDic[itemId].isTalkTo = false;
                    mPmRoleChatDic[itemId].isShowTip = false;
                    mPmRoleChatDic[itemId].isShowDel = false;
                    mPmRoleChatDic[itemId].isDelSelect = false;
                }


            }
            catch (System.Exception)
            {
                File.Delete(saveFile);
            }

        }

        // Replay runs after loading so queued private messages merge into the saved conversations;
        // run earlier, the loaded entries would overwrite them.
        while (beforeLoginQueue.Count > 0)
        {
            updateChatVO(beforeLoginQueue.Dequeue());
           
        }
        beforeLoginQueue.Clear();
        Common.facade.SendNotification("mv_get_chat_list_succ");
    }


    /// <summary>
    /// Once the count reaches msgPmRoleNumMax, removes the conversation with the smallest
    /// lastTalkToTick, skipping entries marked -1. With ticks -1, 500 and 300, the 300 entry is
    /// removed. If every entry is -1, delRoleId stays 0 and nothing is removed unless a
    /// conversation is keyed 0. The file is rewritten in every case.
    /// </summary>
    private void checkNeedDelPmRole()
    {
        if (mPmRoleChatDic.Count >= msgPmRoleNumMax)
        {
            long delRoleId = 0;
            long delTime = long.MaxValue;
            foreach (ChatPmRoleVO itemVo in mPmRoleChatDic.Values)
            {
                if (itemVo.lastTalkToTick < delTime && itemVo.lastTalkToTick != -1)
                {
                    delRoleId = itemVo.roleId;
                    delTime = itemVo.lastTalkToTick;
                }
            }

            if (pmRoleId == delRoleId)
                pmRoleId = -1;

            if (mPmRoleChatDic.ContainsKey(delRoleId))
                mPmRoleChatDic.Remove(delRoleId);
            if (serializable_pm.ContainsKey(delRoleId))
                serializable_pm.Remove(delRoleId);

        }

        serializeXml_pm();
    }


    /// <summary>
    /// Removes the listed conversations from both dictionaries, skipping ids that are not present,
    /// and resets pmRoleId if the open one is among them. Then it saves the file, or deletes it
    /// when no conversations remain, and posts the notification.
    /// </summary>
    public void deleteRole(List<long> roleIds)
	{
		for (int i = 0; i < roleIds.Count; i++) 
		{	
			long roleId = roleIds[i];
			
			if(mPmRoleChatDic.ContainsKey(roleId))
			{
				if(pmRoleId == roleId)
					pmRoleId = -1;
				mPmRoleChatDic.Remove(roleId);
			}
            if (serializable_pm.ContainsKey(roleId))
                serializable_pm.Remove(roleId);
		}

        serializeXml_pm();

        if (serializable_pm.Count <= 0)
        {
            delXml();
        }
		
		 Common.facade.SendNotification("mv_del_talk_role_succ");
	
	}


    /// <summary>
    /// 请求世界 军团 聊天消息 （进游戏 切换时都要请求）
    /// </summary>
    /// <param name="type">聊天类型 1世界 2军团</param>
    public void DoChatListAsk(int type)
    {
        // Sets the world or guild talk state to Result1 before sending; other types are sent
        // without changing any state.
        if (type == 1)
        {
            ClientSocketState.worldTalkNewState = ClientSocketState.TALK_STATE.Result1;
        }
        else if (type == 2)
        {
            ClientSocketState.guildTalkNewState = ClientSocketState.TALK_STATE.Result1;
        }

        Common.gServer.SendMsg(new C2GSChatListAsk(type));
    }

    /// <summary>
    /// Only posts the notification on success; the sent text is not added to any conversation here.
    /// </summary>
    private void onSendPrivateChatBack(RemoteMessageVO data)
    {
        GS2CSendPrivateChatBack msg = data.MsgData as GS2CSendPrivateChatBack;

        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_send_private_chat_succ");
        }


    }

    /// <summary>
    /// 请求发送私聊消息
    /// </summary>
    /// <param name="roleId"></param>
    /// <param name="content"></param>
    public void DoSendPrivateChatAsk(long roleId, string content)
    {
        // The private talk state is set before the request goes out.
        ClientSocketState.pmTalkNewState = ClientSocketState.TALK_STATE.Result1;
        Common.gServer.SendMsg(new C2GSSendPrivateChatAsk(roleId, content));
    }

    private void onChatback(RemoteMessageVO data)
    {
        GS2CChatBack msg = data.MsgData as GS2CChatBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_chat_back_succ");
        }

    }
    
    /// <summary>
    /// The reply is handled by onChatback, which only posts mv_chat_back_succ.
    /// </summary>
    public void DoChatAsk(String content, int tunnel)
    {
        Common.gServer.SendMsg(new C2GSChatAsk(content,tunnel));
    }


}


/// <summary>
/// One private conversation: the other role's display data, UI flags and messages. Its public
/// fields and parameterless constructor let XmlSerializer write and read it inside serializable_pm.
/// </summary>
public class ChatPmRoleVO
{
    public long roleId = 0;

    public string speaker = string.Empty;
    public int picId = 0;
    public string diyPicId = string.Empty;
    public int sex = 0;
    public int hf = -1;
    public bool isShowTip = false;
    public bool isDelSelect = false;
    public bool isShowDel = false;
    public bool isTalkTo = false;

    /// <summary>
    /// Time of the newest message. -1 marks a conversation opened from role info with no messages,
    /// which checkNeedDelPmRole never picks for eviction.
    /// </summary>
    public long lastTalkToTick = 0;

    public List<ChatVO> listChat = new List<ChatVO>();


    public int avatar_k = -1;

    public ChatPmRoleVO()
    {
    }

    /// <summary>
    /// Starts a conversation from its first message and uses that message's time as lastTalkToTick.
    /// </summary>
    public static ChatPmRoleVO Parse(ChatVO chatVO)
    {
        ChatPmRoleVO vo = new ChatPmRoleVO();
        vo.speaker = chatVO.speaker;
        vo.roleId = chatVO.roleId;
        vo.picId = chatVO.picId;
        vo.diyPicId = chatVO.diyPicId;
        vo.sex = chatVO.sex;
        vo.hf = chatVO.hf;
        vo.isShowTip = false;
        vo.isDelSelect = false;
        vo.isShowDel = false;
        vo.isTalkTo = false;
        vo.listChat.Clear();
        vo.listChat.Add(chatVO);

        vo.lastTalkToTick = chatVO.time;


        vo.avatar_k = StaticDataModel.changeKuangIdToPicId(chatVO.avatar_k);

        return vo;
    }

    /// <summary>
    /// Starts an empty conversation from role info and copies avatar_k without conversion.
    /// </summary>
    public static ChatPmRoleVO Parse(RoleInfoVO roleInfoVO)
    {
        ChatPmRoleVO vo = new ChatPmRoleVO();
        vo.speaker = roleInfoVO.nick;
        vo.roleId = roleInfoVO.roleId;
        vo.picId = roleInfoVO.picId;
        vo.diyPicId = roleInfoVO.diyPicId;
        vo.sex = roleInfoVO.sex;
        vo.hf = roleInfoVO.hf;
        vo.isShowTip = false;
        vo.isDelSelect = false;
        vo.isShowDel = false;
        vo.isTalkTo = false;
        vo.listChat.Clear();

        vo.lastTalkToTick = -1;

        vo.avatar_k = roleInfoVO.avatar_k;
        return vo;
    }
}

/// <summary>
/// One chat message, used by every channel. Its time also serves as its identity in
/// checkHasChatByTime and in the looping system count.
/// </summary>
public class ChatVO
{
    public int tunnel = 0;
	public string content = String.Empty ;
	public string speaker = String.Empty ;
    public long time = 0;
    public int picId = 0;
    public string diyPicId = string.Empty;
    public long roleId;
    public bool isShow = false;
    public int sex = 0;
    public bool isself = false;
    public int hf = -1;
    public int avatar_k = -1;

	public ChatVO()
	{
	}

    /// <summary>
    /// Builds a message from the server struct plus per-message values read from parallel lists;
    /// touhuanId and hf default to -1 when the caller has none.
    /// </summary>
    public static ChatVO Parse(StChat st,string stcospic, int touhuanId = -1, int hf = -1)
	{
		ChatVO vo = new ChatVO();
		vo.content = st.content;
        // Line feeds, carriage returns and tabs are removed, so the content always fits on one
        // line.
        vo.content = vo.content.Replace("\n", String.Empty).Replace("\t", String.Empty).Replace("\r", String.Empty);
		vo.speaker = st.speaker;
        vo.tunnel = st.tunnel;
        if (st.tunnel == EChatTunnel.system_once)
        {
            // One-time system messages always show the localized system label as speaker.
            vo.speaker = Lang.Get("m_sys_tip");
        }
        // long.Parse throws FormatException if the time string is not a whole number, and that
        // aborts the caller's loop.
        vo.time = long.Parse(st.time);
        vo.roleId = st.roleId;
        // -1 is kept as it is; any other id is mapped through StaticDataModel.changeIdToPicId.
        if (st.picId == -1)
        {
            vo.picId = st.picId;
        }
        else
        {
            vo.picId = StaticDataModel.changeIdToPicId(st.picId);
        }

        vo.diyPicId = stcospic;

		vo.isShow = false;
		vo.sex = st.sex;
        // Any nonzero isMine marks the message as the player's own.
        vo.isself = st.isMine == 0 ? false : true;
        vo.hf = hf;
        vo.avatar_k = StaticDataModel.changeKuangIdToPicId(touhuanId);
		return vo;
	}    
}

/// <summary>
/// Nick and content pair for the in-battle tip lists; nick already includes the trailing ": ".
/// </summary>
public class HornTipVO
{
    public string nick = string.Empty;
    public string content = string.Empty;

}
