/*
 * Shows the selected role's profile card (avatar, frame, name, level, stat labels, sex, country
 * and city) and a list of season entries. Both parts read the InfoModel fetched in Awake. OnShow
 * clears the fields to placeholders and registers for two notices. If the model already holds a
 * role with a positive id, it fills both parts at once; otherwise the success notices fill them
 * later through NotifyHandler. Clicking a season entry opens a detail pop-up with that entry's id
 * and jifen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
public class BattleInfoPopMediator : GWindow,INoticeResponder
{
	public GameObject m_go_diy_photo;
	public UITexture m_t_avatar;
	public UILabel m_txt_name;
	public UILabel m_txt_lv;
	public UILabel m_txt_lszc;
	public UILabel m_txt_zdjs;
	public UILabel m_txt_gjzs;
	public UILabel m_txt_jszs;
	public UISprite m_s_sex;
	public UITexture m_t_coutry;
	public UILabel m_txt_Ip;
	public GameObject m_go_hf;
	public UIScrollView m_scroll_view;
	public UIGrid m_grid_list;
	public UITexture m_s_avatar_k;

	private InfoModel mInfoModel;
	/// <summary>
	/// Notice types this responder handles; NotifyHandler sends the first to updateInfo and the
	/// second to updateList.
	/// </summary>
	private IList<string> _noticeList = new string[]{
		"mv_get_other_role_succ",
		"mv_get_season_info_succ"
	};

	public BattleInfoPopMediator()
	{
	}

	void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch(note.Type) 
		{
		case "mv_get_other_role_succ":
			updateInfo();
			break;
		case "mv_get_season_info_succ":
			updateList();
			break;
		default:
			break;
		}
	}
	
	public override void OnShow (object data = null)
	{
		clearInfo();
		Common.facade.RegisterResponder(this);
		// The role id check keeps the card on placeholders until a real role is loaded;
		// mv_get_other_role_succ fills it then.
		if (mInfoModel.roleInfoVOSelect != null && mInfoModel.roleInfoVOSelect.roleId > 0)
		{
			updateInfo();
			updateList();
		}
	}

	public override void OnHide ()
	{
		clearInfo();
		Common.facade.RemoveResponder(this);
	}
	
	private void clearInfo()
	{
		// Runs on both show and hide, so a reopened window never shows the previous role's data
		// while the new one loads.
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
		m_txt_name.text = "--";
		m_txt_lv.text = "--";
		m_txt_Ip.text = "--";
		m_txt_lszc.text = "--";
		m_txt_zdjs.text = "--";
		m_txt_gjzs.text = "--";
		m_txt_jszs.text = "--";
		m_go_hf.SetActive(false);
	}

	private void updateInfo()
	{
		// Unity's overloaded equality makes a destroyed component compare equal to null, so a
		// notice that arrives after the window object is gone returns here.
		if (this == null)
		{
			return;
		}
		// A non-empty diyPicId means a custom picture downloaded by id; otherwise the built-in
		// head icon for picId is loaded and applied in the callback.
		if (mInfoModel.roleInfoVOSelect.diyPicId != string.Empty)
		{
			Common.imgDownload.SetAsyncImage(mInfoModel.roleInfoVOSelect.diyPicId, m_t_avatar, 2);
		}
		else
		{
			Common.res.GetHeadIconPicId(mInfoModel.roleInfoVOSelect.picId,(Object asset)=>{
				m_t_avatar.mainTexture = asset as UnityEngine.Texture;
				m_t_avatar.gameObject.SetActive(true);
			});
		}
		Common.res.GetHeadKuang(mInfoModel.roleInfoVOSelect.avatar_k,(Object asset)=>{
			m_s_avatar_k.mainTexture = asset as UnityEngine.Texture;
		});
		m_txt_name.text=mInfoModel.roleInfoVOSelect.nick;
		m_txt_lv.text=mInfoModel.roleInfoVOSelect.lv.ToString();
		m_txt_lszc.text=MyTools.WeightFormat(mInfoModel.roleInfoVOSelect.maxWeight);
		m_txt_zdjs.text=mInfoModel.roleInfoVOSelect.killMax.ToString();
		m_txt_gjzs.text=mInfoModel.roleInfoVOSelect.winCount.ToString();
		m_txt_jszs.text=mInfoModel.roleInfoVOSelect.killSum.ToString();
		// The sprite name is built from the raw value, e.g. sex 1 gives "sex_1".
		m_s_sex.spriteName = "sex_" + mInfoModel.roleInfoVOSelect.sex;
		// With no country id, the flag and city are blanked rather than left as "--".
		if (mInfoModel.roleInfoVOSelect.country_id != string.Empty)
		{
			Common.res.GetCountry(mInfoModel.roleInfoVOSelect.country_id,(Object asset)=>{
				m_t_coutry.mainTexture = asset as UnityEngine.Texture;
			});
			m_txt_Ip.text=mInfoModel.roleInfoVOSelect.city;
		}
		else
		{
			m_t_coutry.mainTexture = null;
			m_txt_Ip.text=string.Empty;
		}
		
		if (mInfoModel.roleInfoVOSelect.hf == -1 || mInfoModel.roleInfoVOSelect.hf == 0)
		{
			m_go_hf.SetActive(false);
		}
		else
		{
			m_go_hf.SetActive(true);
		}
	}

	private void updateList()
	{
		if (this == null)
		{
			return;
		}
		// Old entries are destroyed first, so repeated notices rebuild the list rather than append
		// to it; repositionNow then lays out the new children.
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
		for (int i=0; i<mInfoModel.seasonList.Count; i++)
		{
			SeasonItem item = Common.res.AddChildLocal(m_grid_list.gameObject,"UI/Social/SeasonItem").GetComponent<SeasonItem>();
			item.vo = mInfoModel.seasonList[i];
			UIEventListener.Get(item.gameObject).onClick = onItemClick;
		}
		m_grid_list.repositionNow = true;
	}

	private void onItemClick(GameObject go)
	{
		SeasonVO vo = go.GetComponent<SeasonItem>().vo;
		if (vo != null)
		{
			Hashtable ht = new Hashtable();
			ht["duanwei"] = vo.id;
			ht["jifen"] = vo.jifen;
			Common.ui.OpenPopUpWindow("UI/Social/SeasonInfoShowPop",ht,true);
		}
	}
}
