/*
 * Popup that lists recent login names and reports the one chosen. OnShow clears the shared
 * JJIOSAccountVO.login_account_list and asks JJSDKAndroidTool for names. The answer arrives as a
 * "jj_user_list_get" notification whose body is a JSON array string. setlist fills the list and
 * builds one JJIOSAccountItem per name; clicking an item sends "vv_jj_select_phone_succ" with that
 * name and closes the popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using Game.FrameWork.Interfaces;

public class JJIOSSelectAccPop : GWindow, INoticeResponder 
{
	public UIScrollView m_scroll_view;
	public UIGrid m_grid_list;	
	public GameObject m_btn_close;

	private IList<string> _noticeList = new string[]{
		"jj_user_list_get"
	};
	
	
	void Awake()
	{
 		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}
	
	private void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName) ;
	}
	
	public override void OnShow( object data=null)
	{
		JJIOSAccountVO.login_account_list.Clear();
		
		androidupdatelist();
	}
	
	
    public IList<string> NotificationList()
    { 
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
			case "jj_user_list_get": 
				setlist( note.Body as string);
				break;
		}
    }
	
	private void iosupdatelist()
	{
		string uidsStr = IOSTools.getRecentLoginNames();
		setlist(uidsStr);
	}
	
	/// <summary>
	/// Each array element is turned into a string with ToString, and empty ones are skipped, so a
	/// body of ["x","","y"] adds two names. A parse error is swallowed and keeps any names added
	/// before it. initList runs even for an empty or failed body.
	/// </summary>
	private void setlist(string loginnames)
	{
		if (loginnames != string.Empty)
		{
			try
			{
				var jd = LitJson.JsonMapper.ToObject(new LitJson.JsonReader(loginnames));
				for (int i = 0; i < jd.Count; ++i)
				{
					string ln = jd[i].ToString();
					if (ln != string.Empty)
					{
						JJIOSAccountVO.login_account_list.Add(ln);
					}
				}
			}
			catch
			{
			}
		}
		
		initList();
	}
	
	private static void androidupdatelist() 
	{
		JJSDKAndroidTool.getRecentLoginNames();
		
	}
	
	public override void OnHide()
	{
		// 释放list中的UI
		MyTools.DestroyChildren(m_grid_list.gameObject) ;
		m_scroll_view.ResetPos();
	}
	
	private void initList()
	{
		// With no names, the popup closes itself at once.
		if( JJIOSAccountVO.login_account_list.Count == 0 )
		{
			// 没有初始化数据则关闭改UI
			Common.ui.ClosePopUpWinByName(winName);
		}
		else
		{
			MyTools.DestroyChildren(m_grid_list.gameObject) ;
			m_scroll_view.ResetPos();
			for( int i=0; i<JJIOSAccountVO.login_account_list.Count; ++i )
			{
				JJIOSAccountItem item = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/JJIOS/JJIOSAccountItem").GetComponent<JJIOSAccountItem>();
				item.s_phone = JJIOSAccountVO.login_account_list[i];
				UIEventListener.Get(item.gameObject).onClick = onItemClick; 
			}
			m_grid_list.repositionNow = true;
		}
	}
	
	private void onItemClick(GameObject go)
	{
		JJIOSAccountItem item = go.GetComponent<JJIOSAccountItem>();
		if( item != null )
		{
			Common.facade.SendNotification("vv_jj_select_phone_succ", item.s_phone);
			Common.ui.ClosePopUpWinByName(winName) ;
		}
	}
}
