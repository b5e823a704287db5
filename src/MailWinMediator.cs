/*
 * Mail list window with multi-select delete. OnShow resets the delete mode and requests the list
 * from MailModel. "mv_get_mail_list_succ" rebuilds one MailItem per entry in mMailModel.mailList
 * and indexes the rows by id in mailDic. Info and attachment notifications raised through
 * MailInfoPop update the matching row in place. A delete success rebuilds the list and leaves
 * select mode. isShowDel and isdeling hold the delete state, and mailSelectIds holds the ids
 * ticked while selecting.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class MailWinMediator : GWindow, INoticeResponder {
	
	public GameObject m_btn_back;
	public GameObject m_btn_close;
	public GameObject m_top_close;
	public GameObject m_btn_del;
	/// <summary>
	/// Maps a mail id to its row, so notifications can update one row without a rebuild. It is
	/// cleared together with the rows.
	/// </summary>
	Dictionary<long, MailItem> mailDic = new Dictionary<long, MailItem>();
	
	public UILabel m_txt_del ;
	public UILabel m_txt_num;
	
	public UIScrollView m_scroll_list;
	public UIGrid m_grid_list;
	
	public GameObject m_go_mail;
	
	private bool isShowDel = false;
	private bool isdeling = false; // 当前正在执行删除邮件的操作
	
	private IList<string> _noticeList = new string[]{
		"mv_get_mail_list_succ",
		"mv_delete_mail_succ",
		"mv_delete_mail_fail",
		"mv_get_mail_info_succ",
		"mv_get_attachment_succ"	
			};
	
	private MailModel mMailModel;
	
	private List<long> mailSelectIds = new List<long>();
	
	void Awake()
    {
		mMailModel = Common.facade.RetrieveModel("MailModel") as MailModel;
		
    	UIEventListener.Get(m_btn_back).onClick = onBackClick ;
		UIEventListener.Get(m_btn_del).onClick = onDelClick ;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick ;
		UIEventListener.Get(m_top_close).onClick = onCloseClick ;
    }
	
	private void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	/// <summary>
	/// The first click enters select mode. In select mode, a click with ticked mails sends their
	/// ids and blocks further clicks until success or failure arrives; with nothing ticked, it just
	/// leaves select mode.
	/// </summary>
	private void onDelClick(GameObject go){
		if( isShowDel ){
			
			if( isdeling ){ 	// 还在执行操作不给再次点击
				return ;
			}
			
			if( mailSelectIds.Count > 0 ){
				mMailModel.DoDeleteMailAsk(mailSelectIds) ;
				isdeling = true ;	// 不允许操作
			}else{
				isShowDel = false;
				setBtn();
			}
			
		} else {
			isShowDel = true;
			setBtn();
		}
	}
	
	private void onBackClick(GameObject go){
		Common.ui.WinBack();
	}

	public IList<string> NotificationList()
	{ 
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
			case "mv_get_mail_list_succ":
				onGetMailListSucc();
				break;
			case "mv_delete_mail_succ":
				onDelClickSucc();
				break;
			case "mv_delete_mail_fail":
				onDelFail();
				break;
			case "mv_get_mail_info_succ":
				onGetMailInfoSucc( note.Body as MailInfoVO );
				break;
			case "mv_get_attachment_succ":
				// The attachment notification body must be a boxed long mail id.
				ongetAttachmentsucc( (long) note.Body );
				break;
		}
	}
	
	
	private void ongetAttachmentsucc( long lastid ){
		
		if( mailDic.ContainsKey( lastid ) ){
			MailVO vo = mailDic[lastid].vo;
			vo.isGet = true;
			// Reassigning vo is what makes the row redraw; changing the field alone would not
			// update the UI.
			mailDic[lastid].vo = vo;
		}
		
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_succ_tip"));
	}
	
	private void onGetMailInfoSucc( MailInfoVO mailinfovo ){
		if( mailDic.ContainsKey( mailinfovo.id ) ){
			MailVO vo = mailDic[mailinfovo.id].vo;
			// Sets state 1 once a mail's details have been read, so the row sprite becomes
			// "mail_state_1".
			vo.state = 1;
			mailDic[mailinfovo.id].vo = vo;
		}
	}
	
	private void onDelFail(){
		isdeling = false ;		// 允许操作
	}
	
	private void onDelClickSucc(){
		
		mailSelectIds.Clear();
		updateList();
		
		isdeling = false ;
		isShowDel = false;
		setBtn();
	}
	
	private void onGetMailListSucc(){
		
		updateList();
	}
	
	public override void OnShow( object data=null ){
		getRank();
	}
	
	private void getRank(){
		
		m_go_mail.SetActive(true);
		
		ClientSocketState.mailNewState = 1;
		
		isdeling = false;
		isShowDel = false;
		setBtn();
		mMailModel.DoGetMailListAsk();
	}
	
	public override void OnHide(){
		isdeling = false ;
		isShowDel = false ;
		mailDic.Clear();
		// 释放list中的UI
		MyTools.DestroyChildren(m_grid_list.gameObject) ;
		m_scroll_list.ResetPos() ;
		
		mailSelectIds.Clear();
	}
	
	private void setBtn() {
		
		// 改变按钮文本
		if( isShowDel ){
			m_txt_del.text = Lang.Get("m_del_sure_tip");
		} else {
			m_txt_del.text = Lang.Get("m_multi_del_tip");
		}
		
		updateShowDel( isShowDel );
	}
	
	private void updateList(){
		// 释放list中的UI
		MyTools.DestroyChildren(m_grid_list.gameObject) ;
		m_scroll_list.ResetPos() ;
		
		// Ids are registered again below. If an id repeats in mailList, mailDic keeps only its
		// last row.
		mailDic.Clear();
		
		//更新邮件列表
		for( int i=0; i<mMailModel.mailList.Count; ++i ) {
			
			MailVO m_vo = mMailModel.mailList[i];
			
			MailItem item = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Mail/MailItem").GetComponent<MailItem>();
			item.isShowDel = isShowDel;
			item.vo = m_vo;
			
			UIEventListener.Get(item.gameObject).onClick = onItemClick;
			UIEventListener.Get(item.m_btn_select).onClick = onSelectClick;
			
			mailDic[m_vo.id] = item;
		}
		
		m_grid_list.repositionNow = true ;
		
		// Shows the count over the capacity, e.g. 5 mails with maxCount 50 gives "5/50".
		m_txt_num.text = ""+mMailModel.mailList.Count+"/"+mMailModel.maxCount;
	}

	private void onSelectClick(GameObject go){
		// The select button is a direct child of the row, so the MailItem is found on its parent.
		MailVO vo = go.transform.parent.GetComponent<MailItem>().vo ;
		if( vo != null ){
			vo.isDelSelect = ! vo.isDelSelect ;
			// Keeps mailSelectIds in step with each VO's isDelSelect flag. The Contains checks
			// stop an id from being added twice.
			if( vo.isDelSelect && ! mailSelectIds.Contains(vo.id) ){
				mailSelectIds.Add(vo.id);
			}
			if( !vo.isDelSelect && mailSelectIds.Contains(vo.id) ){
				mailSelectIds.Remove(vo.id);
			}
			
			mailDic[vo.id].vo = vo;
			
		}
	}
	
	private void updateShowDel(bool isShowDel)
	{
		foreach(MailItem item in mailDic.Values){
			item.isShowDel = isShowDel;
		}
	}
	
	private void onItemClick(GameObject go) {
		MailVO vo = go.GetComponent<MailItem>().vo;
		if( vo != null ) {
			Common.ui.OpenPopUpWindow("UI/Mail/MailInfoPop", vo.id, true);
		}
	}
}
