/*
 * Shows one leaderboard row. Setting vo copies a RankVO into the name, room, sex, status, place,
 * score and avatar widgets. Images are loaded through callbacks and appear when they finish.
 */
using UnityEngine;

public class RankItem : MonoBehaviour
{
	public UILabel m_txt_name;
	public UISprite m_s_room;
	public UILabel m_txt_rank;

	public UILabel m_txt_count;

	public UILabel m_txt_state;
	public UISprite m_s_rank;

	public UITexture m_t_avatar;
	public UISprite m_s_sex;

	public GameObject m_go_sys;
    public UITexture m_s_avatar_k;

	private RankVO mvo;
	public RankVO vo
	{
		get {return mvo;}
		set
		{
			mvo = value;
			m_txt_name.text = mvo.nick.ToString();
			m_s_room.spriteName = "MS_" + mvo.roomType;
			m_s_sex.spriteName = "sex_" + mvo.sex;

			int type = 0;
			
			// roomType -1 means not in a room, shown in grey. Any other value counts as in a room,
			// shown in green.
			if(mvo.roomType == -1)
			{
				type = 0;
			}
			else
			{
				type = 1;
			}
			
			string key = "role_state_" + type;
			
			string state_str = string.Empty;
			if(type == 0)
			{
				state_str = "[494949]" + Lang.Get(key) + "[-]";
			}
			else
			{
				state_str = "[2D692D]" + Lang.Get(key) + "[-]";
				// Trace by room: -1 gives role_state_0; 5 gives role_state_2; 3 keeps
				// role_state_1; any other value gives the is-playing tip.
				if(mvo.roomType == 5)
				{
					state_str = "[2D692D]" + Lang.Get("role_state_2") + "[-]";
				}
				if(mvo.roomType != -1 && mvo.roomType != 3 && mvo.roomType != 5)
				{
					state_str = "[2D692D]" + Lang.Get("role_isplaying_tip") + "[-]";
				}
			}

			m_txt_state.text = state_str;

			// Places 1 to 3 get a medal sprite named rank_N and an empty number label; lower
			// places show the number.
			if(mvo.rank <= 3)
			{
				m_s_rank.spriteName = "rank_" + mvo.rank;
				m_s_rank.gameObject.SetActive(true);
				m_s_rank.MakePixelPerfect();
				m_txt_rank.text = string.Empty;
			}
			else
			{
				m_s_rank.gameObject.SetActive(false);
				m_txt_rank.text = mvo.rank.ToString();
			}
			m_txt_state.gameObject.SetActive(true);
			// ranktype picks the score prefix. Type 2 formats the count as weight, and type 5 also
			// hides the status label. Any other type leaves the count text as it was.
			switch(mvo.ranktype)
			{
			case 0:
				m_txt_count.text = Lang.Get("txt_lv_tip") + mvo.count.ToString();
                break;
			case 2:
                m_txt_count.text = Lang.Get("txt_weight_tip") + MyTools.WeightFormat(mvo.count);
				break;
			case 1:
				m_txt_count.text = Lang.Get("txt_win_tip") + mvo.count.ToString();
				break;
			case 5:
				m_txt_count.text = Lang.Get("m_zan_mlb_tip") + mvo.count.ToString();
				m_txt_state.gameObject.SetActive(false);
				break;
			case 4:
				m_txt_count.text = Lang.Get("txt_kill_tip") + mvo.count.ToString();
				break;
			case 6:
				m_txt_count.text = Lang.Get("m_fans_tab_tip") + mvo.count.ToString();
				break;
			}

			// A non-empty custom picture id is downloaded; otherwise the built-in head icon for
			// picId is loaded. The frame is loaded either way.
			if(mvo.diyPicId != string.Empty)
			{
				Common.imgDownload.SetAsyncImage(mvo.diyPicId,m_t_avatar);
			}
			else
			{
				Common.res.GetHeadIconPicId(mvo.picId ,asset => {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
					m_t_avatar.gameObject.SetActive(true);
				});
			}

            Common.res.GetHeadKuang(mvo.avatar_k ,asset => {
                m_s_avatar_k.mainTexture = asset as Texture;
            });
		}
	}

}
