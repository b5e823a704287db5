/*
 * Fills one row of the end-of-battle result list from a SnakeOverVO. Assigning vo writes the rank,
 * nick, weight score, kills, exp and coin to the labels, and starts the avatar and frame texture
 * loads, which finish later in callbacks. BattleOverWinMediator sets vo on its self row and on
 * each row it creates, then reads vo back when a row is clicked.
 */
using UnityEngine;

public class BattleOverItem : MonoBehaviour
{
	public UILabel m_txt_rank;
	public UILabel m_txt_nick;
	public UILabel m_txt_score;
	public UILabel m_txt_kill;
	public UILabel m_txt_exp;
	public UILabel m_txt_coin;
	public UITexture m_t_avatar;
    public UISprite m_s_rank_bg;
    public UISprite m_s_sex;
    public UISprite m_s_bg;
    public GameObject m_go_sys;
    public UITexture m_s_avatar_k;


    private SnakeOverVO mvo;
    public SnakeOverVO vo
    {
        get { return this.mvo; }
        set
        {
            this.mvo = value;

            // Ranks up to 3 show a sprite named from the rank and blank the text, so rank 2 gives
            // "rank_2". A rank of 0 or below would also take this branch.
            if (mvo.rank <= 3)
            {
                m_s_rank_bg.spriteName = "rank_" + mvo.rank.ToString();
                m_s_rank_bg.MakePixelPerfect();
                m_txt_rank.text = string.Empty;
                m_s_rank_bg.gameObject.SetActive(true);
            }
            else
            {
                m_txt_rank.text = mvo.rank.ToString();
                m_s_rank_bg.gameObject.SetActive(false);
            }
            // The sex sprite is optional; when it is not assigned, it is skipped.
            if (m_s_sex != null)
            {
                m_s_sex.spriteName = "sex_" + mvo.sex;
            }

            m_txt_nick.text = mvo.nick.ToString();
            // maxLen is truncated to int before WeightFormat turns it into the score text.
            m_txt_score.text = MyTools.WeightFormat((int)mvo.maxLen);
            m_txt_kill.text = mvo.killnum.ToString();
            m_txt_exp.text = mvo.exp.ToString();
            m_txt_coin.text = mvo.coin.ToString();


            // A custom picture id that is not the empty string is downloaded asynchronously.
            // Otherwise a built-in head icon is loaded by picId, and the avatar is activated only
            // when that callback runs.
            if (mvo.diyPicId != string.Empty)
            {
                Common.imgDownload.SetAsyncImage(mvo.diyPicId, m_t_avatar);
            }
            else
            {
                Common.res.GetHeadIconPicId(mvo.picId, (UnityEngine.Object asset) =>
                {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_avatar.gameObject.SetActive(true);
                });
            }

            // The frame texture loads on its own, whichever avatar path was taken.
            Common.res.GetHeadKuang(mvo.avatar_k, (UnityEngine.Object asset) =>
            {
                m_s_avatar_k.mainTexture = asset as Texture;
            });

        }
    }
}
