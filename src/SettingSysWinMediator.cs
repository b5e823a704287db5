/*
 * System settings tab. It toggles battle and main music on Common.audio, switches battle quality
 * (saved in PlayerPrefs), turns private-message blocking on and off through a server request,
 * clears the image cache and opens notices. OnShow redraws every indicator from the current state.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;
using Ionic.Zlib;

public class SettingSysWinMediator : GWindow
{

	public GameObject m_go_b_open;
	public GameObject m_go_b_close;

	public GameObject m_go_m_open;
	public GameObject m_go_m_close;

	public GameObject m_go_pm_open;
	public GameObject m_go_pm_close;

	public GameObject m_go_pz_high;
	public GameObject m_go_pz_low;

	public GameObject m_btn_battle;
	public GameObject m_btn_main;
	public GameObject m_btn_pm;
	public GameObject m_btn_pz;
	public GameObject m_btn_clear;

    public GameObject m_btn_gonggao;
    public GameObject m_s_notice_tip;

	private InfoModel mInfoModel;

	void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;

		UIEventListener.Get(m_btn_main).onClick = onMainClick;
		UIEventListener.Get(m_btn_battle).onClick = onBattleClick;
		UIEventListener.Get(m_btn_pm).onClick = onPmClick;
		UIEventListener.Get(m_btn_pz).onClick = onPzClick;
		UIEventListener.Get(m_btn_clear).onClick = onClearClick;
        UIEventListener.Get(m_btn_gonggao).onClick = onGonggaoClick;

	}

    void onGonggaoClick (GameObject go)
    {
        m_s_notice_tip.SetActive(false);
        Common.ui.OpenPopUpWindow("UI/Common/NoticePop",null);
    }

    void onNoticeUpdate ()
    {
        bool res1 = ClientSocketState.gm_player_notice_update == 0 ? false : true;
        // The notice dot needs a nonzero notice counter and notices turned on.
        m_s_notice_tip.SetActive(res1 && Common.isShowNotice);
    }

	void onBattleClick(GameObject go)
	{
		Common.audio.isPlayBattleBGM = !Common.audio.isPlayBattleBGM;
		setBattleBtn();
	}

	void setBattleBtn()
	{
		m_go_b_close.SetActive(!Common.audio.isPlayBattleBGM);
		m_go_b_open.SetActive(Common.audio.isPlayBattleBGM);
	}

	void onMainClick(GameObject go)
	{
		Common.audio.isPlayMainBGM = !Common.audio.isPlayMainBGM;
		setMainBtn();
	}
	
	void setMainBtn()
	{
		m_go_m_close.SetActive(!Common.audio.isPlayMainBGM);
		m_go_m_open.SetActive(Common.audio.isPlayMainBGM);
	}

	void onPzClick(GameObject go)
	{
		// Only 0 and 1 swap; any other value is saved unchanged.
		if(Common.battleQuality == 1)
		{
			Common.battleQuality = 0;
		}
		else if(Common.battleQuality==0)
		{
			Common.battleQuality = 1;
		}

		PlayerPrefs.SetInt("battleQuality",Common.battleQuality);
		setBattleQualityBtn();
	}

	void setBattleQualityBtn()
	{
		bool res = Common.battleQuality == 1 ? true : false;
		m_go_pz_high.SetActive(res);
		m_go_pz_low.SetActive(!res);
	}

	/// <summary>
	/// The new blocking state is written to the model and screen first, then sent to the server.
	/// Values other than 0 and 1 are sent as they are.
	/// </summary>
	private void onPmClick(GameObject go)
	{
		int pingbi = mInfoModel.selfRoleVO.pingbiState;

		if(pingbi == 0)
		{
			pingbi = 1;
		}
		else if(pingbi==1)
		{
			pingbi = 0;
		}

		setPmBtn(pingbi);
		mInfoModel.DoDoubleFriendPingbiAsk(pingbi);
	}

	private void setPmBtn(int pingbi)
	{
		// Also writes the state into the role data, so the OnShow call writes back the same value.
		mInfoModel.selfRoleVO.pingbiState = pingbi;
		bool res = pingbi == 1 ? true : false;
		m_go_pm_open.SetActive(res);
		m_go_pm_close.SetActive(!res);
	}

	void onClearClick(GameObject go)
	{
		Common.imgDownload.clearImg(true);
	}

	public override void OnShow(object data)
	{
		setBattleBtn();
		setMainBtn();
		setBattleQualityBtn();
		setPmBtn(mInfoModel.selfRoleVO.pingbiState);
        // The notice button is hidden entirely while notices are turned off.
        m_btn_gonggao.SetActive(Common.isShowNotice);
        onNoticeUpdate();
	}
}
