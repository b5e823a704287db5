/*
 * A single shop entry in the item store list. Setting vo fills the name, description and price
 * labels, picks a cost sprite from costType and an icon from the item type. isSelect toggles the
 * highlight object.
 */
using UnityEngine;

public class StoreDJItem : MonoBehaviour {
    
    public UILabel m_txt_name;
    public UILabel m_txt_desc;
    public UISprite m_s_icon;
    public UISprite m_s_cost;
    public UILabel m_txt_cost;
    
    public GameObject m_go_select;
    
    private bool mIsSelect;
	public bool isSelect{
		// Write-only: the stored value is also reapplied whenever vo is assigned.
		set{
			mIsSelect = value;
			m_go_select.SetActive(mIsSelect);
		}
	}
    
    StoreDJVO mvo;
    public StoreDJVO vo{
        get{
            return mvo;
        }
        set{
            mvo = value;
            m_txt_name.text = mvo.local.name;
            m_txt_desc.text = mvo.local.desc;
            m_txt_cost.text = mvo.local.price.ToString();
            
            // Cost types other than 0 and 1 leave the previous sprite name in place.
            if(mvo.local.costType == 0){
                m_s_cost.spriteName = "zuans";
            }else if(mvo.local.costType == 1){
                m_s_cost.spriteName = "jinb";
            }
            m_s_cost.MakePixelPerfect();
            m_s_icon.transform.localScale = Vector3.one;
            // Only types 12 and 13 set an icon sprite; any other type keeps whatever sprite the
            // prefab had.
            switch(mvo.local.type){
            case 12:
                m_s_icon.spriteName = "flower";
                m_s_icon.MakePixelPerfect();
                break;
            case 13:
                m_s_icon.spriteName = "xiaolaba";
                m_s_icon.MakePixelPerfect();
                break;
            }

            
            // Keeps the highlight in step with the last isSelect value, which is false until set.
            m_go_select.SetActive(mIsSelect);
        }
    }
}
