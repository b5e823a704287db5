/*
 * Shows a points-gain popup. It first displays the old points and old tier icon with a '+N' label,
 * then tweens that label upward over 0.5 seconds. When the tween finishes, setNew swaps in the new
 * points and tier icon and clears the label. A coroutine closes the window after five seconds.
 * Common.topIsShowJf is set while the popup is open and cleared in OnHide, which also sends
 * 'mm_top_show_tip'.
 */
using System;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using UnityEngine;

public class SeasonJifenShow : GWindow
{
    public UILabel m_txt_jifen;
	public UILabel m_txt_jifen_add;
    public GameObject m_go_season;
    public GameObject m_go_close;

    private InfoModel mInfoModel;

    private int showJifen;

    private int oldJifen;
    private int oldDuanWei;

    private int newJifen;
    private int newDuanwei;

    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        
        UIEventListener.Get(m_go_close).onClick = onCloseClick;
    }

    void onCloseClick(GameObject go)
    {
		Common.ui.CloseSysPopupWin(winName);		
    }

    /// <summary>
    /// data must be a Hashtable with showJifen, oldJifen, oldDuanWei, newJifen and newDuanwei, each
    /// parsed as int. TwTop starts before these are read, but its finish callback fires only after
    /// the 0.5-second tween, by which time the new values are set.
    /// </summary>
    public override void OnShow(object data = null)
    {
		Common.topIsShowJf = true;
		
		TwTop();
		
		Hashtable ht = data as Hashtable;
		showJifen    = int.Parse(ht["showJifen"].ToString());
		
        oldJifen     = int.Parse(ht["oldJifen"].ToString());
        oldDuanWei   = int.Parse(ht["oldDuanWei"].ToString());

        newJifen     = int.Parse(ht["newJifen"].ToString());
        newDuanwei   = int.Parse(ht["newDuanwei"].ToString());


        MyTools.DestroyChildren(m_go_season);
        if (StaticDataModel.mStaticSeasonDic.ContainsKey(oldDuanWei))
        {
            int id = StaticDataModel.mStaticSeasonDic[oldDuanWei].icon;

            Common.res.GetSeasonId(id, delegate (UnityEngine.Object asset) {

                GameObject go = asset as GameObject;

                Common.res.AddChildNotWindows(m_go_season, go);

            });
        }

        m_txt_jifen.text = oldJifen.ToString();
        m_txt_jifen_add.text = "+" + showJifen.ToString();

        // Started by name so that OnHide can stop it with StopCoroutine(string).
        StartCoroutine("closeWin");
    }
	
	/// <summary>
	/// Tweens from (160,-130) to (160,-90) in local space. Setting from after Begin makes the start
	/// position explicit, and callWhenFinished sends 'setNew' by name to this object.
	/// </summary>
	private void TwTop()
	{
		TweenPosition twp = TweenPosition.Begin(m_txt_jifen_add.gameObject, 0.5f, new Vector3(160, -90,0));
		
		//添加初始化
		twp.from = new Vector3(160, -130,0);
		
		twp.callWhenFinished = "setNew";
		twp.eventReceiver = this.gameObject;
	}
	
	/// <summary>
	/// Called by name from the tween, so renaming this method breaks the swap to the new values.
	/// </summary>
	void setNew()
	{
		MyTools.DestroyChildren(m_go_season);
        if (StaticDataModel.mStaticSeasonDic.ContainsKey(newDuanwei))
        {
            int id = StaticDataModel.mStaticSeasonDic[newDuanwei].icon;

            Common.res.GetSeasonId(id, delegate (UnityEngine.Object asset) {

                GameObject go = asset as GameObject;

                Common.res.AddChildNotWindows(m_go_season, go);

            });
        }
		
        m_txt_jifen.text = newJifen.ToString();
        m_txt_jifen_add.text = string.Empty;
	}
	
	IEnumerator closeWin()
	{
		yield return new WaitForSeconds(5f);
		
		Common.ui.CloseSysPopupWin(winName);
	}

    /// <summary>
    /// Stopping the coroutine keeps a timer from an earlier show from closing the window later.
    /// </summary>
    public override void OnHide()
    {
		StopCoroutine("closeWin");
			
        MyTools.DestroyChildren(m_go_season);

		Common.topIsShowJf = false;
		Common.facade.SendNotification("mm_top_show_tip");
    }
}
