/// <summary>
/// Tab label whose f_pop_type setter sets the title text and background sprite. A sendfrom tab
/// beside a sendto tab gets its background mirrored with x scale -1 and its own title. When alone,
/// it keeps normal scale and uses a different title. The setter reads isonlyOne, so set that first.
/// </summary>
public class FlowerPopTabItem : ToggleTab
{
	public UILabel m_txt_title;
	public UISprite m_s_bg;
    private bool mIsOnlyOne = false;
    private EFlowerPopTab m_f_pop_type;
    public bool isonlyOne{
        get { return mIsOnlyOne;}
        set { mIsOnlyOne = value;}
    }
	public EFlowerPopTab f_pop_type
	{
		get{
            return m_f_pop_type;
        }
		set
		{
            m_f_pop_type = value;
			switch(m_f_pop_type)
			{
			case EFlowerPopTab.sendto:
				m_txt_title.text = Lang.Get ("m_f_pop_tab_sendto");
				m_s_bg.spriteName = "tab_l01";
				m_s_bg.transform.localScale = new UnityEngine.Vector3(1,1,1);
				break;
			case EFlowerPopTab.sendfrom:
				m_s_bg.spriteName = "tab_l01";
				if (!mIsOnlyOne)
				{
					m_s_bg.transform.localScale = new UnityEngine.Vector3(-1,1,1);
					m_txt_title.text = Lang.Get ("m_f_pop_tab_sendfrom");
				}
				else
				{
					m_s_bg.transform.localScale = new UnityEngine.Vector3(1,1,1);
					m_txt_title.text = Lang.Get ("m_flower_pop_self_tab");
				}
				break;
			default:
				break;
            }
		}
	}
	
}
