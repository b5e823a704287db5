/*
 * One entry in the looping avatar store list. Setting vo hides both the role and random roots,
 * then shows one of them. Id -1 is the random entry, which only loads its picture. Any other id
 * loads its head picture and fills the name, price with day length, cost sprite and owned-status
 * label. The label is placed just right of the name's printed width, and the buy button is hidden
 * for permanently owned avatars.
 */
using UnityEngine;

public class StoreRoleItem : UIScrollViewLooperElement {
    
    public GameObject m_btn_buy;
    public UILabel m_txt_name;
    public UITexture m_t_pic;
    public UILabel m_txt_last_day;
    public UILabel m_txt_cost;
    public UISprite m_s_icon;
    
    public GameObject m_go_select;
    
    public GameObject m_go_role;
    
    public GameObject m_go_random;
    public UITexture m_t_random_pic;
    
    AvatarVO mvo;
    public override object vo{
        get{
            return mvo;
        }
        set{
            // The value must be an AvatarVO. Any other type leaves mvo null, and the next line
            // throws.
            mvo = value as AvatarVO;
            m_go_role.SetActive(false);
            m_go_random.SetActive(false);
            m_go_select.SetActive(mvo.isCurSelect);
            if( mvo.id == -1){
                // The texture is assigned in the callback, whenever GetHeadPicId delivers the
                // asset.
                Common.res.GetHeadPicId(mvo.id,(asset)=>{
                    m_t_random_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_random_pic.gameObject.SetActive(true);
                });
                
                m_go_random.SetActive(true);
            }else{
                m_go_role.SetActive(true);
                Common.res.GetHeadPicId(mvo.local.picId,(asset)=>{
                    m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_pic.gameObject.SetActive(true);
                });
                m_txt_name.text = mvo.local.name;
                //显示天数
                string daystr = string.Empty;
                // A local time of -1 means a permanent avatar; otherwise the number of days is
                // shown. For example, 30 gives "/30" followed by the "txt_day" text.
                if(mvo.local.time == -1){
                    daystr = "/" + Lang.Get("txt_day_forever");
                }else{
                    daystr = "/" + mvo.local.time + Lang.Get("txt_day");
                }
                m_btn_buy.SetActive(true);
                // The buy button is hidden only when the avatar is owned and lastDay is -1. Owned
                // avatars with limited days can still be bought again.
                if(mvo.isGet && mvo.lastDay == -1){
                    m_btn_buy.SetActive(false);
                }
                
                // Both cost types show the same text; only the sprite differs. Other cost types
                // keep the previous text and sprite.
                if(mvo.local.costType == 0){
                    m_txt_cost.text = mvo.local.cost.ToString() + daystr;
                    m_s_icon.spriteName = "zuans";
                }else if(mvo.local.costType == 1){
                    m_txt_cost.text = mvo.local.cost.ToString() + daystr;
                    m_s_icon.spriteName = "jinb";
                }
                m_s_icon.MakePixelPerfect();
                m_s_icon.transform.localScale = new Vector3(0.7f,0.7f,1);
                
                m_txt_last_day.text = string.Empty;
                // Places the days label 10 units past the end of the printed name. For example,
                // name x -50 with a printed width of 80 gives x 40.
                float txt_x = m_txt_name.transform.localPosition.x;
                float name_x = m_txt_name.printedSize.x;
                float to_x = name_x + 10;
                m_txt_last_day.transform.localPosition = new Vector3(txt_x + to_x,m_txt_last_day.transform.localPosition.y,m_txt_last_day.transform.localPosition.z);
                // The label is cleared above, so avatars the player does not own show no status.
                if(mvo.isGet){
                    if(mvo.lastDay == -1){
                        m_txt_last_day.text = Lang.Get("txt_day_already_forever");
                    }else{
                        m_txt_last_day.text = Lang.Get("txt_day_already_have",mvo.lastDay);
                    }
                }

            }
        }
    }
    
    /// <summary>
    /// Refreshes only the highlight from isCurSelect, without reloading pictures.
    /// </summary>
    public void updateSelect(){
        m_go_select.SetActive(mvo.isCurSelect);
    }
}
