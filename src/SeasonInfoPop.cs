/*
 * Pop-up for one season entry. OnShow parses its data as an int key into the static season table.
 * If the key is found, it shows that entry's description and loads a season info asset into the
 * info layer; OnHide clears both.
 */
using UnityEngine;

public class SeasonInfoPop : GWindow
{
	public GameObject m_btn_close;
	public GameObject m_btn_top_close;
	public GameObject m_info_layer;
	public UILabel m_txt_cur_info;

	private int curduanwei = 0;

	void Awake()
	{
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_top_close).onClick = onCloseClick;
	}
	
	private void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);	
	}

	public override void OnShow (object data = null)
	{
		if (data != null)
		{
			curduanwei = int.Parse(data.ToString());
			if (StaticDataModel.mStaticSeasonDic.ContainsKey(curduanwei))
			{
				SeasonStaticVO vo = StaticDataModel.mStaticSeasonDic[curduanwei];
				m_txt_cur_info.text = vo.desc;
				
				// Clearing first leaves only one loaded copy in the layer per show.
				MyTools.DestroyChildren(m_info_layer);
				Common.res.GetSeasonInfo((Object asset) => {
					GameObject go = asset as GameObject;
					Common.res.AddChildNotWindows(m_info_layer,go);
				});
			}
		}
	}

	public override void OnHide ()
	{
		curduanwei = 0;
		MyTools.DestroyChildren(m_info_layer);
	}
}
