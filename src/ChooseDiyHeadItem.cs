/*
 * List cell for a custom avatar: assigning vo shows the selection mark through its alpha and
 * starts an async download of fileId into m_t_avatar.
 */
using UnityEngine;

public class ChooseDiyHeadItem : UIScrollViewLooperElement{

	public UISprite m_is_select;
	
	public UITexture m_t_avatar;

	DiyChangeHeadVO mvo;
	
	public override object vo {
		get{ return mvo; }
		set{
			mvo = value as DiyChangeHeadVO;
			if(mvo.isSelect){
				m_is_select.alpha = 1;
			}else{
				m_is_select.alpha = 0;
			}
			Common.imgDownload.SetAsyncImage(
				mvo.fileId,
				this.m_t_avatar,2);
		}
	}
}
