/*
 * Settings tab that switches which side the battle buttons sit on. The choice is stored in
 * Common.battleBtnLeft and saved under PlayerPrefs key "battleBtnLeft". OnShow and every click
 * redraw the two markers from that value.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;
using Ionic.Zlib;

public class SettingPosWinMediator : GWindow
{
	public GameObject m_go_js_left;
	public GameObject m_go_js_right;
	public GameObject m_btn_js;
	
	private InfoModel mInfoModel;
	
	void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
		
		UIEventListener.Get(m_btn_js).onClick = onJSClick;
	}
	
	void onJSClick(GameObject go)
	{
		// Only 0 and 1 swap; any other value is saved unchanged.
		if(Common.battleBtnLeft == 1)
		{
			Common.battleBtnLeft = 0;
		}
		else if(Common.battleBtnLeft == 0)
		{
			Common.battleBtnLeft = 1;
		}
		
		PlayerPrefs.SetInt("battleBtnLeft",Common.battleBtnLeft);
		setBattleBtnLeft();
	}
	
	void setBattleBtnLeft()
	{
		// A value of 1 shows the right marker and hides the left one.
		bool res = Common.battleBtnLeft == 1 ? true : false;
		m_go_js_right.SetActive(res);
		m_go_js_left.SetActive(!res);
	}
	
	public override void OnShow(object data)
	{
		setBattleBtnLeft();
	}
}
