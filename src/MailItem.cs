/*
 * List row for one mail. Assigning vo redraws the title, date, state sprite, attachment and
 * claimed marks, and the delete checkbox. Setting isShowDel toggles only the select button.
 */
using UnityEngine;
using System.Globalization;

public class MailItem : MonoBehaviour {
	
	public UILabel m_txt_title;
	public UILabel m_txt_time;
	public UISprite m_s_state;
	public GameObject m_go_fujin;
	public GameObject m_btn_select;
	public GameObject m_s_select;
	public GameObject m_s_isget ;
	
	private MailVO mvo = null;
	private bool mIsShowDel = false;
	
	public MailVO vo{
		get{
			return mvo ;
		}
		set{
			mvo = value ;
			
			m_txt_title.text = mvo.title ;
			
			CultureInfo MyCultureInfo = CultureInfo.InvariantCulture;
			// The stored time is converted by MyTools and printed as yyyy/MM/dd in the invariant
			// culture, so it does not depend on the device locale.
			m_txt_time.text = MyTools.ConvertIntToDatetime(mvo.time).ToString("yyyy/MM/dd", MyCultureInfo);
			
			// The sprite name is built from the state value; state 1 gives "mail_state_1".
			m_s_state.spriteName = "mail_state_"+mvo.state ;
			m_s_state.MakePixelPerfect() ;
			
			m_go_fujin.SetActive(mvo.has_attachment);
			if( mvo.has_attachment ){
				m_s_isget.SetActive( mvo.isGet );
			}else{
				m_s_isget.SetActive( false );
			}
			
			// Reapplies the stored isShowDel. Setting isShowDel before vo, as MailWinMediator
			// does, therefore gives the right checkbox on the first draw.
			m_btn_select.SetActive(mIsShowDel);
			m_s_select.SetActive( mvo.isDelSelect );
		}
	}
	
	public bool isShowDel{
		get{
			return mIsShowDel ;
		}
		set{
			mIsShowDel = value;
			m_btn_select.SetActive(mIsShowDel);
		}
	}
}
