/*
 * Popup for sending flowers to the role selected in InfoModel. The player picks a count between 1
 * and their flower stock with the add and minus buttons, and sending asks InfoModel to send. On
 * 'mv_send_flower_succ' the popup requests the target's role info again and resets the count. When
 * 'mv_get_other_role_succ' then arrives after a send, a '+N' label tweens up and flyOver shows the
 * refreshed total; otherwise the total is refreshed directly. The window registers as a notice
 * responder in OnShow and removes itself in OnHide.
 */
using System;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using UnityEngine;

public class SendFlowerPop : GWindow, INoticeResponder
{
    public UILabel m_txt_curnum;
    public UILabel m_txt_sendnum;

    public GameObject m_btn_add;
    public GameObject m_btn_minus;

    public GameObject m_btn_send;

    private int choosenum;

    public UILabel m_txt_title;

    public UILabel m_txt_flynum;

    private InfoModel mInfoModel;

    /// <summary>
    /// Amount shown in the fly-up label, ten per flower sent; cleared once the tween starts.
    /// </summary>
    private int flynum;

    /// <summary>
    /// Set only when a send request went out, so the next role-info notice plays the fly-up instead
    /// of a plain refresh.
    /// </summary>
    private bool isSendFlower;

    IList<string> _noticeList = new List<string>{
        "mv_send_flower_succ",
        "mv_get_other_role_succ"
    };
    public IList<string> NotificationList()
    {
        return _noticeList;
    }
	
	void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		
		UIEventListener.Get(m_btn_add).onClick   = onAddClick;
        UIEventListener.Get(m_btn_minus).onClick = onMinusClick;
        UIEventListener.Get(m_btn_send).onClick  = onSendClick;
	}

    /// <summary>
    /// Clears any pending fly-up first. With no count chosen, it offers buying only when the stock
    /// is zero. A count above the stock also offers buying. The request goes out only for a
    /// selected role with a positive id that is not the player. E.g. 3 flowers gives flynum 30.
    /// </summary>
    void onSendClick(GameObject go)
    {
        flynum = 0;
        isSendFlower = false;

        if (choosenum <= 0)
        {
            if (mInfoModel.selfRoleVO.flowernum == 0)
            {
                Alert.ShowAlert(callBuyFlower, Lang.Get("flower_less_tip"), false, false, true);
            }
           
            return;
        }

        if (choosenum > mInfoModel.selfRoleVO.flowernum)
        {
            Alert.ShowAlert(callBuyFlower, Lang.Get("flower_less_tip"), false, false, true);
            return;
        }

        if (mInfoModel.roleInfoVOSelect.roleId > 0 && mInfoModel.roleInfoVOSelect.roleId != mInfoModel.selfRoleVO.roleId)
        {
            mInfoModel.DoSendFlowerAsk(mInfoModel.roleInfoVOSelect.roleId, choosenum);

            flynum = choosenum * 10;
            isSendFlower = true;

        }
    }

    /// <summary>
    /// Alert callback; isOk 1 is the confirm result, and any other value does nothing.
    /// </summary>
    void callBuyFlower(int isOk)
    {
        if (isOk == 1)
        {
            //主城弹出玫瑰打开商城玫瑰界面
            Common.ui.SwitchWin("UI/Store/StoreUIWin", EStoreType.dj, true, false);

            //聊天界面弹出玫瑰且按下确定，关闭聊天界面、社交界面、玫瑰界面
            Common.facade.SendNotification("vv_hide_chat_win");

            Common.ui.ClosePopUpWinByName("UI/Social/SocialUIWin");
            Common.ui.ClosePopUpWinByName("UI/Social/FlowerPop");

        }
    }

    /// <summary>
    /// This button never lowers the count below 1; at 0 (no flowers) it does nothing.
    /// </summary>
    void onMinusClick(GameObject go)
    {
        if (choosenum > 1)
        {
            choosenum--;

            updateInfo();
        }
    }

    /// <summary>
    /// The count never exceeds the current flower stock.
    /// </summary>
    void onAddClick(GameObject go)
    {
        if (choosenum < mInfoModel.selfRoleVO.flowernum)
        {
            choosenum++;

            updateInfo();
        }
    }


    /// <summary>
    /// Shows e.g. '2/5' for 2 chosen of 5 owned.
    /// </summary>
    void updateInfo()
    {
        m_txt_sendnum.text = choosenum + "/" + mInfoModel.selfRoleVO.flowernum;
    }
    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_send_flower_succ":
               onSendFlowerSucc();
                break;
            case "mv_get_other_role_succ":
                onRoleInfoRef();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Runs after the role-info request. The tween moves the label from y -45 to -20 in 0.3 seconds
    /// and calls flyOver by name on this object.
    /// </summary>
    void onRoleInfoRef()
    {
        if (isSendFlower)
        {
            m_txt_flynum.text = "+" + flynum;

            TweenPosition twp = TweenPosition.Begin(m_txt_flynum.gameObject, 0.3f, new Vector3(278, -20, 0));

            //添加初始化
            twp.from = new Vector3(278, -45, 0);

            twp.callWhenFinished = "flyOver";
            twp.eventReceiver    = this.gameObject;

            flynum = 0;
        }
        else
        {
            m_txt_curnum.text = mInfoModel.roleInfoVOSelect.zannum.ToString();
        }
    }

    /// <summary>
    /// Puts the label back at its start position, so the next send animates from the same place.
    /// </summary>
    void flyOver()
    {
        m_txt_flynum.text = String.Empty;

        m_txt_flynum.transform.localPosition = new Vector3(278, -45, 0);

        if (m_txt_curnum != null)
        {
            m_txt_curnum.text = mInfoModel.roleInfoVOSelect.zannum.ToString();
        }

    }

    /// <summary>
    /// Re-requesting the target's info triggers the role-info notice that plays the animation.
    /// setSelectNum then resets the count against the player's stock.
    /// </summary>
    void onSendFlowerSucc()
    {
        mInfoModel.DoGetOtherRoleAsk(mInfoModel.roleInfoVOSelect.roleId);

        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_flower_send_succ"));

        setSelectNum();

        updateInfo();
    }


    /// <summary>
    /// Registers as a responder first, so replies to requests made while the window is shown are
    /// received.
    /// </summary>
    public override void OnShow(object data = null)
    {
        Common.facade.RegisterResponder(this);

        m_txt_flynum.text = String.Empty;
        m_txt_flynum.transform.localPosition = new Vector3(278, -45, 0);
		
		setSelectNum();
		
		updateInfo();
		

        m_txt_curnum.text = mInfoModel.roleInfoVOSelect.zannum.ToString();

        isSendFlower = false;

        string name = String.Empty;
        string temps = MyTools.initMsg(mInfoModel.roleInfoVOSelect.nick);
		
		if (mInfoModel.roleInfoVOSelect != null)
		{
			// The name is wrapped in a color tag for the label's markup.
			name = "[0087B7]" + temps + "[-]";
		}
		
		m_txt_title.text = Lang.Get("m_flower_send_tip", name);
    }
	
	/// <summary>
	/// Sets 1 when any flowers are owned, else 0; a count of 0 also keeps onSendClick from sending.
	/// </summary>
	private void setSelectNum()
	{
		if (mInfoModel.selfRoleVO.flowernum > 0)
		{
			choosenum = 1;
		}
		else
		{
			choosenum = 0;
		}
	}

    /// <summary>
    /// Removing the responder stops notices from reaching a hidden window.
    /// </summary>
    public override void OnHide()
    {
        Common.facade.RemoveResponder(this);

        choosenum = 0;

        isSendFlower = false;
    }
}
