/*
 * List cell for a built-in avatar. Assigning vo loads the head texture asynchronously and shows
 * the selection mark. updateSelect refreshes only the mark after isSelect changes, without loading
 * the image again.
 */
using UnityEngine;

public class ChooseHeadItem : UIScrollViewLooperElement {

	public UISprite m_is_select;

	public UITexture m_t_avatar;

	HeadVO mvo;

	public override object vo {
		get{ return mvo;}
		set{ 
			mvo = value as HeadVO;
			Common.res.GetHeadIconPicId(
				mvo.pidId,
				delegate(UnityEngine.Object asset) {
				this.m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
				this.m_t_avatar.gameObject.SetActive(true);
			});
			if(mvo.isSelect){
				m_is_select.alpha = 1;
			}else{
				m_is_select.alpha = 0;
			}
		}
	}
	
	public void updateSelect(){
		if(mvo.isSelect){
			m_is_select.alpha = 1;
		}else{
			m_is_select.alpha = 0;
		}
	}
}
