/*
 * Ranking-list row filled by assigning vo: name, level, sex, count, avatar, frame, an info line
 * for some rank types, and a rank badge or number. isFlower chooses between two child objects. The
 * vo setter reapplies that choice at its end, so the two may be set in either order.
 */
using UnityEngine;

public class FlowerRankItem : MonoBehaviour
{
	//子组件
	public UILabel m_txt_name;
	public UILabel m_txt_lv;
	public UILabel m_txt_count;
	public UITexture m_t_avatar;
	public UISprite m_s_sex;	
	public GameObject m_go_sys;
	public GameObject m_go_flower;
	public GameObject m_go_other;
	public UILabel m_txt_info;
	public UITexture m_s_avatar_k;

	public UISprite m_s_rank;
	public UILabel m_txt_rank;

	private FlowerRankVO mvo;
	private bool mIsFlower = true;
	
	public bool isFlower
	{
		set
		{
			mIsFlower = value;
			m_go_flower.SetActive(mIsFlower);
			m_go_other.SetActive(!mIsFlower);
		}
	}
	
	public FlowerRankVO vo
	{
		get {return mvo;}
		set
		{
			mvo = value;

			m_go_flower.SetActive(false);
			m_go_other.SetActive(false);

			m_txt_name.text=mvo.nick.ToString();
			m_txt_lv.text=Lang.Get("txt_lv_tip")+mvo.lv;
			m_s_sex.spriteName = "sex_" + mvo.sex;
			m_txt_count.text=("x")+mvo.count;
			if(mvo.diyPicId != string.Empty)
			{
				Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar, 0);
			}
			else
			{
				Common.res.GetHeadIconPicId(mvo.picId,(Object asset)=>{
					m_t_avatar.GetComponent<UITexture>().mainTexture = asset as UnityEngine.Texture;
					m_t_avatar.gameObject.SetActive(true);
				});
			}
			Common.res.GetHeadKuang(mvo.avatar_k,(Object asset)=>{
				m_s_avatar_k.mainTexture = asset as UnityEngine.Texture;
			});

			m_txt_info.text = string.Empty;
			// Only rank types 4 and 6 get an info line, each with its own localized prefix
			// followed by count; other types stay empty.
			switch (mvo.ranktype)
			{
			case 4:
				m_txt_info.text = Lang.Get("txt_kill_tip") + mvo.count.ToString();
				break;
			case 6:
				m_txt_info.text = Lang.Get("m_fans_tab_tip") + mvo.count.ToString();
				break;
			default:
				break;
			}
			
			// Ranks up to 3 use a badge sprite, e.g. rank 2 gives "rank_2", sized by
			// MakePixelPerfect; higher ranks show the number as text.
			if(mvo.rank<=3)
			{
				m_s_rank.spriteName="rank_" + mvo.rank;
				m_s_rank.gameObject.SetActive(true);
				m_s_rank.MakePixelPerfect();
				m_txt_rank.text = string.Empty;
			}
			else
			{
				m_s_rank.gameObject.SetActive(false);
				m_txt_rank.text=mvo.rank.ToString();
			}
			
			m_go_flower.SetActive(mIsFlower);
			m_go_other.SetActive(!mIsFlower);
		}
	}
}
