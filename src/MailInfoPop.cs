/*
 * Detail popup for one mail. OnShow takes a mail id and asks MailModel for its details.
 * "mv_get_mail_info_succ" then stores the MailInfoVO in mvo and fills the title, body and
 * attachment list. Claiming and deleting go back through MailModel, and the popup closes on the
 * matching success notification. MailWinMediator listens to the same notifications to update its
 * list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class MailInfoPop : GWindow, INoticeResponder {
	
	public UILabel m_txt_title;
	public UILabel m_txt_info;
	public UISprite m_s_isget;
	public UIGrid m_fujin_list;
	public UIScrollView m_fujian_scroll;
	public UIScrollView m_info_scroll ;
	
	public GameObject m_btn_del ;
	public GameObject m_btn_close ;
	public GameObject m_btn_get ;
	public GameObject m_btn_closeall ;
	public GameObject m_btn_top_close;
	public GameObject m_fujin_go;
	
	/// <summary>
	/// Null until the info reply arrives, so claim and delete do nothing before then.
	/// </summary>
	private MailInfoVO mvo ;
	
	private IList<string> _noticeList = new string[]{
		"mv_get_mail_info_succ",
		"mv_delete_mail_succ",
		"mv_get_attachment_succ"	
			};
	
	private MailModel mMailModel;
	
	void Awake()
    {
		mMailModel = Common.facade.RetrieveModel("MailModel") as MailModel;
		
    	UIEventListener.Get(m_btn_del).onClick = onDelClick ;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick ;
		UIEventListener.Get(m_btn_top_close).onClick = onCloseClick ;
		UIEventListener.Get(m_btn_get).onClick = onGetClick ;
		UIEventListener.Get(m_btn_closeall).onClick = onCloseClick ;
    }
	
	
	private void onGetClick(GameObject go){
		
		if( mvo == null)
			return ;
		
		// 已经领取或没有附件
		if( mvo.isGet || mvo.list_attachment.Count <= 0)
		{
			return ;
		}
		
		mMailModel.DoGetAttachmentAsk( mvo.id ) ;
	}
	
	private void onCloseClick(GameObject go){
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	private void onDelClick(GameObject go){
		
		if( mvo == null)
			return ;
		
		// An alert appears only when the mail has attachments that are not yet claimed. Otherwise
		// the delete request is sent at once.
		bool isneedalert = (mvo.list_attachment.Count > 0) ? true : false;
		isneedalert &= (!mvo.isGet) ? true : false ;
		
		if( isneedalert ){
			Alert.ShowAlert(callDelBack, Lang.Get("mail_is_not_get_tip"), false , false, true);
		}else{
			delmail();
		}
	}
	
	/// <summary>
	/// Only an alert result of 1 deletes the mail.
	/// </summary>
	private void callDelBack(int isok){
		if( isok == 1 ){
			delmail();
		}
	}
	
	/// <summary>
	/// DoDeleteMailAsk takes a list, so the single id is wrapped in one.
	/// </summary>
	private void delmail(){
		
		System.Collections.Generic.List<long> ids = new System.Collections.Generic.List<long>();
		ids.Add(mvo.id);
		mMailModel.DoDeleteMailAsk( ids );
	}

	public IList<string> NotificationList()
	{ 
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
			case "mv_get_mail_info_succ":
				onGetMailInfoSucc( note.Body as MailInfoVO);
				break;
			case "mv_delete_mail_succ":
				onDelClickSucc();
				break;
			case "mv_get_attachment_succ":
				ongetAttachmentSucc();
				break;
		}
	}
	
	private void ongetAttachmentSucc(){
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	
	private void onDelClickSucc(){
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	private void onGetMailInfoSucc(MailInfoVO mailInfoVO){
		
		updateMailInfo( mailInfoVO );
	}
	
	public override void OnShow( object data=null ){
		
		if( data == null ){
			return ;
		}
		
		// Unboxing needs the boxed value to be exactly a long; any other boxed type throws
		// InvalidCastException.
		long maiilId = (long)data;
		
		mMailModel.DoGetMailInfoAsk( maiilId ) ;
		
		m_info_scroll.ResetPos();
	}
	
	public override void OnHide(){
		// 释放list中的UI
		MyTools.DestroyChildren(m_fujin_list.gameObject) ;
		m_fujian_scroll.ResetPos();
	}
	
	private void updateMailInfo(MailInfoVO mInfoVo)
	{
		mvo = mInfoVo ;
		
		m_txt_title.text = mvo.title;
		m_txt_info.text = mvo.content;
		m_s_isget.gameObject.SetActive(mvo.isGet);
		
		//更新附件
		// 释放list中的UI
		MyTools.DestroyChildren(m_fujin_list.gameObject) ;
		m_fujian_scroll.ResetPos();
		
		if (mvo.list_attachment.Count <= 0 )
		{
			m_fujin_go.SetActive(false);
		}
		else
		{
			m_fujin_go.SetActive(true);
			
			for (int i=0; i<mvo.list_attachment.Count; ++i)
			{
				RewardDropVO vo = mvo.list_attachment[i];
				RewardItem item = Common.res.AddChildLocal(m_fujin_list.gameObject, "UI/Activity/RewardItem").GetComponent<RewardItem>();
				// Lets a drag that starts on an attachment scroll the attachment list.
				item.gameObject.AddComponent<UIDragScrollView>();
				item.vo = vo;
				
				UIEventListener.Get(item.gameObject).onClick = onRewardClick;
			}
			m_fujin_list.repositionNow = true;
		}
		
		// The two expressions are complements, so exactly one button is active. Close shows when
		// the mail is claimed or has no attachments; Get shows only for unclaimed attachments. For
		// example, isGet false with 2 attachments shows Get, and isGet false with 0 attachments
		// shows Close.
		bool isshowget = ( mvo.list_attachment.Count > 0 )? true : false;
		m_btn_close.SetActive( mvo.isGet ||(!isshowget) );
		m_btn_get.SetActive(!mvo.isGet && isshowget);
	}
	
	private void onRewardClick(GameObject go)
	{	
		RewardDropVO vo = go.GetComponent<RewardItem>().vo;
		if( vo != null )
		{
			Common.ui.OpenPopUpWindow("UI/Activity/RewardInfoPop", vo, true);
		}
	}
}
