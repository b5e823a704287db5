/*
 * Shows the end-of-battle results window. On show it fills the self row and rebuilds one list row
 * per entry of SnakeModel's snakeOverList, then may offer a rating prompt. The models are fetched
 * once in Awake and read again on each show. OnHide and updateList both clear the grid, so rows do
 * not pile up across shows. Clicking a row opens the social window for that row's roleId, and the
 * start and back buttons both return to the main window. The rating prompt's timing is kept in
 * PlayerPrefs under starTimeTick.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class BattleOverWinMediator : GWindow, INoticeResponder
{

    public UIScrollView m_scroll_view;
    public UIGrid m_grid_list;
    public GameObject m_btn_start;
    public GameObject m_btn_back;
    public GameObject m_btn_share;

    private SnakeModel mSnakeModel;
    private FriendModel mFriendModel;
    private InfoModel mInfoModel;

    public BattleOverItem selfItem;

    /// <summary>
    /// The list is empty, and NotifyHandler's switch has no cases.
    /// </summary>
    private IList<string> _noticeList = new string[] {
     };

    void Awake()
    {
        this.mSnakeModel = Common.facade.RetrieveModel("SnakeModel") as SnakeModel;
        this.mFriendModel = Common.facade.RetrieveModel("FriendModel") as FriendModel;
        this.mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;

        UIEventListener.Get(m_btn_share).onClick = onShareClick;
        UIEventListener.Get(m_btn_start).onClick = onStartClick;
        // Back uses the same handler as start, so both switch to the main window.
        UIEventListener.Get(m_btn_back).onClick = onStartClick;
    }
    void onStartClick(GameObject go)
    {
        string windowName = "UI/Main/MainUIWin";
        Common.ui.SwitchWin(windowName);
    }
    void onShareClick(GameObject go)
    {
        string content = string.Empty;
        string weight = MyTools.WeightFormat((int)mSnakeModel.selfSnakeOverVO.maxLen);
        // Builds the share text from share description entry 2, using the self weight and rank.
        content = string.Format(StaticDataModel.mStaticShareDescDic[2], weight, mSnakeModel.selfSnakeOverVO.rank);
    }
    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
        }
    }

    void onGetOtherRoleSucc(RoleInfoVO vo)
    {

    }
    public override void OnShow(object data = null)
    {
        updateList();
    }
    public override void OnHide()
    {
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
    }
    void updateList()
    {
        m_btn_share.SetActive(Common.isOpenShare);
        // The self row is filled from selfSnakeOverVO before the list rows are rebuilt.
        selfItem.vo = mSnakeModel.selfSnakeOverVO;
        m_scroll_view.ResetPos();
        // Old rows are destroyed before new ones are added, so the grid holds exactly
        // snakeOverList.Count rows.
        MyTools.DestroyChildren(m_grid_list.gameObject);
        for (var i = 0; i < mSnakeModel.snakeOverList.Count; i++)
        {
            SnakeOverVO vo = mSnakeModel.snakeOverList[i];
            // Each row is a new BattleOverItem prefab instance added under the grid.
            BattleOverItem item = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Snake/BattleOverItem").GetComponent<BattleOverItem>();
            item.vo = vo;
            // Each row gets a click handler that reads that row's vo.
            UIEventListener.Get(item.gameObject).onClick = onViewRoleInfoClick;
        }
        // Asks the grid to lay out the new children.
        m_grid_list.repositionNow = true;

        checkPopStar();

        // In battle-test mode, a new play request is sent at once with 0.
        if (Common.res.isBattleTest)
        {
            mSnakeModel.DoBeginPlayAsk(0);
        }
    }

    /// <summary>
    /// The prompt appears only if star prompts are on, the player ranked 5th or better, and the
    /// player is level 10 or higher. The stored tick value then decides: -1 means never ask again,
    /// and 0 (key missing or not parsable) means ask now. Any other value means ask once more than
    /// three days have passed.
    /// </summary>
    void checkPopStar()
    {
        if (!Common.isOpenStar)
        {
            return;
        }
        if (mSnakeModel.selfSnakeOverVO.rank > 5)
        {
            return;
        }
        if (mInfoModel.selfRoleVO.lv < 10)
        {
            return;
        }

        long starTimeTicks = 0;
        if (PlayerPrefs.HasKey("starTimeTick"))
        {
            string starTimeTickStr = PlayerPrefs.GetString("starTimeTick");
            long.TryParse(starTimeTickStr, out starTimeTicks);
        }
        if (starTimeTicks == -1)
        {
            return;
        }
        long currentTicks = System.DateTime.Now.Ticks;

        // DateTime ticks are 100 ns each, so multiplying by 1e-7 gives seconds, and three days is
        // 259200 seconds. For example, a value stored one day ago gives about 86400, so no prompt
        // appears.
        float res = ((currentTicks - starTimeTicks) * 0.0000001f);
        if (res > 3 * 24 * 60 * 60 || starTimeTicks == 0)
        {
            Alert.ShowAlert(callStar, Lang.Get("m_open_star_desc"), Lang.Get("m_open_star_ok_btn"), Lang.Get("m_open_star_cancel_btn"),false,false,true);

        }

    }
    /// <summary>
    /// Accepting stores -1, which stops further prompts, and opens the view. Any other answer
    /// stores the current ticks, so the next prompt waits at least three days.
    /// </summary>
    void callStar(int isOk)
    {
        if (isOk == 1)
        {
            
            PlayerPrefs.SetString("starTimeTick", "-1");
            MyTools.openView();

        }
        else
        {
            
            PlayerPrefs.SetString("starTimeTick", System.DateTime.Now.Ticks.ToString());
        }
    }
    void onViewRoleInfoClick(GameObject go)
    {
        // The vo comes from the clicked row's BattleOverItem; a row without one opens nothing.
        SnakeOverVO vo = go.GetComponent<BattleOverItem>().vo;
        if (vo != null)
        {

            Hashtable hash = new Hashtable();
            hash["roleId"] = vo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", hash);
        }
    }
}
