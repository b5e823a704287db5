/*
 * Renders one chat message row from a ChatVO when its vo property is assigned; all the work
 * happens in that setter. Messages with tunnel 3 only get their content plus a bracketed time in
 * the info label. Every other tunnel sets the hf marker, name, time, sex sprite, avatar and frame,
 * and picks positions, pivots, sprites and background height. Avatar and frame textures arrive
 * through callbacks from Common.res or Common.imgDownload, so they may appear after the setter
 * returns.
 */
using UnityEngine;
using System.Globalization; 


public class ChatItem : MonoBehaviour
{
    public UILabel m_txt_name;
    public UILabel m_txt_time;
    public UISprite m_s_sex;
    public UILabel m_txt_info;
    public UITexture m_t_avatar;

    public GameObject m_go_lb;
    public GameObject m_normal;
    public GameObject m_s_lb;
    public UISprite m_s_bg;
    public UISprite m_s_time_bg;
    public UITexture m_s_avatar_k;
    public GameObject m_go_sys;
    public GameObject m_go_hf;
    public GameObject m_go_head;
    private ChatVO mvo;

    /// <summary>
    /// NGUI color tag put in front of the time text for ordinary messages; "[-]" closes it when the
    /// time string is built.
    /// </summary>
    private string n_time_color = "[006E98]";
    private Color n_color = new Color(43/255.0f,146/255.0f,190/255.0f);
    private Color horn_color = new Color(163/255.0f,65/255.0f,15/255.0f);
    private string horn_time_color = "[FFFFFF]";

    /// <summary>
    /// The setter reads fields of the value straight away, so it must not be null. Widgets that the
    /// chosen branch does not touch keep the state they had before.
    /// </summary>
    public ChatVO vo
    {
        get {
            return mvo;
        }
        set {
            mvo = value;
            CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
            if(mvo.tunnel == 3)
            {
                // mvo.time is divided by 1000 before ConvertIntToDatetime, e.g. 90000 becomes 90.
                // The invariant culture with "HH:mm" gives a 24-hour hours:minutes string.
                string time = MyTools.ConvertIntToDatetime(mvo.time/1000).ToString("HH:mm",culture);
                m_txt_info.text = mvo.content+"  ["+time+"]";
            }else
            {
                if(mvo.hf == 1)
                {
                    // The marker is shown only for messages from others whose hf is 1.
                    m_go_hf.SetActive(!mvo.isself);
                }else
                {
                    m_go_hf.SetActive(false);
                }
                string time_color = string.Empty;
                // Content is assigned before any printedSize check because NGUI measures the label
                // from its current text. Reading the size first would give the previous message's
                // size.
                m_txt_info.text = mvo.content;
                if(mvo.isself)
                {
                    // Own messages printed taller than 30 units are anchored top-left at x -230,
                    // or -245 for tunnel 5. Shorter ones are anchored top-right at x 320, or 160
                    // for tunnel 5.
                    if(m_txt_info.printedSize.y > 30)
                    {
                        if(mvo.tunnel == 5)
                        {
                            m_txt_info.transform.localPosition = new Vector3(-245,5,0);
                        }else
                        {
                            m_txt_info.transform.localPosition = new Vector3(-230,5,0);
                        }
                        m_txt_info.rawPivot = UIWidget.Pivot.TopLeft;
                        
                    }else
                    {
                        if(mvo.tunnel == 5)
                        {
                            m_txt_info.transform.localPosition = new Vector3(160,5,0);
                        }else
                        {
                            m_txt_info.transform.localPosition = new Vector3(320,5,0);
                        }
                        m_txt_info.rawPivot = UIWidget.Pivot.TopRight;
                        
                    }
                }

                // Tunnel 4 uses the horn sprites, horn name color and white time tag. It shifts
                // m_normal 100 units left for own messages and 100 right for others.
                if(mvo.tunnel == 4)
                {
                    m_go_lb.SetActive(true);
                    if(mvo.isself)
                    {
                        m_normal.transform.localPosition = new Vector3(-100,0,0);
                    }else
                    {
                        m_normal.transform.localPosition = new Vector3(100,0,0);

                    }
                    m_s_bg.spriteName = "horn_di";
                    m_s_time_bg.spriteName = "huangbiao";
                    m_s_lb.SetActive(true);
                    m_txt_name.text = mvo.speaker;
                    m_txt_name.color = horn_color;
                    time_color = horn_time_color+ MyTools.ConvertIntToDatetime(mvo.time/1000).ToString("HH:mm",culture) +"[-]";
                
                }else
                {
                    m_txt_name.text = mvo.speaker;
                    m_txt_name.color = n_color;
                    time_color = n_time_color+ MyTools.ConvertIntToDatetime(mvo.time/1000).ToString("HH:mm",culture) +"[-]";
                    m_go_lb.SetActive(false);
                    m_s_lb.SetActive(false);
                    // Tunnel 5 moves m_normal to x 70; the remaining tunnels put it at 0.
                    if(mvo.tunnel == 5)
                    {
                        m_normal.transform.localPosition = new Vector3(70,0,0);
                    }else
                    {
                        m_normal.transform.localPosition = new Vector3(0,0,0);

                    }
                    m_s_bg.spriteName = "n_di";
                    m_s_time_bg.spriteName = "lanbiao";
                }
                m_s_sex.spriteName = "sex_"+mvo.sex;
                // With a picId, a non-empty diyPicId downloads the avatar; otherwise the head icon
                // is loaded by picId and shown in its callback. The frame is loaded by avatar_k in
                // both cases. picId -1 clears and hides the avatar and hides m_go_sys.
                if(mvo.picId != -1)
                {
                    if(mvo.diyPicId != string.Empty)
                    {
                        Common.imgDownload.SetAsyncImage(mvo.diyPicId,m_t_avatar,0);
                        Common.res.GetHeadKuang(mvo.avatar_k,(asset)=>{
                            m_s_avatar_k.mainTexture = asset as Texture;
                        });
                    }else
                    {
                        Common.res.GetHeadIconPicId(mvo.picId,(asset)=>{
                            m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                            m_t_avatar.gameObject.SetActive(true);
                        });
                        Common.res.GetHeadKuang(mvo.avatar_k,(asset)=>{
                            m_s_avatar_k.mainTexture = asset as Texture;
                        });
                    }
                }else
                {
                    m_go_sys.SetActive(false);
                    m_t_avatar.GetComponent<UITexture>().mainTexture = null;
                    m_t_avatar.gameObject.SetActive(false);
                }
                m_txt_time.text = time_color;
                // Labels printed 40 units or taller get a 90-high background and the head moved to
                // y -7. Shorter ones get 70 and y 10, and x is kept.
                if(m_txt_info.printedSize.y >= 40f)
                {
                    m_s_bg.height = 90;
                    m_go_head.transform.localPosition = new Vector3(m_go_head.transform.localPosition.x,-7f,0);

                }else
                {
                    m_s_bg.height = 70;
                    m_go_head.transform.localPosition = new Vector3(m_go_head.transform.localPosition.x,10f,0);

                }
            }
        }
    }
}
