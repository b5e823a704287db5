/*
 * Slide-in notice that drains the info model's queue of received-flower entries, showing each
 * sender's nick and count for three seconds before taking the next. When the queue is empty it
 * slides out and closes itself once the tween ends. Hiding clears the queue and the current entry.
 * The close button instead opens the sender's social window.
 */
using UnityEngine;
using System.Collections;
using System;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using Ionic.Zlib;

public class ReceiveFlowerPop : GWindow {
	public UILabel m_txt_name;
	public UILabel m_txt_num;
	public GameObject m_btn_close;

	private InfoModel mInfoModel;
	private ReceiveFlowerVO mvo;

	private Vector3 vecIn = new Vector3(0f, 0f, 0f); 
	private Vector3 vecOut = new Vector3(-280, 0f, 0f);

	void Awake() {
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}
	
	/// <summary>
	/// 关闭窗口时
	/// </summary>
	/// <param name='go'>
	/// 相关对象
	/// </param>
	private void onCloseClick(GameObject go) {

		// Without a current entry whose role id is positive, the button does nothing, and the
		// popup closes only through the slide-out.
		if (mvo != null && mvo.roleId > 0) {
			Hashtable hash = new Hashtable();
			hash["roleId"] = mvo.roleId;
			Common.ui.OpenPopUpWindow(UIWinName.SOCIAL_UI_WIN, hash);
			Common.ui.ClosePopUpWinByName(winName);
		}
	}
	
	public override void OnShow(System.Object data = null){
		checkList();
		showInPos();
	}

	public override void OnHide() {
		mvo = null;
        mInfoModel.flowerTipList.Clear();
	}

	void checkList() {
		if (mInfoModel.flowerTipList.Count <= 0) {
			showOutPos();
			return;
		}

		mvo = mInfoModel.flowerTipList.Dequeue();
		m_txt_name.text = mvo.nick;
		m_txt_num.text = Lang.Get("m_receive_flower_num_tip", mvo.num);

		StartCoroutine(checkNext());
	}

	/// <summary>
	/// 从左往右->出现
	/// </summary>
	private void showInPos()
	{
		TweenPosition tp = TweenPosition.Begin(this.gameObject, 0.1f, vecIn);
		tp.from = vecOut;
	}

	/// <summary>
	/// 从右往左->消失
	/// </summary>
	private void showOutPos()
	{
		TweenPosition tp = TweenPosition.Begin(this.gameObject, 0.1f, vecOut);
		tp.from = vecIn;
		// The tween calls this method by name on the receiver, so renaming outFinished stops the
		// popup from closing itself.
		tp.callWhenFinished = "outFinished";
		tp.eventReceiver = this.gameObject;
	}

	void outFinished() {
		Common.ui.ClosePopUpWinByName(winName);
	}

	IEnumerator checkNext() {
		yield return new WaitForSeconds(3f);
		checkList();
	}
}
