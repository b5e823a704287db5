/*
 * Thumbnail slot that shows a photo by id, with a state sprite when the state is not 1, or an
 * empty slot when vo is null; isShowAdd toggles the add button.
 */
using UnityEngine;

public class PhotoItem : MonoBehaviour
{
	//子组件
	public UITexture m_t_avatar;
	public UISprite m_s_state;
    public GameObject m_btn_add;
	private PhotoVO mvo;
	private bool mIsShowAdd = false;
	
	public PhotoVO vo
	{
		get {return mvo;}
		set
		{
			mvo = value;
			if (mvo == null)
			{
				m_t_avatar.mainTexture = null;
				m_t_avatar.gameObject.SetActive(false);
				m_s_state.gameObject.SetActive(false);
			}
			else
			{
				Common.imgDownload.SetAsyncImage(mvo.diyPhotoId, m_t_avatar, 0);
                if(mvo.state == 1)
                {
                    m_s_state.gameObject.SetActive(false);
                }
                else
                {
                	m_s_state.spriteName = "photo_state_" + mvo.state;
	                m_s_state.gameObject.SetActive(true);
                }
                m_t_avatar.gameObject.SetActive(true);
                }
            // Reapplies the current add flag, so the grid sets vo to null first and isShowAdd
            // after, to make an add slot.
            m_btn_add.SetActive(mIsShowAdd);
        }
    }

    public bool isShowAdd
    {
        get {return mIsShowAdd;}
        set
        {
            mIsShowAdd = value;
			m_btn_add.SetActive(mIsShowAdd);
        }
    }
}
