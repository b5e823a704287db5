/*
 * Banner that, every 10 seconds or when mv_send_radio_info_succ arrives, shows one entry from
 * ChatModel. Player horn entries come first and are removed once shown, then one-time system
 * entries, also removed, then the looping system list, which is cycled without removal. With
 * nothing to show, the background goes transparent. The message label is then moved to start where
 * the nick ends.
 */
using Game.FrameWork.Interfaces;
using System;
using System.Collections.Generic;
using UnityEngine;

public class HornInfoItem : GWindow, INoticeResponder
{
	public UILabel m_txt_nick;

	public UILabel m_txt_horn;

	public UISprite m_horn_bg;

	private ChatModel mChatModel;

	private IList<string> _noticeList = new string[]
	{
		"mv_send_radio_info_succ"
	};

	private int sysLoopShowIndex;

	/// <summary>
	/// 0 means nothing has been shown yet, which makes the first Update refresh at once.
	/// </summary>
	private float lastHornUpdateTime;

	private static Dictionary<string, int> cd;

	private void Awake()
	{
		this.mChatModel = (Common.facade.RetrieveModel("ChatModel") as ChatModel);
	}

	// The banner is nested in the battle window, which UIManager registers alone, so it
	// registers itself while it is on screen.
	private void OnEnable()
	{
		Common.facade.RegisterResponder(this);
	}

	private void OnDisable()
	{
		Common.facade.RemoveResponder(this);
	}

	public IList<string> NotificationList()
	{
		return this._noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		string type;
		if ((type = note.Type) != null && type == "mv_send_radio_info_succ")
		{
			this.onSendRadioInfoSucc();
		}
	}

	private void onSendRadioInfoSucc()
	{
		this.updateHornLayer();
	}

	private void updateHornLayer()
	{
		this.m_txt_nick.text = string.Empty;
		this.m_txt_horn.text = string.Empty;
		if (this.mChatModel.hornShowInBattle.Count > 0)
		{
			HornTipVO hornTipVO = this.mChatModel.hornShowInBattle[0];
			this.mChatModel.hornShowInBattle.RemoveAt(0);
			this.m_txt_horn.text = hornTipVO.content;
			this.m_txt_nick.text = hornTipVO.nick;
			this.m_horn_bg.alpha = 0.6f;
			this.lastHornUpdateTime = Time.realtimeSinceStartup;
		}
		else if (this.mChatModel.sysOnceShowInBattle.Count > 0)
		{
			HornTipVO hornTipVO2 = this.mChatModel.sysOnceShowInBattle[0];
			this.mChatModel.sysOnceShowInBattle.RemoveAt(0);
			this.m_txt_horn.text = hornTipVO2.content;
			this.m_txt_nick.text = hornTipVO2.nick;
			this.m_horn_bg.alpha = 0.6f;
			this.lastHornUpdateTime = Time.realtimeSinceStartup;
		}
		else if (this.mChatModel.sysLoopShowInBattle.Count > this.sysLoopShowIndex)
		{
			// With three loop entries the index goes 0, 1, 2 and then wraps to 0. If the list
			// shrinks so the index passes its end, this branch is skipped and the last branch
			// resets the index.
			HornTipVO hornTipVO3 = this.mChatModel.sysLoopShowInBattle[this.sysLoopShowIndex];
			this.sysLoopShowIndex++;
			if (this.sysLoopShowIndex == this.mChatModel.sysLoopShowInBattle.Count)
			{
				this.sysLoopShowIndex = 0;
			}
			this.m_txt_horn.text = hornTipVO3.content;
			this.m_txt_nick.text = hornTipVO3.nick;
			this.m_horn_bg.alpha = 0.6f;
			this.lastHornUpdateTime = Time.realtimeSinceStartup;
		}
		else
		{
			this.sysLoopShowIndex = 0;
			this.m_horn_bg.alpha = 0f;
			// The time is stamped here too, so an empty banner is rechecked every 10 seconds
			// rather than every frame.
			this.lastHornUpdateTime = Time.realtimeSinceStartup;
		}
		float x = this.m_txt_nick.transform.localPosition.x;
		float nickWidth = this.m_txt_nick.printedSize.x;
		this.m_txt_horn.transform.localPosition = new Vector3(x + nickWidth, this.m_txt_horn.transform.localPosition.y, this.m_txt_horn.transform.localPosition.z);
	}

	private void Update()
	{
		if (Time.realtimeSinceStartup - this.lastHornUpdateTime > 10f || this.lastHornUpdateTime == 0f)
		{
			this.updateHornLayer();
		}
	}
}
