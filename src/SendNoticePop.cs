/*
 * A popup that shows notice text, passed as OnShow data, inside a scroll view. It sets
 * ClientSocketState.sysNoticeNewState to 1 each time it is shown and clears the text when hidden.
 */
using UnityEngine;

public class SendNoticePop : GWindow {
     

      public GameObject m_btn_close;    
      public UILabel m_txt_desc;
      public UIScrollView m_scroll_view;

      void Awake()
      {
          UIEventListener.Get(this.m_btn_close).onClick = onBtnCloseClick;
      }

      void onBtnCloseClick(GameObject go)
      {
          Common.ui.ClosePopUpWinByName(winName);
      }

      public override void OnShow(object data = null)
      {
          ClientSocketState.sysNoticeNewState = 1;
          // The data is cast with as, so data that is not a string puts null into the label.
          string desc = data as string;
          m_txt_desc.text = desc;
          // ResetPos is called after the new text is set, so it works on the updated content.
          m_scroll_view.ResetPos();
      }

      public override void OnHide()
      {
          m_txt_desc.text = string.Empty;
      }
}
