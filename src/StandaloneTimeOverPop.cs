/*
 * End-of-round popup for standalone play. OnShow expects a Hashtable with a StandaloneSnakeVO
 * under "snakevo". It shows kills, rank and the formatted maximum length, keeps that length as
 * weight and sends it to SnakeModel as a record. The start and back buttons both switch to the
 * main window and close this popup. The share button's visibility and the start button's position
 * follow Common.isOpenShare.
 */
using System.Collections;
using UnityEngine;
using Game.FrameWork.Interfaces;

public class StandaloneTimeOverPop : GWindow {
    
    public GameObject m_btn_start;
    
    public GameObject m_btn_back;
    public GameObject m_btn_share;
    public UILabel m_txt_weight;
    public UILabel m_txt_kill;
    public UILabel m_txt_rank;
    
    /// <summary>
    /// Start button positions: x 180 leaves room beside the share button; x 0 is used when sharing
    /// is off.
    /// </summary>
    Vector2 openVec = new Vector2(180,-200);
    Vector2 notopenVec = new Vector2(0,-200);
    
    InfoModel mInfoModel;
    SnakeModel mSnakeModel;
    /// <summary>
    /// The last maximum length, truncated to int. onShareClick formats it into the share text.
    /// </summary>
    int weight;
    void Awake(){
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mSnakeModel = Common.facade.RetrieveModel("SnakeModel") as SnakeModel;
        
        UIEventListener.Get(m_btn_start).onClick = onStartClick;
        UIEventListener.Get(m_btn_share).onClick = onShareClick;
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
        
    }
    
    void onStartClick(GameObject go){
        Common.ui.SwitchWin("UI/Main/MainUIWin");
        Common.ui.ClosePopUpWinByName(winName);
    }
    
    void onBackClick(GameObject go){
        Common.ui.SwitchWin("UI/Main/MainUIWin");
        Common.ui.ClosePopUpWinByName(winName);
    }
    
    void onShareClick(GameObject go){
        string weightStr = MyTools.WeightFormat(weight);
        string mytxt = string.Format(StaticDataModel.mStaticShareDescDic[1],weightStr);
    }
    
    public override void OnShow(object data = null){
        m_btn_share.SetActive(Common.isOpenShare);
        if(Common.isOpenShare){
            m_btn_start.transform.localPosition = openVec;
        }else{
            m_btn_start.transform.localPosition = notopenVec;
        }
        
        // With null data, the labels keep their previous values and no record is sent.
        if(data != null){
            Hashtable dic = data as Hashtable;
            StandaloneSnakeVO snakevo = dic["snakevo"] as StandaloneSnakeVO;
            
            m_txt_kill.text = snakevo.killnum.ToString();
            m_txt_rank.text = snakevo.rank.ToString();
            // The cast truncates toward zero, so a maxlen of 152.9 becomes 152.
            weight = (int)snakevo.maxlen;
            m_txt_weight.text = MyTools.WeightFormat(weight);
            mSnakeModel.DoDanjiRecordAsk(weight);
        }
    }
    
    public override void OnHide(){
        
    }
}
