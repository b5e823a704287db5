using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

/// <summary>
/// Chat panel that NavigationWin slides in (UI/Chat/ChatUIWin), with world, system, horn and
/// private tabs. World lines go out as chat, horn lines as a bought broadcast, private lines to the
/// role picked in the contact list. Viewing a tab clears its unread count in ChatModel.
/// </summary>
public class ChatUIWinMediator : GWindow, INoticeResponder
{
	public GameObject m_btn_close;
	public UIGrid m_tab_grid;
	public UIScrollView m_scroll_chat;
	public UIGrid m_grid_chat;
	public UIGrid m_grid_pm;
	public GameObject m_btn_del;
	public UILabel m_txt_del;
	public UIInput m_input;
	public GameObject m_btn_send;
	public UILabel m_txt_count;

	private ChatModel mChatModel;
	private List<ChatTabItem> tabs = new List<ChatTabItem>();
	/// <summary>
	/// The first press of the contact delete button enters select mode, the second deletes.
	/// </summary>
	private bool isShowDel = false;

	private IList<string> _noticeList = new string[]
	{
		"mv_get_chat_list_succ",
		"mv_send_radio_info_succ",
		"mv_chat_back_succ",
		"mv_buy_radio_succ",
		"mv_send_private_chat_succ",
		"mv_get_chat_count_succ",
		"mv_del_talk_role_succ",
		"vv_open_chat_win_change"
	};

