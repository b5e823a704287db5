/*
 * Holds client-side social list state. Public Do...Ask methods send request messages to the game
 * server. When a matching remote notice returns, the model rebuilds a shared display list or the
 * search list from the reply and broadcasts an mv_ notification for views. The constructor
 * registers the instance with the facade, and NotifyHandler routes each notice type by string to
 * its private handler. Each list handler clears its target list and refills it by passing element
 * i of the reply's role array, together with element i of its parallel arrays, to a FriendVO.Parse
 * overload; the paged "New" handlers also record page count and current page. Callers should read
 * showFriendList, searchFriendList, pageCount or curPage only after the matching mv_ notification.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;
using UnityEngine;


/// <summary>
/// Implements INoticeResponder so the facade can hand it the notices named in NotificationList.
/// </summary>
public class FriendModel : Model, INoticeResponder
{
	public const string NAME 								= "FriendModel";
	/// <summary>
	/// Shared by every non-search list reply (friends, fans, Chouren, double friends, Pingbi), so
	/// whichever reply arrives last overwrites what the others put here.
	/// </summary>
	private List<FriendVO> mShowFriendList 					= new List<FriendVO>();
	/// <summary>
	/// Filled only by the two SelectRole replies, by name or by id; each successful reply replaces
	/// the whole list.
	/// </summary>
	private List<FriendVO> mSearchFriendList 				= new List<FriendVO>();

	/// <summary>
	/// Set only by the paged "New" handlers; the older list handlers leave it and mCurPage
	/// unchanged, so after such a reply these still hold the previous paged values.
	/// </summary>
	private int mPageCount;
	/// <summary>
	/// Starts at 1 until the first paged reply overwrites it with the server's draw value.
	/// </summary>
	private int mCurPage 									= 1;

	/// <summary>
	/// Filled in arrival order by onSendGuanzhuInfo; this class never removes entries.
	/// </summary>
	public Queue<FollowTipVO> followTipList					= new Queue<FollowTipVO>();

	#region interface	

	/// <summary>
	/// Returns the live list, not a copy, so a later reply clears and refills the same instance a
	/// view is holding.
	/// </summary>
	public List<FriendVO> showFriendList
	{
		get 
		{
			return mShowFriendList;
		}
	}

	public List<FriendVO> searchFriendList
	{
		get 
		{
			return mSearchFriendList;
		}
	}

	public int pageCount
	{
		get
		{
			return mPageCount;
		}
	}

	public int curPage
	{
		get
		{
			return mCurPage;
		}
	}

	#endregion

	#region	mvc func
	/// <summary>
	/// Registering in the constructor means replies are handled from the moment the model exists,
	/// even before any view reads the lists.
	/// </summary>
	public FriendModel()
	{
		Common.facade.RegisterResponder(this);
	}

	/// <summary>
	///  notice list
	/// </summary>
	private IList<string> _noticeList = new List<string>
	{
		"remote_notice_GetFriendBack",
		"remote_notice_GetFansBack",
		"remote_notice_GetChourenBack",
		"remote_notice_GuanzhuBack",
		"remote_notice_SelectRoleBack",
		"remote_notice_GetDoubleFriendABack",
		"remote_notice_GetPingbiListBack",
		"remote_notice_PingbiListOptionBack",
		"remote_notice_GetNewDoubleFriendABack",
		"remote_notice_GetNewFriendBack",
		"remote_notice_GetNewFansBack",
		"remote_notice_GetNewChourenBack",
		"remote_notice_GetNewPingbiListBack",
		"remote_notice_DeleteGuanzhuBack",
		"remote_notice_SendGuanzhuInfo",
		"remote_notice_SelectRoleByIdBack"
	};

	/// <summary>
	/// Returns the same list instance on every call. Each of the sixteen names has a matching case
	/// in NotifyHandler, so a new notice needs an entry in both places.
	/// </summary>
	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	/// <summary>
	/// A notice type without a case falls through and is ignored. Every handler reads
	/// data.ErrorCode directly, so Body must be a RemoteMessageVO.
	/// </summary>
	public void NotifyHandler(INotification note)
	{
		switch(note.Type)
		{
		case "remote_notice_GetFriendBack":
			onGetFriendBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetFansBack":
			onGetFansBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetChourenBack":
			onGetChourenBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GuanzhuBack":
			onGuanzhuBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_SelectRoleBack":
			onSelectRoleBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetDoubleFriendABack":
			onGetDoubleFriendBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetPingbiListBack":
			onGetPingbiListBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_PingbiListOptionBack":
			onPingbiListOptionBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetNewDoubleFriendABack":
			onGetNewDoubleFriendABack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetNewFriendBack":
			onGetNewFriendBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetNewFansBack":
			onGetNewFansBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetNewChourenBack":
			onGetNewChourenBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetNewPingbiListBack":
			onGetNewPingbiListBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_DeleteGuanzhuBack":
			onDeleteGuanzhuBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_SendGuanzhuInfo":
			onSendGuanzhuInfo(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_SelectRoleByIdBack":
			onSelectRoleByIdBack(note.Body as RemoteMessageVO);
			break;
		}
	}

	#endregion

	/// <summary>
	/// On ErrorCode 0, roleList, sex, cosDiyPicList and touhuanIds are read at the same index, so
	/// each must be at least as long as roleList. On any other code, nothing changes and no
	/// notification is sent. It sends the same mv_select_role_succ notification as the name search.
	/// </summary>
	private void onSelectRoleByIdBack(RemoteMessageVO data)
	{
		GS2CSelectRoleByIdBack notice = data.MsgData as GS2CSelectRoleByIdBack;
		if (data.ErrorCode == 0)
		{
			mSearchFriendList.Clear();
			for (int i=0; i<notice.roleList.Count; i++)
			{
				FriendVO vo = FriendVO.Parse(notice.roleList[i], notice.sex[i], notice.cosDiyPicList[i], notice.touhuanIds[i]);
				mSearchFriendList.Add(vo);
			}
			Common.facade.SendNotification("mv_select_role_succ");
		}
	}

	/// <summary>
	/// The reply arrives later through onSelectRoleByIdBack; this call only sends.
	/// </summary>
	public void DoSelectRoleByIDAsk(long roldId, int index)
	{
		Common.gServer.SendMsg(new C2GSSelectRoleByIdAsk(roldId, index), false);
	}

	/// <summary>
	/// Runs only when there is no error and Common.isInBattleWin is false; a notice received in
	/// battle is dropped, not queued. Each accepted notice enqueues one entry and calls
	/// OpenPopUpWindow once, so two notices give two entries and two open calls.
	/// </summary>
	private void onSendGuanzhuInfo(RemoteMessageVO data)
	{
		GS2CSendGuanzhuInfo notice = data.MsgData as GS2CSendGuanzhuInfo;
		if (data.ErrorCode == 0 && !Common.isInBattleWin)
		{
			FollowTipVO vo = new FollowTipVO();
			vo.roleId = notice.roleId;
			vo.nick = notice.nickname;
			followTipList.Enqueue(vo);
			Common.ui.OpenPopUpWindow("UI/Common/FollowPop", Common.ui.left_follow_Layer, null, false);
		}
	}

	/// <summary>
	/// Only signals success with no payload; no list is edited here, so a view has to request its
	/// list again to see the removal.
	/// </summary>
	private void onDeleteGuanzhuBack(RemoteMessageVO data)
	{
		GS2CDeleteGuanzhuBack notice = data.MsgData as GS2CDeleteGuanzhuBack;
		if (data.ErrorCode == 0)
		{
			Common.facade.SendNotification("mv_follow_del_succ");
		}
	}

	/// <summary>
	/// Sends all given ids in one request.
	/// </summary>
	public void DoDeleteGuanzhuAsk(List<long> roleIds)
	{
		Common.gServer.SendMsg(new C2GSDeleteGuanzhuAsk(roleIds), false);
	}

	/// <summary>
	/// Paged reply: drawCount goes to mPageCount and draw goes to mCurPage. For example, a reply
	/// with drawCount 3, draw 2 and 8 pingbis leaves pageCount 3, curPage 2 and eight entries in
	/// showFriendList.
	/// </summary>
	private void onGetNewPingbiListBack(RemoteMessageVO data)
	{
		GS2CGetNewPingbiListBack notice = data.MsgData as GS2CGetNewPingbiListBack;
		if (data.ErrorCode == 0)
		{
			mPageCount = notice.drawCount;
			mCurPage = notice.draw;

			mShowFriendList.Clear();
			for (int i=0; i<notice.pingbis.Count; i++)
			{
				FriendVO vo = FriendVO.Parse(notice.pingbis[i], notice.touhuanIds[i]);
				mShowFriendList.Add(vo);
			}
			Common.facade.SendNotification("mv_get_pingbi_list_succ");
		}
	}

	/// <summary>
	/// count and num are forwarded unchanged; num defaults to 8.
	/// </summary>
	public void DoGetNewPingbiListAsk(int count, int num = 8)
	{
		Common.gServer.SendMsg(new C2GSGetNewPingbiListAsk(count, num), false);
	}

	/// <summary>
	/// Same paged pattern as onGetNewPingbiListBack, reading notice.Chouren; Parse(StNewChouren)
	/// marks each entry isCHouRen.
	/// </summary>
	private void onGetNewChourenBack(RemoteMessageVO data)
	{
		GS2CGetNewChourenBack notice = data.MsgData as GS2CGetNewChourenBack;
		if (data.ErrorCode == 0)
		{
			mPageCount = notice.drawCount;
			mCurPage = notice.draw;

			mShowFriendList.Clear();
			for (int i=0; i<notice.Chouren.Count; i++)
			{
				FriendVO vo = FriendVO.Parse(notice.Chouren[i], notice.touhuanIds[i]);
				mShowFriendList.Add(vo);
			}
			Common.facade.SendNotification("mv_get_chou_ren_succ");
		}
	}

	/// <summary>
	/// Reply arrives through onGetNewChourenBack.
	/// </summary>
	public void DoGetNewChourenAsk(int count, int num = 8)
	{
		Common.gServer.SendMsg(new C2GSGetNewChourenAsk(count, num), false);
	}

	/// <summary>
	/// Same paged pattern, reading notice.fans with Parse(StNewFriend), so hf takes each entry's
	/// friendState.
	/// </summary>
	private void onGetNewFansBack(RemoteMessageVO data)
	{
		GS2CGetNewFansBack notice = data.MsgData as GS2CGetNewFansBack;
		if (data.ErrorCode == 0)
		{
			mPageCount = notice.drawCount;
			mCurPage = notice.draw;

			mShowFriendList.Clear();
			for (int i=0; i<notice.fans.Count; i++)
			{
				FriendVO vo = FriendVO.Parse(notice.fans[i], notice.touhuanIds[i]);
				mShowFriendList.Add(vo);
			}
			Common.facade.SendNotification("mv_get_fans_succ");
		}
	}

	public void DoGetNewFansAsk(int count, int num = 8)
	{
		Common.gServer.SendMsg(new C2GSGetNewFansAsk(count, num), false);
	}

	/// <summary>
	/// Same paged pattern, reading notice.friends; page fields are written before the list is
	/// rebuilt.
	/// </summary>
	private void onGetNewFriendBack(RemoteMessageVO data)
	{
		GS2CGetNewFriendBack notice = data.MsgData as GS2CGetNewFriendBack;
		if (data.ErrorCode == 0)
		{
			mPageCount = notice.drawCount;
			mCurPage = notice.draw;

			mShowFriendList.Clear();
			for (int i=0; i<notice.friends.Count; i++)
			{
				FriendVO vo = FriendVO.Parse(notice.friends[i], notice.touhuanIds[i]);
				mShowFriendList.Add(vo);
			}
			Common.facade.SendNotification("mv_get_friend_succ");
		}
	}

	public void DoGetNewFriendAsk(int count, int num = 8)
	{
		Common.gServer.SendMsg(new C2GSGetNewFriendAsk(count, num), false);
	}

	/// <summary>
	/// Same paged pattern, reading notice.doubleFriends. It raises mv_get_hufen_succ, the same
	/// notification as the non-paged onGetDoubleFriendBack.
	/// </summary>
	private void onGetNewDoubleFriendABack(RemoteMessageVO data)
	{
		GS2CGetNewDoubleFriendABack notice = data.MsgData as GS2CGetNewDoubleFriendABack;
		if (data.ErrorCode == 0)
		{
			mPageCount = notice.drawCount;
			mCurPage = notice.draw;

			mShowFriendList.Clear();
			for (int i=0; i<notice.doubleFriends.Count; i++)
			{
				FriendVO vo = FriendVO.Parse(notice.doubleFriends[i], notice.touhuanIds[i]);
				mShowFriendList.Add(vo);
			}
			Common.facade.SendNotification("mv_get_hufen_succ");
		}
	}

	public void DoGetNewDoubleFriendAsk(int count, int num = 8)
	{
		Common.gServer.SendMsg(new C2GSGetNewDoubleFriendAsk(count, num), false);
	}
	/// <summary>
	/// Holds the opt of the most recent DoPingbiListOptionAsk until a successful reply reads it.
	/// Only one pending value exists, so a second request sent before the first reply overwrites
	/// it.
	/// </summary>
	long lastOpt = 0;
	private void onPingbiListOptionBack(RemoteMessageVO data)
	{
		GS2CPingbiListOptionBack notice = data.MsgData as GS2CPingbiListOptionBack;
		if (data.ErrorCode == 0)
		{
			// Maps the pending opt to 0 or 1. For example, opt 5 reports 1 and opt 0 reports 0;
			// lastOpt is then reset to 0.
			int currentOpt = lastOpt == 0 ? 0 : 1;
			lastOpt = 0;
			Common.facade.SendNotification("mv_pingbi_list_option_succ", currentOpt);
		}
		else
		{
			// Failure sends no payload and leaves lastOpt as set, so the next successful reply
			// still reports it.
			Common.facade.SendNotification("mv_pingbi_list_option_fail");
		}
	}

	/// <summary>
	/// lastOpt must be stored before sending, because the reply handler reads it.
	/// </summary>
	public void DoPingbiListOptionAsk(long roleId, long opt)
	{
		lastOpt = opt;
		Common.gServer.SendMsg(new C2GSPingbiListOptionAsk(roleId, opt), false);
	}

	/// <summary>
	/// Non-paged Pingbi reply; it fills the same list through the showFriendList property. It does
	/// not touch the page fields, and it raises the same notification as the paged version.
	/// </summary>
	private void onGetPingbiListBack(RemoteMessageVO data)
	{
		GS2CGetPingbiListBack notice = data.MsgData as GS2CGetPingbiListBack;
		if (data.ErrorCode == 0)
		{
			showFriendList.Clear();
			for (int i=0; i<notice.pingbis.Count; i++)
			{
				FriendVO vo = FriendVO.Parse(notice.pingbis[i], notice.touhuanIds[i]);
				showFriendList.Add(vo);
			}
			Common.facade.SendNotification("mv_get_pingbi_list_succ");
		}
	}

	/// <summary>
	/// Older double-friend reply. It uses the four-argument Parse with the reply's sex and
	/// cosDiyPicList arrays and leaves page fields unchanged.
	/// </summary>
	private void onGetDoubleFriendBack(RemoteMessageVO data)
	{
		GS2CGetDoubleFriendABack notice = data.MsgData as GS2CGetDoubleFriendABack;
		if (data.ErrorCode == 0)
		{
			mShowFriendList.Clear();
			for (int i=0; i<notice.doubleFriends.Count; i++)
			{
				FriendVO vo = FriendVO.Parse(notice.doubleFriends[i], notice.sex[i], notice.cosDiyPicList[i], notice.touhuanIds[i]);
				mShowFriendList.Add(vo);
			}
			Common.facade.SendNotification("mv_get_hufen_succ");
		}
	}

	/// <summary>
	/// Name search reply; on this message the frame-id array field is touhuanId, not touhuanIds.
	/// </summary>
	private void onSelectRoleBack(RemoteMessageVO data)
	{
		GS2CSelectRoleBack notice = data.MsgData as GS2CSelectRoleBack;
		if (data.ErrorCode == 0)
		{
			mSearchFriendList.Clear();
			for (int i=0; i<notice.roleList.Count; i++)
			{
				FriendVO vo = FriendVO.Parse(notice.roleList[i], notice.sex[i], notice.cosDiyPicList[i], notice.touhuanId[i]);
				mSearchFriendList.Add(vo);
			}
			Common.facade.SendNotification("mv_select_role_succ");
		}
	}

	/// <summary>
	/// Reply arrives through onSelectRoleBack, which replaces searchFriendList.
	/// </summary>
	public void DoSelectRoleAsk(string name, int index)
	{
		Common.gServer.SendMsg(new C2GSSelectRoleAsk(name, index), false);
	}

	/// <summary>
	/// Older Chouren reply; it reads sex and cosDiyPicList from parallel arrays instead of from
	/// each entry.
	/// </summary>
	private void onGetChourenBack(RemoteMessageVO data)
	{
		GS2CGetChourenBack notice = data.MsgData as GS2CGetChourenBack;
		if (data.ErrorCode == 0)
		{
			mShowFriendList.Clear();
			for (int i=0; i<notice.Chouren.Count; i++)
			{
				FriendVO vo = FriendVO.Parse(notice.Chouren[i], notice.sex[i], notice.cosDiyPicList[i], notice.touhuanIds[i]);
				mShowFriendList.Add(vo);
			}
			Common.facade.SendNotification("mv_get_chou_ren_succ");
		}
	}

	/// <summary>
	/// Older fans reply; it uses the StFriend Parse, so hf stays -1.
	/// </summary>
	private void onGetFansBack(RemoteMessageVO data)
	{
		GS2CGetFansBack notice = data.MsgData as GS2CGetFansBack;
		if (data.ErrorCode == 0)
		{
			mShowFriendList.Clear();
			for (int i=0; i<notice.fans.Count; i++)
			{
				FriendVO vo = FriendVO.Parse(notice.fans[i], notice.sex[i], notice.cosDiyPicList[i], notice.touhuanIds[i]);
				mShowFriendList.Add(vo);
			}
			Common.facade.SendNotification("mv_get_fans_succ");
		}
	}

	/// <summary>
	/// Older friends reply; same pattern, with page fields untouched.
	/// </summary>
	private void onGetFriendBack(RemoteMessageVO data)
	{
		GS2CGetFriendBack notice = data.MsgData as GS2CGetFriendBack;
		if (data.ErrorCode == 0)
		{
			mShowFriendList.Clear();
			for (int i=0; i<notice.friends.Count; i++)
			{
				FriendVO vo = FriendVO.Parse(notice.friends[i], notice.sex[i], notice.cosDiyPicList[i], notice.touhuanIds[i]);
				mShowFriendList.Add(vo);
			}
			Common.facade.SendNotification("mv_get_friend_succ");
		}
	}

	/// <summary>
	/// Passes notice.roleId as the payload so a view can update that one role; no list is changed
	/// here.
	/// </summary>
	private void onGuanzhuBack(RemoteMessageVO data)
	{
		GS2CGuanzhuBack notice = data.MsgData as GS2CGuanzhuBack;
		if (data.ErrorCode == 0)
		{
			Common.facade.SendNotification("mv_follow_change_succ",notice.roleId);
		}
	}

	/// <summary>
	/// state is forwarded unchanged; the reply comes through onGuanzhuBack.
	/// </summary>
	public void DoGuanzhuAsk(long roleId, int state)
	{
		Common.gServer.SendMsg(new C2GSGuanzhuAsk(roleId, state), false);
	}
}

/// <summary>
/// Holds one queued follow tip: the role id and nickname copied from a GS2CSendGuanzhuInfo notice.
/// </summary>
public class FollowTipVO
{
	public long roleId						= 0;
	public string nick						= string.Empty;
	public FollowTipVO()
	{
	}

	/// <summary>
	/// Takes nick first and roleId second, the reverse of the field order.
	/// </summary>
	public static FollowTipVO Parse(string nick, long roleId)
	{
		FollowTipVO vo = new FollowTipVO();
		vo.nick = nick;
		vo.roleId = roleId;
		return vo;
	}
}

/// <summary>
/// One display row for any of the lists. Each Parse overload sets the flags that identify which
/// list the row came from.
/// </summary>
public class FriendVO
{
	public long roleId						= 0;
	public string nick						= string.Empty;
	public string diyPicId					= string.Empty;
	public int picId 						= 0;

	public int roomType						= 0;
	public int state						= 0;
	public int lv							= 0;
	public int eatedCount					= 0;
	public bool isCHouRen					= false;
	public bool isPingbi					= false;
	public int sex							= 0;
	/// <summary>
	/// Stays -1 unless Parse(StNewFriend) copies friendState into it.
	/// </summary>
	public int hf							= -1;
	public bool isDelSelect					= false;
	public bool isShowDel					= false;

	/// <summary>
	/// Set by every Parse overload from the touhuan id through
	/// StaticDataModel.changeKuangIdToPicId.
	/// </summary>
	public int avatar_k						= -1;

	public FriendVO()
	{

	}

	/// <summary>
	/// A picId of -1 is kept as -1; any other value is converted through
	/// StaticDataModel.changeIdToPicId. roomType and state are copied, and the isCHouRen, isPingbi,
	/// isDelSelect and isShowDel flags are all cleared.
	/// </summary>
	public static FriendVO Parse(StFriend st, int sex, string stcospic, int touhuanId)
	{
		FriendVO vo = new FriendVO();
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
		vo.roomType = st.roomType;
		vo.state = st.state;
		vo.lv = st.lv;
		vo.sex = sex;
		if (st.picId == -1)
		{
			vo.picId = st.picId;
		}
		else
		{
			vo.picId = StaticDataModel.changeIdToPicId(st.picId);
		}
		vo.diyPicId = stcospic;

		vo.isCHouRen = false;
		vo.isPingbi = false;

		vo.isDelSelect = false;
		vo.isShowDel = false;
		vo.hf = -1;

		vo.avatar_k = StaticDataModel.changeKuangIdToPicId(touhuanId);

		return vo;
	}

	/// <summary>
	/// Same as the StFriend overload, but it sets isCHouRen true and copies st.count into
	/// eatedCount.
	/// </summary>
	public static FriendVO Parse(StChouren st, int sex, string stcospic, int touhuanId)
	{
		FriendVO vo = new FriendVO();
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
		vo.roomType = st.roomType;
		vo.state = st.state;
		vo.lv = st.lv;
		vo.sex = sex;
		vo.eatedCount = st.count;
		vo.isCHouRen = true;
		if (st.picId == -1)
		{
			vo.picId = st.picId;
		}
		else
		{
			vo.picId = StaticDataModel.changeIdToPicId(st.picId);
		}
		vo.diyPicId = stcospic;

		vo.isPingbi = false;
		vo.hf = -1;

		vo.isDelSelect = false;
		vo.isShowDel = false;

		vo.avatar_k = StaticDataModel.changeKuangIdToPicId(touhuanId);

		return vo;
	}

	/// <summary>
	/// Pingbi rows copy picId without the changeIdToPicId conversion, leave roomType and state at
	/// 0, and set isPingbi true. sex and diyPicId come from the entry itself.
	/// </summary>
	public static FriendVO Parse(StPingbi st, int touhuanId)
	{
		FriendVO vo = new FriendVO();
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
		vo.picId = st.picId;
		vo.lv = st.lv;
		vo.sex = st.sex;
		vo.diyPicId = st.cosDiyPicId;

		vo.isCHouRen = false;
		vo.isPingbi = true;
		vo.hf = -1;

		vo.isDelSelect = false;
		vo.isShowDel = false;

		vo.avatar_k = StaticDataModel.changeKuangIdToPicId(touhuanId);

		return vo;
	}

	/// <summary>
	/// Like the StChouren overload, but sex and diyPicId are read from the entry rather than from
	/// separate arguments.
	/// </summary>
	public static FriendVO Parse(StNewChouren st, int touhuanId)
	{
		FriendVO vo = new FriendVO();
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
		vo.roomType = st.roomType;
		vo.state = st.state;
		vo.lv = st.lv;
		vo.sex = st.sex;
		vo.eatedCount = st.count;
		vo.isCHouRen = true;
		if (st.picId == -1)
		{
			vo.picId = st.picId;
		}
		else
		{
			vo.picId = StaticDataModel.changeIdToPicId(st.picId);
		}
		vo.diyPicId = st.cosDiyPicId;

		vo.isPingbi = false;
		vo.hf = -1;

		vo.isDelSelect = false;
		vo.isShowDel = false;

		vo.avatar_k = StaticDataModel.changeKuangIdToPicId(touhuanId);

		return vo;
	}

	/// <summary>
	/// The only overload that sets hf, taking it from st.friendState; the -1 picId rule still
	/// applies.
	/// </summary>
	public static FriendVO Parse(StNewFriend st, int touhuanId)
	{
		FriendVO vo = new FriendVO();
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
		vo.roomType = st.roomType;
		vo.state = st.state;
		vo.lv = st.lv;
		vo.sex = st.sex;
		if (st.picId == -1)
		{
			vo.picId = st.picId;
		}
		else
		{
			vo.picId = StaticDataModel.changeIdToPicId(st.picId);
		}
		vo.diyPicId = st.cosDiyPicId;

		vo.isCHouRen = false;
		vo.isPingbi = false;
		vo.hf = st.friendState;

		vo.isDelSelect = false;
		vo.isShowDel = false;

		vo.avatar_k = StaticDataModel.changeKuangIdToPicId(touhuanId);

		return vo;
	}
}
