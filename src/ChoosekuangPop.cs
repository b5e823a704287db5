/*
 * Lists every static kuang entry in a recycled scroll view, marking the one the role uses and the
 * ones it owns. OnShow registers for notifications and asks InfoModel for the owned list. The view
 * is built only when the success notification arrives, combining StaticDataModel.mStaticKuangDic
 * with the model's headKuangDic and avatar_k_id. Entries are sorted by descending sortId before
 * they are added.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class ChoosekuangPop : GWindow, INoticeResponder
{
    public UIScrollViewLooper m_looper_view;

    private InfoModel mInfoModel;

    private IList<string> _noticeList = new string[] { "mv_get_tou_huan_list_succ" };

    private void Awake()
    {
        mInfoModel = (Common.facade.RetrieveModel("InfoModel") as InfoModel);
    }

    public System.Collections.Generic.IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_tou_huan_list_succ":
                updatePicKuangList();
                break;
        }
    }


    public override void OnShow(object data = null)
    {
        Common.facade.RegisterResponder(this);
        mInfoModel.DoGetTouhuanListAsk();
    }

    private void updatePicKuangList()
    {
        m_looper_view.Clear();
        m_looper_view.elementPrefabName = "UI/Info/ChooseHeadKuangItem";
        List<KuangVO> tempList = new List<KuangVO>();
        foreach (StaticKuangVO skv in StaticDataModel.mStaticKuangDic.Values)
        {
            KuangVO vo = new KuangVO();
            vo.id = skv.id;
            vo.local = skv;
            if (vo.id == mInfoModel.selfRoleVO.avatar_k_id)
            {
                vo.isSelect = true;
            }
            else
            {
                vo.isSelect = false;
            }
            // Ownership is only key presence in headKuangDic; the stored value is not read.
            if (mInfoModel.headKuangDic.ContainsKey(vo.id))
            {
                vo.isHas = true;
            }
            else
            {
                vo.isHas = false;
            }
            tempList.Add(vo);
        }
        tempList.Sort(sortIdDesc);
        for (int i = 0; i < tempList.Count; i++)
        {
            m_looper_view.AddElementVO(tempList[i]);
        }
        m_looper_view.StartLoop();
        for (int i = 0; i < m_looper_view.elementsList.Count; i++)
        {
            ChooseHeadKuangItem item = m_looper_view.elementsList[i].GetComponent<ChooseHeadKuangItem>();
            UIEventListener.Get(item.gameObject).onClick = onCHooseKuangClick;
        }
    }

    /// <summary>
    /// Comparison for List.Sort that orders by descending sortId: a=5 and b=3 returns -1, so 5
    /// comes first. Equal ids return 0, and because List.Sort is unstable their relative order is
    /// not fixed.
    /// </summary>
    public static int sortIdDesc(KuangVO a, KuangVO b)
    {
        if (a.local.sortId < b.local.sortId)
        {
            return 1;
        }
        else if (a.local.sortId > b.local.sortId)
        {
            return -1;
        }
        return 0;
    }

    private void onCHooseKuangClick(GameObject go)
    {
        ChooseHeadKuangItem item = go.GetComponent<ChooseHeadKuangItem>();
        KuangVO vo = item.vo as KuangVO;
        // A click sends a request only for an owned entry that is not already selected; unowned
        // entries ignore clicks.
        if (vo != null && !vo.isSelect && vo.isHas)
        {
            vo.isSelect = true;
            mInfoModel.DoChangeTouhuanAsk(vo.id);
        }
    }


    public override void OnHide()
    {
        Common.facade.RemoveResponder(this);
        m_looper_view.Clear();
    }



}