	void Awake()
	{
		mChatModel = Common.facade.RetrieveModel(ChatModel.NAME) as ChatModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_send).onClick = onSendClick;
		UIEventListener.Get(m_btn_del).onClick = onDelClick;
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
		case "mv_get_chat_list_succ":
		case "mv_send_radio_info_succ":
		case "mv_del_talk_role_succ":
			if (mChatModel.selectTabDef == EChatTab.pm)
			{
				updatePmRoles();
			}
			updateChat();
			break;
		case "mv_chat_back_succ":
			m_input.value = string.Empty;
			mChatModel.DoGetChatCountAsk(EChatTunnel.world);
			break;
		case "mv_buy_radio_succ":
			m_input.value = string.Empty;
			mChatModel.DoGetChatCountAsk(EChatTunnel.horn);
			break;
		case "mv_send_private_chat_succ":
			m_input.value = string.Empty;
			break;
		case "mv_get_chat_count_succ":
			updateCount();
			break;
		case "vv_open_chat_win_change":
			if (note.Body != null)
			{
				selectTab((EChatTab)note.Body);
			}
			break;
		}
	}

	/// <summary>
	/// data is the EChatTab to open on; null keeps the tab shown last.
	/// </summary>
	public override void OnShow(object data = null)
	{
		Common.facade.RegisterResponder(this);
		if (data != null)
		{
			mChatModel.selectTabDef = (EChatTab)data;
		}
		initTab();
		showTab();
	}

	public override void OnHide()
	{
		Common.facade.RemoveResponder(this);
		// Contacts opened from a role card but never written to are dropped with the window.
		mChatModel.clearPmRoleChatInfo();
		mChatModel.clearPmRoleWithoutChatVO();
		tabs.Clear();
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		MyTools.DestroyChildren(m_grid_chat.gameObject);
		MyTools.DestroyChildren(m_grid_pm.gameObject);
	}

	void onCloseClick(GameObject go)
	{
		OnHide();
		// NavigationWin's reference then reads as null, so the next open builds the panel again.
		Destroy(gameObject);
	}

	void initTab()
	{
		tabs.Clear();
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		EChatTab[] arr = new EChatTab[] { EChatTab.world, EChatTab.sys, EChatTab.horn, EChatTab.pm };
		for (int i = 0; i < arr.Length; i++)
		{
			ChatTabItem tab = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Chat/ChatTabItem").GetComponent<ChatTabItem>();
			tab.info_type = arr[i];
			if (arr[i] == mChatModel.selectTabDef)
			{
				tab.setSelectTab();
			}
			UIEventListener.Get(tab.gameObject).onClick = onTabClick;
			tabs.Add(tab);
		}
		m_tab_grid.repositionNow = true;
	}

	void onTabClick(GameObject go)
	{
		EChatTab type = go.GetComponent<ChatTabItem>().info_type;
		if (type != mChatModel.selectTabDef)
		{
			mChatModel.selectTabDef = type;
			showTab();
		}
	}

	void selectTab(EChatTab type)
	{
		mChatModel.selectTabDef = type;
		for (int i = 0; i < tabs.Count; i++)
		{
			if (tabs[i].info_type == type)
			{
				tabs[i].setSelectTab();
			}
		}
		showTab();
	}

	/// <summary>
	/// World asks for new lines and its free count, horn for its free count; system is read only.
	/// </summary>
	void showTab()
	{
		EChatTab tab = mChatModel.selectTabDef;
		isShowDel = false;
		m_grid_pm.gameObject.SetActive(tab == EChatTab.pm);
		m_btn_del.SetActive(tab == EChatTab.pm);
		m_txt_del.gameObject.SetActive(tab == EChatTab.pm);
		m_input.gameObject.SetActive(tab != EChatTab.sys);
		m_btn_send.SetActive(tab != EChatTab.sys);
		m_txt_count.text = string.Empty;
		if (tab == EChatTab.world)
		{
			mChatModel.DoChatListAsk(EChatTunnel.world);
			mChatModel.DoGetChatCountAsk(EChatTunnel.world);
		}
		else if (tab == EChatTab.horn)
		{
			mChatModel.DoGetChatCountAsk(EChatTunnel.horn);
		}
		else if (tab == EChatTab.pm)
		{
			updatePmRoles();
		}
		updateChat();
	}

	void updateCount()
	{
		if (mChatModel.selectTabDef == EChatTab.world)
		{
			m_txt_count.text = Lang.Get("chat_free_count_tip", mChatModel.wordFreeTimes);
		}
		else if (mChatModel.selectTabDef == EChatTab.horn)
		{
			m_txt_count.text = Lang.Get("chat_free_count_tip", mChatModel.hornFreeTimes);
		}
	}

	void updateChat()
	{
		MyTools.DestroyChildren(m_grid_chat.gameObject);
		List<ChatVO> list = new List<ChatVO>();
		switch (mChatModel.selectTabDef)
		{
		case EChatTab.world:
			list = mChatModel.worldChatList;
			mChatModel.worldNum = 0;
			break;
		case EChatTab.sys:
			list.AddRange(mChatModel.sysLoopList);
			list.AddRange(mChatModel.sysOnceChatList);
			mChatModel.sysLoopNum = 0;
			mChatModel.sysOnceNum = 0;
			break;
		case EChatTab.horn:
			list = mChatModel.hornChatList;
			mChatModel.hornNum = 0;
			break;
		case EChatTab.pm:
			// The whole conversation is drawn again, so the queued new lines are taken as read.
			mChatModel.needAddNewsQueue.Clear();
			mChatModel.pmNum = 0;
			if (mChatModel.pmRoleChatDic.ContainsKey(mChatModel.pmRoleId))
			{
				list = mChatModel.pmRoleChatDic[mChatModel.pmRoleId].listChat;
			}
			break;
		}
		for (int i = 0; i < list.Count; i++)
		{
			Common.res.AddChildLocal(m_grid_chat.gameObject, "UI/Chat/ChatItem").GetComponent<ChatItem>().vo = list[i];
		}
		m_grid_chat.repositionNow = true;
		m_scroll_chat.ResetPos();
	}

	void updatePmRoles()
	{
		MyTools.DestroyChildren(m_grid_pm.gameObject);
		m_txt_del.text = isShowDel ? Lang.Get("m_del_sure_tip") : Lang.Get("m_multi_del_tip");
		foreach (ChatPmRoleVO vo in mChatModel.pmRoleChatDic.Values)
		{
			vo.isShowDel = isShowDel;
			vo.isTalkTo = vo.roleId == mChatModel.pmRoleId;
			if (vo.isTalkTo)
			{
				vo.isShowTip = false;
			}
			ChatPmRoleItem item = Common.res.AddChildLocal(m_grid_pm.gameObject, "UI/Chat/ChatPmRoleItem").GetComponent<ChatPmRoleItem>();
			item.vo = vo;
			UIEventListener.Get(item.gameObject).onClick = onPmRoleClick;
			UIEventListener.Get(item.m_btn_isselect).onClick = onPmSelectClick;
		}
		m_grid_pm.repositionNow = true;
	}

	void onPmRoleClick(GameObject go)
	{
		mChatModel.pmRoleId = go.GetComponent<ChatPmRoleItem>().vo.roleId;
		updatePmRoles();
		updateChat();
	}

	void onPmSelectClick(GameObject go)
	{
		// The select button is a direct child of the contact row.
		ChatPmRoleItem item = go.transform.parent.GetComponent<ChatPmRoleItem>();
		item.vo.isDelSelect = !item.vo.isDelSelect;
		item.setDelSelect();
	}

	void onDelClick(GameObject go)
	{
		if (isShowDel)
		{
			isShowDel = false;
			List<long> ids = new List<long>();
			foreach (ChatPmRoleVO vo in mChatModel.pmRoleChatDic.Values)
			{
				if (vo.isDelSelect)
				{
					ids.Add(vo.roleId);
				}
			}
			// With nothing selected the second press only leaves select mode.
			if (ids.Count > 0)
			{
				mChatModel.deleteRole(ids);
				return;
			}
		}
		else
		{
			isShowDel = true;
		}
		updatePmRoles();
	}

	void onSendClick(GameObject go)
	{
		string content = m_input.value.Trim();
		if (content == string.Empty)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("chat_none_tip"));
			return;
		}
		switch (mChatModel.selectTabDef)
		{
		case EChatTab.world:
			mChatModel.DoChatAsk(content, EChatTunnel.world);
			break;
		case EChatTab.horn:
			mChatModel.DoBuyRadioAsk(content);
			break;
		case EChatTab.pm:
			if (!mChatModel.pmRoleChatDic.ContainsKey(mChatModel.pmRoleId))
			{
				Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("chat_pm_none_tip"));
				return;
			}
			mChatModel.DoSendPrivateChatAsk(mChatModel.pmRoleId, content);
			break;
		}
	}
}
