/*
 * Slides a banner in and shows the nick of each follow tip queued in FriendModel for 3 seconds
 * each, one after another. Once the queue is empty it slides out and closes. With two queued tips,
 * for example, they show at 0 s and 3 s and the slide-out starts at 6 s. Clicking close while a
 * tip with a positive roleId is shown opens the social window for that role.
 */
using System;
using System.Collections;
using UnityEngine;

public class FollowPop : GWindow
{
	public UILabel m_txt_name;

	public GameObject m_btn_close;

	private FriendModel mFriendModel;

	private FollowTipVO mvo;

	private Vector3 vecIn = new Vector3(0f, 0f, 0f);

	/// <summary>
	/// The hidden position, 280 units left of the shown one; both tweens last 0.1 s.
	/// </summary>
	private Vector3 vecOut = new Vector3(-280f, 0f, 0f);

	private void Awake()
	{
		this.mFriendModel = (Common.facade.RetrieveModel("FriendModel") as FriendModel);
		UIEventListener.Get(this.m_btn_close).onClick = new UIEventListener.VoidDelegate(this.onCloseClick);
	}

	private void onCloseClick(GameObject go)
	{
		if (this.mvo != null && this.mvo.roleId > 0L)
		{
			Hashtable hashtable = new Hashtable();
			hashtable["roleId"] = this.mvo.roleId;
			Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", hashtable, true);
			Common.ui.ClosePopUpWinByName(base.winName);
		}
	}

	public override void OnShow(object data = null)
	{
		this.checkList();
		this.showInPos();
	}

	public override void OnHide()
	{
		this.mvo = null;
		// Clears the whole queue, so tips still waiting when the window hides are dropped rather
		// than shown later.
		this.mFriendModel.followTipList.Clear();
	}

	private void checkList()
	{
		if (this.mFriendModel.followTipList.Count <= 0)
		{
			this.showOutPos();
			return;
		}
		this.mvo = this.mFriendModel.followTipList.Dequeue();
		this.m_txt_name.text = this.mvo.nick;
		base.StartCoroutine(this.checkNext());
	}

	private void showInPos()
	{
		TweenPosition tweenPosition = TweenPosition.Begin(base.gameObject, 0.1f, this.vecIn);
		tweenPosition.from = this.vecOut;
	}

	private void showOutPos()
	{
		TweenPosition tweenPosition = TweenPosition.Begin(base.gameObject, 0.1f, this.vecOut);
		tweenPosition.from = this.vecIn;
		// outFinished is reached by name through eventReceiver, so renaming that method stops the
		// window from closing.
		tweenPosition.callWhenFinished = "outFinished";
		tweenPosition.eventReceiver = base.gameObject;
	}

	private void outFinished()
	{
		Common.ui.ClosePopUpWinByName(base.winName);
	}

	private IEnumerator checkNext()
	{
		yield return new WaitForSeconds(3f);
		this.checkList();
	}
}
