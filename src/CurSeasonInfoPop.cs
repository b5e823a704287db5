/*
 * Pop-up that shows the description of the SeasonRankVO passed to OnShow, read from its localvo,
 * and closes itself through the close button wired in Awake.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;

public class CurSeasonInfoPop : GWindow
{
	public UILabel m_txt_cur_info;
	public GameObject m_btn_close;

	private SeasonRankVO mvo;
	public CurSeasonInfoPop()
	{
	}
	
	void Awake()
	{
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}

	private void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);	
	}

	public override void OnShow (object data = null)
	{
		mvo = data as SeasonRankVO;
		m_txt_cur_info.text = mvo.localvo.desc;
	}
}
