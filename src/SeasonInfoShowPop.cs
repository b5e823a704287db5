/*
 * Shows a season tier popup. It starts at the player's own tier and lets them page forward up to
 * two tiers and back to the starting tier. OnShow reads the starting tier and points from a
 * Hashtable. Each arrow click adjusts curShowduanwei and then calls updateInfo, which reads
 * StaticDataModel.mStaticSeasonDic to enable or disable the arrows, load the tier icon, and fill
 * the points label and slider. OnHide zeroes the paging state and removes the loaded icon.
 * SeasonItem, further down, is a list row that fills its labels and title icon when its vo is
 * assigned.
 */
using System;
using System.Collections;
using Game.FrameWork.Interfaces;
using UnityEngine;

public class SeasonInfoShowPop : GWindow
{
	public GameObject m_duan_layer;
	public GameObject m_btn_left;
	public GameObject m_btn_right;
	public UISlider m_slider_jifen;
	public UILabel m_txt_jifen;
	public GameObject m_s_close;
	public GameObject m_btn_info;
	public UILabel m_txt_duanwei;
	public GameObject m_go_cur;
    
	/// <summary>
	/// Tier currently displayed; the arrow handlers move it between initShowDuanwei and
	/// initShowDuanwei + 2.
	/// </summary>
	private int curShowduanwei;

    /// <summary>
    /// Tier passed in on show. The left arrow can't go below it, and the right arrow can't go more
    /// than two above it.
    /// </summary>
    private int initShowDuanwei;

    /// <summary>
    /// Player's points from OnShow. They are shown for every tier paged to, not as the points of
    /// the displayed tier.
    /// </summary>
    private int initShowJifen;

	/// <summary>
	/// Wires the four buttons once. The handlers read fields set by OnShow, so a click before
	/// OnShow acts on zeroed state.
	/// </summary>
	void Awake()
	{
        UIEventListener.Get(m_btn_info).onClick = onInfoClick;

        UIEventListener.Get(m_btn_left).onClick = onLeftClick;
        UIEventListener.Get(m_btn_right).onClick = onRightClick;

        UIEventListener.Get(m_s_close).onClick = onCloseClick;
	}

    void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    /// <summary>
    /// Steps back one tier but not below the starting tier. updateInfo runs even when nothing
    /// changed, so the buttons are refreshed.
    /// </summary>
    void onLeftClick(GameObject go)
    {
        if (curShowduanwei > initShowDuanwei)
        {
            curShowduanwei--;
        }

		updateInfo();
    }

    /// <summary>
    /// Steps forward while fewer than two tiers above the start, and only when the table has an
    /// entry for the tier after the starting one; maxScore -1 marks no entry. E.g. start 5, current
    /// 6: 6 - 5 = 1 &lt; 2, so current becomes 7; at 7 the difference is 2 and further clicks do
    /// nothing.
    /// </summary>
    void onRightClick(GameObject go)
    {
        int maxScore = 0;

        if (StaticDataModel.mStaticSeasonDic.ContainsKey(initShowDuanwei + 1))
        {
            maxScore = StaticDataModel.mStaticSeasonDic[initShowDuanwei + 1].score;
        }
        else
        {
            maxScore = -1;
        }

        if (curShowduanwei - initShowDuanwei < 2 && maxScore != -1)
        {
            curShowduanwei++;
        }

        updateInfo();
    }

    /// <summary>
    /// Opens the detailed season popup, passing the tier currently displayed as its data.
    /// </summary>
    void onInfoClick(GameObject go)
    {
		Common.ui.OpenPopUpWindow("UI/Social/SeasonInfoPop",curShowduanwei);
    }

	/// <summary>
	/// Needs a Hashtable whose 'duanwei' and 'jifen' entries parse as int. Null data leaves the
	/// previous state untouched and skips the refresh.
	/// </summary>
	public override void OnShow(object data = null)
	{
        if (data != null)
        {
            Hashtable ht = data as Hashtable;
            curShowduanwei  = int.Parse(ht["duanwei"].ToString());
            initShowDuanwei = int.Parse(ht["duanwei"].ToString());
            initShowJifen   = int.Parse(ht["jifen"].ToString());                
				
			updateInfo();
        }
    }

