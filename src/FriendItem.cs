/*
 * Row view for one player in the friend and search lists. Setting vo fills the name, level, sex
 * sprite, a colored status line, avatar and frame, and toggles the hf marker and the delete
 * widgets. A null vo is stored but leaves the row as it was. updateSelect and updateShowDel
 * refresh only the delete widgets after the owner changes flags on the stored FriendVO.
 */
using UnityEngine;

public class FriendItem : MonoBehaviour {
	
	public UILabel m_txt_name;
	public UILabel m_txt_lv;
	public UILabel m_txt_state;
	public UITexture m_t_avatar;
	public UISprite m_s_sex;
	public GameObject m_go_hf;
	public GameObject m_go_sys;
	public GameObject m_btn_isselect;
	public GameObject m_s_isselect;
	public UITexture m_s_avatar_k;

	private FriendVO mvo;

	public FriendVO vo{
		get{ return mvo; }
		set{
			mvo = value;
			if(mvo != null){
				m_txt_name.text = mvo.nick.ToString();
				m_txt_lv.text = Lang.Get("txt_lv_tip") + mvo.lv;
				m_s_sex.spriteName = "sex_" + mvo.sex;
				// Blocked players get no status line at all.
				if(mvo.isPingbi){
					this.m_txt_state.gameObject.SetActive(false);
				}else{
					this.m_txt_state.gameObject.SetActive(true);
					int state = 0;
					// A roomType of -1 gives role_state_0 in the first color and 5 gives
					// role_state_2. A value of 3 gives role_state_1, and any other value gives
					// role_isplaying_tip, these last three in the second color.
					if(mvo.roomType == -1){
						state = 0;
					}else{
						state = 1;
					}
					string strRole = "role_state_" + state;
		
					string textMsg = string.Empty;
					if(state == 0){
						textMsg = "[494949]" + Lang.Get(strRole);
					}else{
						textMsg = "[2D692D]" + Lang.Get(strRole);
						if(mvo.roomType == 5){
							textMsg = "[2D692D]" + Lang.Get("role_state_2");
						}
						if(mvo.roomType != -1 && mvo.roomType != 3 && mvo.roomType != 5){
							textMsg = "[2D692D]" + Lang.Get("role_isplaying_tip");
						}
					}
					if(mvo.isCHouRen){
						textMsg = textMsg + "\n" + Lang.Get("friend_eated_times", mvo.eatedCount);
					}
					// The closing tag ends the color prefix added above.
					this.m_txt_state.text = textMsg +  "[-]";
				}

				// A non-empty diyPicId downloads a custom picture; otherwise the avatar comes from
				// picId. Both branches load the frame from avatar_k.
				if(mvo.diyPicId != string.Empty) {
					Common.imgDownload.SetAsyncImage(
						mvo.diyPicId,
						this.m_t_avatar,0);
					Common.res.GetHeadKuang(
						mvo.avatar_k,
						delegate(UnityEngine.Object asset) {
						this.m_s_avatar_k.mainTexture = asset as Texture;
					});

				}else{
					Common.res.GetHeadIconPicId(
						mvo.picId,
						delegate(UnityEngine.Object asset) {
						this.m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
						this.m_t_avatar.gameObject.SetActive(true);
					});
					Common.res.GetHeadKuang(
						mvo.avatar_k,
						delegate(UnityEngine.Object asset) {
						this.m_s_avatar_k.mainTexture = asset as Texture;
					});
				}

				// An hf of -1 or 0 hides the marker, and any other value shows it.
				if(mvo.hf == -1 || mvo.hf == 0){
					this.m_go_hf.SetActive(false);
				}else{
					this.m_go_hf.SetActive(true);
				}
				this.m_btn_isselect.SetActive(mvo.isShowDel);
				this.m_s_isselect.SetActive(mvo.isDelSelect);
			}
		}
	}

	public void updateSelect(){
		if(mvo != null){
			this.m_s_isselect.SetActive(mvo.isDelSelect);
		}
	}

	public void updateShowDel(){
		if(mvo != null){
			this.m_btn_isselect.SetActive(mvo.isShowDel);
		}
	}
}
