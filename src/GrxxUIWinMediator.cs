/*
 * Personal info panel that fills its labels and textures from InfoModel.selfRoleVO. It lets the
 * player toggle the IP display and sex, and open the head or nick popups. OnShow registers for
 * notifications and refreshes all fields plus the two tip markers; later notifications refresh
 * only the matching part. Each toggle flips the local field, updates the UI at once and then sends
 * the new value through InfoModel; the matching success notification redraws from that same local
 * field.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class GrxxUIWinMediator : GWindow, INoticeResponder
{
    public UITexture m_t_avatar;
    public UILabel m_txt_lv;
    public UILabel m_txt_exp;
    public UILabel m_txt_name;
    public UILabel m_txt_Ip;

    public UILabel m_txt_gjcs;
    public UILabel m_txt_ztss;
    public UILabel m_txt_zdtz;
    public UILabel m_txt_max_kill;
    public UITexture m_t_coutry;
    public GameObject m_btn_change;
    public GameObject m_btn_change_name;
    public GameObject m_s_nick_tip;
    public GameObject m_s_head_tip;

    public GameObject m_btn_showIp;
    public GameObject m_s_showIP;

    public GameObject m_btn_sex;
    public GameObject m_s_woman;
    public GameObject m_s_man;

    public GameObject m_go_sys;

    public UITexture m_s_avatar_k;

    private InfoModel mInfoModel;

    /// <summary>
    /// 0 hides the IP marker and any other value shows it; reloaded from selfRoleVO on every
    /// updateInfo.
    /// </summary>
    private int ipState;
    /// <summary>
    /// 0 shows the man sprite and any other value shows the woman sprite.
    /// </summary>
    private int sex;

    private IList<string> _noticeList = new string[] { "mv_refresh_role_info_succ", "mv_ip_change_succ", "gm_player_achievement_update", "mv_sex_change_succ", "gm_player_kuang_update" };

    private void Awake()
    {
        mInfoModel = (Common.facade.RetrieveModel("InfoModel") as InfoModel);
        UIEventListener.Get(m_t_avatar.gameObject).onClick = onHeadChangeClick;
        UIEventListener.Get(m_btn_change).onClick = onHeadChangeClick;
        UIEventListener.Get(m_btn_change_name).onClick = onNameChangeClick;
        UIEventListener.Get(m_btn_showIp).onClick = onShowIPClick;
        UIEventListener.Get(m_btn_sex).onClick = onSexClick;
    }

    private void onNameChangeClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Info/ChangeNickPop");
    }

    private void onHeadChangeClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Info/ChoosePop");
    }

    public System.Collections.Generic.IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_refresh_role_info_succ":
                updateInfo();
                break;
            case "gm_player_achievement_update":
                onInfoUpdate();
                break;
            case "mv_ip_change_succ":
                setIP();
                break;
            case "mv_sex_change_succ":
                setSex();
                break;
            case "gm_player_kuang_update":
                onInfoHeadUpdate();
                break;
            default:
                break;
        }
    }

    private void onSexClick(GameObject go)
    {
        // Flips between 0 and 1; any other value is left as it is and is still sent by
        // DoChangeSexAsk. onShowIPClick handles ipState the same way.
        if (sex == 0)
        {
            sex = 1;
        }
        else if (sex == 1)
        {
            sex = 0;
        }
        setSex();
        mInfoModel.DoChangeSexAsk(sex);
    }

    private void onShowIPClick(GameObject go)
    {
        if (ipState == 0)
        {
            ipState = 1;
        }
        else if(ipState == 1){
            ipState = 0;
        }
        setIP();
        mInfoModel.DoChangeIpStateAsk(ipState);
    }

    private void setIP()
    {
        bool isTrue = ipState == 0 ? false : true;
      
        m_s_showIP.SetActive(isTrue);
    }

    private void setSex()
    {
        bool isTrue = sex == 0?true:false;
        m_s_man.SetActive(isTrue);
        m_s_woman.SetActive(!isTrue);
    }

    private void onInfoUpdate()
    {
        // The nick tip shows only when its flag is exactly 1, while onInfoHeadUpdate shows the
        // head tip for any non-zero flag.
        bool isTrue = ClientSocketState.gm_player_change_nick_update == 1 ? true : false ;
        m_s_nick_tip.SetActive(isTrue);
    }

    private void onInfoHeadUpdate()
    {
        bool isTrue = ClientSocketState.gm_player_kuang_update == 0 ? false : true;
        m_s_head_tip.SetActive(isTrue);
    }


    public override void OnShow(object data = null)
    {
        Common.facade.RegisterResponder(this);
        updateInfo();
        onInfoUpdate();
        onInfoHeadUpdate();
    }

    public override void OnHide()
    {
        Common.facade.RemoveResponder(this);
    }

    private void updateInfo()
    {
        // A non-empty diyHeadId takes priority, and that image is fetched by id through
        // imgDownload; otherwise the built-in head texture for headId is loaded.
        if (mInfoModel.selfRoleVO.diyHeadId != string.Empty)
        {
            Common.imgDownload.SetAsyncImage(mInfoModel.selfRoleVO.diyHeadId, m_t_avatar, 2);
        }
        else
        {
            Common.res.GetHeadIconPicId(mInfoModel.selfRoleVO.headId, delegate(Object asset)
            {
                m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_avatar.gameObject.SetActive(true);
            });
        }
        Common.res.GetHeadKuang(mInfoModel.selfRoleVO.avatar_k, delegate(Object asset)
        {
            m_s_avatar_k.mainTexture = asset as Texture;
            // The object is switched off and on after the texture is assigned, which re-runs its
            // OnDisable and OnEnable handling.
            m_s_avatar_k.gameObject.SetActive(false);
            m_s_avatar_k.gameObject.SetActive(true);
        });
        m_txt_name.text = mInfoModel.selfRoleVO.nick;
        m_txt_lv.text = Lang.Get("txt_lv_tip") + mInfoModel.selfRoleVO.lv.ToString();
        m_txt_exp.text = mInfoModel.selfRoleVO.exp + "/" + mInfoModel.selfRoleVO.maxExp;
        m_txt_Ip.text = Common.city;
        m_txt_ztss.text = mInfoModel.selfRoleVO.killnum.ToString();
        m_txt_gjcs.text = mInfoModel.selfRoleVO.winNum.ToString();
      
        m_txt_zdtz.text = MyTools.WeightFormat(mInfoModel.selfRoleVO.maxLength);
        m_txt_max_kill.text = mInfoModel.selfRoleVO.sunkillnum.ToString();
        // The country texture is requested only when country_id is non-empty; otherwise m_t_coutry
        // keeps the texture it already had.
        if (Common.country_id != string.Empty) {
            Common.res.GetCountry(Common.country_id, delegate(Object asset)
            {
                m_t_coutry.mainTexture = asset as Texture;
            });
        }

        // Toggle state is resynced from the model on every refresh, replacing any value set by a
        // click that the model has not yet stored.
        ipState = mInfoModel.selfRoleVO.ipState;
        setIP();

        sex = mInfoModel.selfRoleVO.sex;
        setSex();
    }

}