	/// <summary>
	/// Recomputes everything from curShowduanwei. maxScore is the score of the next tier, or -1
	/// when the table has no next tier.
	/// </summary>
	void updateInfo()
	{
		int maxScore = 0;
		
		if (StaticDataModel.mStaticSeasonDic.ContainsKey(curShowduanwei+1))
		{
			maxScore = StaticDataModel.mStaticSeasonDic[curShowduanwei+1].score;
		}
		else
		{
			maxScore = -1;
		}
		
		//上一级
		if (curShowduanwei <= initShowDuanwei)
		{
			m_btn_left.GetComponent<UIButton>().isEnabled = false;
		}
		else
		{
			m_btn_left.GetComponent<UIButton>().isEnabled = true;
		}
		
		
		//下一级
		if (curShowduanwei - initShowDuanwei >= 2 || maxScore == -1)
		{
			// The right arrow turns off once two tiers past the start, or when the displayed tier
			// has no next tier.
			m_btn_right.GetComponent<UIButton>().isEnabled = false;
		}
		else
		{
			m_btn_right.GetComponent<UIButton>().isEnabled = true;
		}
		
		
		// When the displayed tier has no table entry, the icon, points and rank label keep their
		// previous content; only the current-tier marker below is updated.
		if (StaticDataModel.mStaticSeasonDic.ContainsKey(curShowduanwei))
		{
			SeasonStaticVO lvo = StaticDataModel.mStaticSeasonDic[curShowduanwei];	
			
			// Removes the previous tier's icon before the asynchronous load adds the new one.
			MyTools.DestroyChildren(m_duan_layer.gameObject);
			
			//加载图片
			Common.res.GetSeasonId(lvo.icon, delegate (UnityEngine.Object asset){
				GameObject go = asset as GameObject;
				Common.res.AddChildNotWindows(m_duan_layer, go);
				
			});
			
			
			if (maxScore != -1)
			{
				// E.g. 450 points with the next tier at 600 shows '450/600' and a slider of 0.75.
				// The float cast keeps the division from truncating to 0.
				m_txt_jifen.text = initShowJifen + "/" + maxScore;
				
				float var = (float)initShowJifen / maxScore;
				
				m_slider_jifen.value = var;
			}
			else
			{
				// With no next tier there is no target, so only the points are shown and the
				// slider is full.
				m_txt_jifen.text = initShowJifen.ToString();
				
				m_slider_jifen.value = 1;
			}
			
			m_txt_duanwei.text = lvo.rank;
		}

        // Marks the displayed tier as the player's own only at the starting position.
        if (curShowduanwei == initShowDuanwei)
        {
            m_go_cur.SetActive(true);
        }
        else
        {
            m_go_cur.SetActive(false);
        }
	}
	
	/// <summary>
	/// Resets the paging state and drops the loaded icon, so the next OnShow starts from its own
	/// data.
	/// </summary>
	public override void OnHide()
	{
        curShowduanwei	= 0;
        initShowJifen   = 0;
        initShowDuanwei = 0;
		
		MyTools.DestroyChildren(m_duan_layer.gameObject);
	}
	
}

/// <summary>
/// Row for one season entry; all display work happens in the vo setter.
/// </summary>
public class SeasonItem : MonoBehaviour
{
	public UILabel m_txt_title;
	public UILabel m_txt_chenghao;
	public UILabel m_txt_jifen;
	public UILabel m_txt_rank;
	public GameObject m_go_rank;
    public GameObject m_go_no_rank;
	public GameObject m_go_chenghao;
	
	public SeasonVO mvo= null;
	
	public SeasonVO vo
	{
		get
		{
			return mvo;
		}
		// Assigning vo rebuilds the row. Rank -1 shows the no-rank object and clears the rank
		// text; any other rank is formatted through Lang with 'm_txt_rank_tip'. value and its
		// localvo must be non-null, since its rank and its localvo's icon and rank are read.
		set
		{
			mvo = value;

			if (mvo.rank == -1)
			{
				m_go_rank.SetActive(false);
				m_go_no_rank.SetActive(true);

				m_txt_rank.text = String.Empty;
			}
			else
			{
				m_go_rank.SetActive(true);
				m_go_no_rank.SetActive(false);
				
				m_txt_rank.text = Lang.Get("m_txt_rank_tip", mvo.rank);
			}
			
			// Clears the previous title icon before the asynchronous load adds the new one as a
			// child.
			MyTools.DestroyChildren(m_go_chenghao);
			
			//加载图片
			Common.res.GetSeasonId(vo.localvo.icon, delegate (UnityEngine.Object asset){
				GameObject go = asset as GameObject;
				Common.res.AddChildNotWindows(m_go_chenghao, go);
				
			});
			
			m_txt_jifen.text = mvo.jifen.ToString();
			m_txt_chenghao.text = mvo.localvo.rank;
			
			m_txt_title.text = Lang.Get("m_season_count_tip", mvo.seasoncount);
		}
	}
}
