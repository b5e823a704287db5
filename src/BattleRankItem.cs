/*
 * Displays one entry of a rank list: a nick and a formatted number, with the rank shown either as
 * a top-three sprite or as text. Setting isSelfRank colours the nick and number green, or white
 * when false. setRank applies that colour again on every call. id is only stored and drives no
 * display.
 */
using UnityEngine;

public class BattleRankItem : MonoBehaviour
{

	public UILabel m_txt_rank;
	public UILabel m_txt_nick;
	public UILabel m_txt_num;
    public UISprite m_s_rank_bg;
    private bool mIsSelfRank = false;
    public bool isSelfRank
    {
        get { return this.mIsSelfRank; }
        set
        {
            this.mIsSelfRank = value;
            setColor();
        }
    }
    private void setColor()
    {
        if (mIsSelfRank)
        {
            this.m_txt_nick.color = Color.green;
            this.m_txt_num.color = Color.green;
        }
        else
        {
            this.m_txt_nick.color = Color.white;
            this.m_txt_num.color = Color.white;
        }
    }
    
    /// <summary>
    /// Starts at -1 until a caller assigns an id.
    /// </summary>
    private long mId = -1;
    public long id
    {
        get { return this.mId; }
        set { this.mId = value; }
    }
    private string mNick = string.Empty;
    public string nick
    {
        get { return this.mNick; }
        set
        {
            this.mNick = value;
            this.m_txt_nick.text = this.mNick;
        }
    }

    private int mNum = 0;
    /// <summary>
    /// Each setter writes to its label at once, so the label always matches the stored value.
    /// </summary>
    public int num
    {
        get { return this.mNum; }
        set
        {
            this.mNum = value;
            // Negative values blank the label; zero and above go through WeightFormat.
            if (mNum >= 0)
            {
                this.m_txt_num.text = MyTools.WeightFormat(mNum); 
               
            }
            else
            {
                this.m_txt_num.text = string.Empty;
            }
        }
    }
    /// <summary>
    /// Becomes false after the first setRank call. The sprite's visibility, pixel-perfect size and
    /// 0.4 scale are therefore set only once; later calls change only the sprite name or the rank
    /// text.
    /// </summary>
    private bool isfisrtTime = true;
    public void setRank(int rank)
    {
        setColor();
        //记录排名
        if (rank <= 3)
        {
            // Ranks 1 to 3 pick sprites rank_1 to rank_3 and clear the text label.
            m_s_rank_bg.spriteName = "rank_" + rank;
            m_txt_rank.text = string.Empty;
            if (isfisrtTime)
            {
                m_s_rank_bg.gameObject.SetActive(true);
                m_s_rank_bg.MakePixelPerfect();
                m_s_rank_bg.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                isfisrtTime = false;
            }
        }
        else
        {
            // Ranks above 3 are shown as plain text.
            m_txt_rank.text = rank.ToString();
            if (isfisrtTime)
            {
               
                m_s_rank_bg.gameObject.SetActive(false);
                isfisrtTime = false;
            }
        }
    }
}
