/*
 * Runs the battle screen of a snake game. It listens for model notices, and on each frame-update
 * notice it turns the model's lists of new, changed, shortened and dead snakes, and of new and
 * eaten food, into pooled SnakeItem and SnakeFoodItem objects kept in snakeDics and foodDics under
 * short ids. Unity calls Update every frame: it counts down the remaining time, checks for a
 * stalled server link, eases the camera toward the player's snake head, and turns touches into an
 * on-screen stick whose direction goes to the model at most once per 0.05 s. startGame builds the
 * stage from roomW, while clearBattleInfo and clearBattleWin reset state, pools and children
 * before a new round or when the window hides.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

/// <summary>
/// Acts as an INoticeResponder: NotificationList gives the notice names it wants, and NotifyHandler
/// sends each one to its handler.
/// </summary>
public class SnakeBattleViewWinMediator : GWindow, INoticeResponder
{
    public delegate void OnTweenFoodCallBack(GameObject item);
    /// <summary>
    /// Tag passed to targetTweenTo when a snake eats food; targetTweenTo switches on this exact
    /// string, so both uses must match.
    /// </summary>
    private const string fun_tween_pos_food = "callTweenPosFood";

    /// <summary>
    /// Created lazily by startGame and destroyed by clearBattleWin. Its snake and food layers are
    /// the parents of every pooled item, so the pools must be emptied whenever it goes away.
    /// </summary>
    private SnakeStageController m_sanke_controller;
    public GameObject m_touch_layer;
    public GameObject m_btn_quit;
    public GameObject m_btn_l_jiasu;
    public GameObject m_btn_r_jiasu;
    public UILabel m_txt_time;
    public UIGrid m_list_rank;
    public UILabel m_txt_len;
    public GameObject m_go_watch_dead;
    public GameObject m_small_self;
    public UILabel m_txt_kill;
    public UILabel m_txt_watch;

    /// <summary>
    /// Snakes on stage by snakeId. updateSankeDie removes an entry at once, before the object
    /// returns to the pool, so later frames no longer touch a dying snake.
    /// </summary>
    public Dictionary<short, SnakeItem> snakeDics = new Dictionary<short, SnakeItem>();
    /// <summary>
    /// Food on stage by food id; foodTweenBack removes an entry when its item goes back to the
    /// pool.
    /// </summary>
    public Dictionary<short, SnakeFoodItem> foodDics = new Dictionary<short, SnakeFoodItem>();
    
    private SnakeModel mSnakeModel;
    private InfoModel mInfoModel;
    private List<BattleRankItem> rankItemList = new List<BattleRankItem>();

    /// <summary>
    /// Both pools refill in batches only when empty, 10 snakes or 50 foods at a time.
    /// </summary>
    private Queue<SnakeItem> snakeItemPool = new Queue<SnakeItem>();
    private Queue<SnakeFoodItem> foodItemPool = new Queue<SnakeFoodItem>();

    /// <summary>
    /// Set by newSnake when a snake's roleId equals selfRoleId and cleared when that snake's death
    /// coroutine ends; followPlayer does nothing while it is null.
    /// </summary>
    private SnakeItem selfSnake = null;
    /// <summary>
    /// Real time of the last request sent to the server (move, boost-free quit); 0 turns off the
    /// stall check in Update.
    /// </summary>
    private float c2gstick = 0f;// model的
    /// <summary>
    /// Real time of the last frame-update notice. Update compares it with c2gstick to spot a link
    /// that has stopped answering.
    /// </summary>
    private float gs2ctick = 0f;// 逻辑服的
    private int lastlen = 0;
    private bool isBoostPress = false;
    private float lastBoostTick = 0f;
    private bool needSort = false;
    /// <summary>
    /// Depth id for the next pooled SnakeItem, going up by 10 per item; disposePool and startGame
    /// reset it to 1.
    /// </summary>
    private int zdep = 1;
    /// <summary>
    /// Stick under the current steering touch; null when no steering touch is active.
    /// </summary>
    MoveController item;
    /// <summary>
    /// While true, Update skips all battle logic. onReLogin and the session-expire notice set it,
    /// and onGameConentSucc clears it.
    /// </summary>
    bool isShowConfirm = false;
    private int lefttime;
    private bool isUpdateLeftTime = false;
    /// <summary>
    /// 0 means no move has been sent yet, which lets senDir send the first one at once.
    /// </summary>
    private float lastSendTime = 0f;
    private bool isStart;
    /// <summary>
    /// Each name here has a case in NotifyHandler; a notice added to one must be added to the
    /// other.
    /// </summary>
    IList<string> _noticeList = new string[] { 
                                                "mv_begin_play_succ",
                                                "mv_snake_frame_update_succ",
                                                "mv_quit_game_succ",
                                                "mv_player_dead_succ",
                                                "mv_game_end_succ",
                                                "mv_room_has_end",
                                                "mv_session_expire",
                                                "game_no_conention",
                                                "game_conent_succ",
                                                "mv_snake_my_kill_num_succ",
                                                "mv_snake_born_wudi_succ",
                                                "mv_snake_watch_num_succ"
                                            };
    /// <summary>
    /// The first kill count of a battle is shown without the grow animation; clearBattleInfo sets
    /// this back to true.
    /// </summary>
    private bool isFirstSetKill = true;

    /// <summary>
    /// Last camera orthographic size set by followPlayer, readable by other classes; reset to 1
    /// between rounds.
    /// </summary>
    public static float stageScale = 1;

    private float tweenTime = 0.5f;
    /// <summary>
    /// checkStateScale adds this base view height to the snake's scaled size.
    /// </summary>
    public static int scaleScreenAdd = 400;
    public    static   float scaleScreen   =   1;//   按高度640
    /// <summary>
    /// Half-width of the minimap. followPlayer maps room coordinates in ±roomW/2 onto ±35 here.
    /// </summary>
    private float rect_w_small = 35f;

    /// <summary>
    /// Looks up both models through the facade. The two boost buttons share one press handler, and
    /// setBtn decides which of them is visible.
    /// </summary>
    void Awake()
    {
        mSnakeModel = Common.facade.RetrieveModel("SnakeModel") as SnakeModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;

        UIEventListener.Get(m_btn_quit).onClick = onQuitClick;
        UIEventListener.Get(m_btn_l_jiasu).onPress = onBoostPress;
        UIEventListener.Get(m_btn_r_jiasu).onPress = onBoostPress;
    }

    /// <summary>
    /// Only stores the held state; updateSnakeBoost reads it each frame.
    /// </summary>
    private void onBoostPress(GameObject go, bool state)
    {
        isBoostPress = state;
    }

    /// <summary>
    /// Called from followPlayer each frame. While the button is held it sends at most one boost
    /// request per 0.1 s of real time; spectators never send.
    /// </summary>
    private void updateSnakeBoost()
    {
        if (mSnakeModel.isWatchGame)
        {
            return;
        }
        if (isBoostPress)
        {
            if (Time.realtimeSinceStartup - lastBoostTick < 0.1f)
            {
                return;
            }
            lastBoostTick = Time.realtimeSinceStartup;
            mSnakeModel.DoSnakeBoostAsk();
        }
    }

    /// <summary>
    /// When the pool is empty it creates 10 hidden SnakeItems, each with its own depth id: a fresh
    /// round gives 1, 11, ..., 91 and leaves zdep at 101 for the next batch.
    /// </summary>
    private SnakeItem getSnakeItemFromPool()
    {
        int c = snakeItemPool.Count;
        if (c == 0)
        {
            for (int i = 0; i < 10; ++i)
            {
                GameObject go = Common.res.AddChildLocalBattle(m_sanke_controller.m_snake_layer, "UI/Snake/SnakeItem");
                SnakeItem item = go.GetComponent<SnakeItem>();
                item.gameObject.SetActive(false);
                item.z_deep_Id = zdep;
                zdep = zdep + 10;
                snakeItemPool.Enqueue(item);
            }
        }
        SnakeItem m = snakeItemPool.Dequeue();
        m.gameObject.SetActive(false);
        return m;
    }


    /// <summary>
    /// disposeItem runs before the item is queued, so a reused snake starts without its old state.
    /// </summary>
    private void putBackToSnakePool(SnakeItem item)
    {
        item.disposeItem();
        item.gameObject.SetActive(false);
        snakeItemPool.Enqueue(item);
    }

    /// <summary>
    /// Refills with 50 hidden food items under the food layer; each is prepared once with
    /// setFoodHead when created, not when reused.
    /// </summary>
    private SnakeFoodItem getFoodItemFromPool()
    {
        int c = foodItemPool.Count;
        if (c == 0)
        {
            for (int i = 0; i < 50; ++i)
            {
                GameObject go = Common.res.AddChildLocalBattle(m_sanke_controller.m_food_layer, "UI/Snake/SnakeFoodItem");
                SnakeFoodItem item = go.GetComponent<SnakeFoodItem>();
                item.gameObject.SetActive(false);
                item.setFoodHead();
                foodItemPool.Enqueue(item);
            }
        }
        SnakeFoodItem m = foodItemPool.Dequeue();
        m.gameObject.SetActive(false);
        return m;
    }

    private void putBackToSnakeFoodPool(SnakeFoodItem item)
    {
        item.gameObject.SetActive(false);
        item.disposeItem();
        foodItemPool.Enqueue(item);
    }

    /// <summary>
    /// The quit confirmation's result comes back to callQuitBack.
    /// </summary>
    void onQuitClick(GameObject go)
    {
        Alert.ShowAlert(callQuitBack, Lang.Get("quit_battle_tip"), false, false, true);
    }

    /// <summary>
    /// Only a result of 1 sends the quit request. Stamping c2gstick lets the stall check in Update
    /// fire if no frame update follows.
    /// </summary>
    void callQuitBack(int isOk)
    {
        if (isOk == 1)
        {
            mSnakeModel.DoQuitGameAsk();
            c2gstick = Time.realtimeSinceStartup;
        }
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    /// <summary>
    /// A frame update also stamps gs2ctick for the stall check. Session expiry only pauses battle
    /// logic through isShowConfirm, and the kill and watch notices carry an int body.
    /// </summary>
    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_begin_play_succ":
                onBeginPlaySucc();
                break;
            case "mv_snake_frame_update_succ":
                onSnakeFrameUpdateSucc();
                gs2ctick = Time.realtimeSinceStartup;
                break;
            case "mv_quit_game_succ":
                onQuitGameSucc();
                break;
            case "mv_player_dead_succ":
                onPlayerDeadSucc(note.Body);
                break;
            case "mv_game_end_succ":
                onGameEnd();
                break;
            case "mv_room_has_end":
                onRoomHasEnd();
                break;
            case "mv_session_expire":
                isShowConfirm = true;
                break;
            case "game_no_conention":
                onNoConention();
                break;
            case "game_conent_succ":
                onGameConentSucc();
                break;
            case "mv_snake_my_kill_num_succ":
                onPlayerKillNum((int)note.Body);
                break;
            case "mv_snake_born_wudi_succ":
                onSnakeBornWudiSucc();
                break;
            case "mv_snake_watch_num_succ":
                onWatchNum((int)note.Body);
                break;
        }
    }

    /// <summary>
    /// A negative count hides the spectator label; zero or more shows it.
    /// </summary>
    private void onWatchNum(int watchnum)
    {
        if (watchnum >= 0)
        {
            m_txt_watch.text = watchnum.ToString();
            m_txt_watch.gameObject.SetActive(true);
        }else{
            m_txt_watch.text = string.Empty;
            m_txt_watch.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Applies the flag for every snake listed in the model's born list; ids not on stage are
    /// skipped by updataSnakeWudi.
    /// </summary>
    private void onSnakeBornWudiSucc()
    {
        for (int i = 0; i < mSnakeModel.bornSnakeList.Count; i++)
        {
            updataSnakeWudi(mSnakeModel.bornSnakeList[i]);
        }
    }

    /// <summary>
    /// Later counts turn green and grow to 1.5 times size over 0.5 s. finishTw then shrinks the
    /// label back, and finishTwBack swaps the colour tag back to white.
    /// </summary>
    private void onPlayerKillNum(int kill)
    {
        if (isFirstSetKill)
        {
            isFirstSetKill = false;
            m_txt_kill.text = "[ffffff]" + Lang.Get("m_gs_kill_tip", kill) + "[-]";
        }
        else
        {
            m_txt_kill.text = "[00ff00]" + Lang.Get("m_gs_kill_tip", kill) + "[-]";
            TweenScale tScale = TweenScale.Begin(m_txt_kill.gameObject, 0.5f, new Vector3(1.5f, 1.5f, 1.5f));
            tScale.eventReceiver = this.gameObject;
            tScale.callWhenFinished = "finishTw";
        }
    }

    private void finishTw()
    {
        TweenScale tScale = TweenScale.Begin(m_txt_kill.gameObject, 0.5f, Vector3.one);
        tScale.eventReceiver = this.gameObject;
        tScale.callWhenFinished = "finishTwBack";
    }

    /// <summary>
    /// Works on the label's text, so it only restores white if the green tag is still in it.
    /// </summary>
    private void finishTwBack()
    {
        m_txt_kill.text = m_txt_kill.text.Replace("[00ff00]", "[ffffff]");
    }

    /// <summary>
    /// Reconnection succeeded: closes the confirm dialog and lets Update resume battle logic.
    /// </summary>
    private void onGameConentSucc()
    {
        Common.ui.CloseSysPopupWin("UI/Common/Confirm");
        isShowConfirm = false;
    }

    private void onNoConention()
    {
        onReLogin();
    }

    private void onRoomHasEnd()
    {
        onQuitGameSucc();
    }

    /// <summary>
    /// Reconnects to the login server, then a player goes to the battle-over window while a
    /// spectator gets a tip and goes back to the main window.
    /// </summary>
    private void onGameEnd()
    {
        mInfoModel.DoLinkLoginServer();
        if (!mSnakeModel.isWatchGame)
        {
            Common.ui.SwitchWin("UI/Snake/BattleOverWin", null, true, false);
        }
        else
        {	
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_show_game_end"));

            Common.ui.SwitchWin("UI/Main/MainUIWin", null, true, false);
        }
    }

    /// <summary>
    /// A spectator only sees the dead marker. A player gets the game-over popup, and c2gstick is
    /// zeroed so the stall check cannot fire while the popup is up.
    /// </summary>
    private void onPlayerDeadSucc(object data)
    {
        if (mSnakeModel.isWatchGame)
        {
            m_go_watch_dead.SetActive(true);
        }
        else
        {
            c2gstick = 0f;
            Common.ui.OpenPopUpWindow("UI/Snake/GameOverPop", data,true);
        }
    }

    private void onQuitGameSucc()
    {
        mInfoModel.DoLinkLoginServer();
        string toName = "UI/Main/MainUIWin";
        Common.ui.SwitchWin(toName, null, true, false);
    }

    /// <summary>
    /// The order matters. New snakes are registered before updates so that same-frame updates find
    /// them, and deaths run last so a snake that eats and dies in one frame still draws its food to
    /// its head.
    /// </summary>
    private void onSnakeFrameUpdateSucc()
    {
        // Touches the length label only when the value changes.
        if (lastlen != mSnakeModel.selfSnakeLen)
        {
            lastlen = mSnakeModel.selfSnakeLen;
            m_txt_len.text = lastlen.ToString();
        }
        setInfo(mSnakeModel.rankList);
        setInfoLen(mSnakeModel.lenList);

        for (int i = 0; i < mSnakeModel.newSnakeList.Count; i++)
        {
            SnakeVO vo = mSnakeModel.newSnakeList[i];
            newSnake(vo);
        }

        for (int i = 0; i < mSnakeModel.needUpdateSnakeList.Count; i++)
        {
            SnakeVO vo = mSnakeModel.needUpdateSnakeList[i];
            updateSnake(vo);
        }
        foreach (short k in mSnakeModel.snakeNodeRemoveCount.Keys)
        {
            removeSnakeNode(k, mSnakeModel.snakeNodeRemoveCount[k]);
        }
        
        for (int i = 0; i < mSnakeModel.newFoodList.Count; i++)
        {
            SnakeFoodVO vo = mSnakeModel.newFoodList[i];
            updateFood(vo);
        }

        // hunterFoods maps a snake id to the food ids it ate. If the snake is on stage, each food
        // flies to its head and is recycled on arrival; if not, the food is recycled at once.
        foreach (short k in mSnakeModel.hunterFoods.Keys)
        {
            List<short> foodIds = mSnakeModel.hunterFoods[k];
            if (snakeDics.ContainsKey(k))
            {
                SnakeItem mySnake = snakeDics[k];
                Vector2 pos = mySnake.snakeHeadPos;
                for (int n = 0; n < foodIds.Count; n++)
                {
                    short foodId = foodIds[n];
                    SnakeFoodItem fooditem = null;
                    if (foodDics.ContainsKey(foodId))
                    {
                        fooditem = foodDics[foodId];
                        targetTweenTo(fooditem.gameObject, pos, fun_tween_pos_food);
                    }
                }
            }
            else
            {
                for (int n = 0; n < foodIds.Count; n++)
                {
                    short foodId = foodIds[n];
                    SnakeFoodItem fooditem = null;
                    if (foodDics.ContainsKey(foodId))
                    {
                        fooditem = foodDics[foodId];
                        foodTweenBack(fooditem);
                    }
                }
            }
        }

        // removedScreen lists screen ids that left view. Their food is recycled and the id list is
        // cleared, so a later pass over the same screen finds nothing to do.
        for (int j = 0; j < mSnakeModel.removedScreen.Count; j++)
        {
            int screenId = mSnakeModel.removedScreen[j];
            if (mSnakeModel.screenMap.ContainsKey(screenId))
            {
                List<short> foodIds = mSnakeModel.screenMap[screenId];
                for (int n = 0; n < foodIds.Count; n++)
                {
                    SnakeFoodItem fooditem = null;
                    if (foodDics.ContainsKey(foodIds[n]))
                    {
                        fooditem = foodDics[foodIds[n]];
                        foodTweenBack(fooditem);
                    }
                }
                foodIds.Clear();
            }
        }


        for (int i = 0; i < mSnakeModel.snakeDieIdsList.Count; i++)
        {
            short snakeId = mSnakeModel.snakeDieIdsList[i];
            updateSankeDie(snakeId);
        }
    }

    /// <summary>
    /// Reuses rank rows by index and creates new ones only when the list grows. A row's nick and
    /// self flag change only when its player id changes, and an unknown id shows "??" without
    /// storing the id, so the lookup is tried again next frame.
    /// </summary>
    private void setInfo(List<long> rankList)
    {
        if (rankList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < rankList.Count; i++)
        {
            int rank = i + 1;
            BattleRankItem item;
            if (i < rankItemList.Count)
            {
                item = rankItemList[i];
            }
            else
            {
                GameObject go = Common.res.AddChildLocal(m_list_rank.gameObject, "UI/Snake/BattleRankItem");
                item = go.GetComponent<BattleRankItem>();
                rankItemList.Add(item);
                item.setRank(rank);
                item.num = 0;
                needSort = true;
            }
            if (i < rankList.Count)
            {
                item.gameObject.SetActive(true);
                long id = rankList[i];
                if (item.id != id)
                {
                    if (mSnakeModel.playerDic.ContainsKey(id))
                    {
                        string nick = mSnakeModel.playerDic[id].nick;
                        item.nick = nick;
                        item.id = id;
                        bool isself = false;
                        if (id == mSnakeModel.selfRoleId)
                        {
                            isself = true;
                        }
                        if (isself != item.isSelfRank)
                        {
                            item.isSelfRank = isself;
                        }
                    }
                    else
                    {
                        Debug.Log("ERRplayerId+++++++++++++++++++++++++++" + id);
                        item.nick = "??";
                        bool isself = false;
                        if (isself != item.isSelfRank)
                        {
                            item.isSelfRank = isself;
                        }
                    }
                }
            }
            else
            {
                item.gameObject.SetActive(false);
            }
        }

        // Hides rows past the current list, e.g. 10 rows and 6 ids hide rows 6 to 9.
        for (int i = rankList.Count; i < rankItemList.Count; i++)
        {
            BattleRankItem item = rankItemList[i];
            item.gameObject.SetActive(false);
        }

        // The grid is repositioned only when rows were added, not on every update.
        if (needSort)
        {
            m_list_rank.repositionNow = true;
            needSort = false;
        }
    }

    /// <summary>
    /// Lengths are matched to rank rows by index; rows past lenList keep their previous num.
    /// </summary>
    private void setInfoLen(List<int> lenList)
    {
        if (lenList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < rankItemList.Count; i++)
        {
            if (i < lenList.Count)
            {
                BattleRankItem item = rankItemList[i];
                item.num = lenList[i];
            }
        }
    }

    /// <summary>
    /// Fades the snake over tweenTime and drops it from snakeDics at once, then waits in a
    /// coroutine before recycling it. A snake not on stage is removed from the model directly.
    /// </summary>
    private void updateSankeDie(short snakeId)
    {
        SnakeItem snake = null;
        if (snakeDics.ContainsKey(snakeId))
        {
            snake = snakeDics[snakeId];
            snake.setTweenAlpha(tweenTime);
            snakeDics.Remove(snakeId);
            StartCoroutine(snakeDie(snakeId, snake));
        }
        else
        {
            mSnakeModel.removeSnake(snakeId);
        }
    }

    /// <summary>
    /// Waits twice the fade time (1 s at 0.5). The ToString check skips items whose Unity object
    /// was destroyed in the meantime, e.g. by clearBattleInfo, and selfSnake is cleared when the
    /// player's own snake is recycled.
    /// </summary>
    private IEnumerator snakeDie(short snakeId,SnakeItem snakeitem)
    {
        yield return new WaitForSeconds(tweenTime*2f);
        if (snakeitem != null && snakeitem.ToString() != "null")
        {
            if (selfSnake != null && selfSnake.vo!=null&&snakeId == selfSnake.vo.snakeId)
            {
                selfSnake = null;
            }
            putBackToSnakePool(snakeitem);
        }
        
    }

    /// <summary>
    /// Only the food tag has a case: the food flies to toPos and recycles itself through
    /// foodTweenBack when it arrives.
    /// </summary>
    private void targetTweenTo(GameObject targetgo, Vector2 toPos,string callWhenFinished="",float duration = 0.1f)
    {
        switch(callWhenFinished)
        {
            case fun_tween_pos_food:
                SnakeFoodItem fooditem = targetgo.GetComponent<SnakeFoodItem>();
                fooditem.tweenToTarget(
                    toPos,
                    delegate(GameObject callbackfood)
                    {
                        foodTweenBack(fooditem);
                    }
                    );
                break;
        }
    }

    /// <summary>
    /// The id is read first so the dictionary entry can still be removed after the item goes back
    /// to the pool; a later food with that id then gets a fresh item.
    /// </summary>
    private void foodTweenBack(SnakeFoodItem fooditem)
    {
        short key = fooditem.vo.id;
        putBackToSnakeFoodPool(fooditem);
        foodDics.Remove(key);
    }

    /// <summary>
    /// Marks the battle window open before building the stage.
    /// </summary>
    public override void OnShow(object data = null)
    {
        // open win delegate call
        Common.isInBattleWin = true;
        startGame();
    }

    /// <summary>
    /// Common.battleBtnLeft equal to 0 shows only the left boost button and any other value only
    /// the right one; spectators see neither.
    /// </summary>
    private void setBtn()
    {
        if (Common.battleBtnLeft == 0)
        {
            m_btn_l_jiasu.SetActive(!mSnakeModel.isWatchGame);
            m_btn_r_jiasu.SetActive(false);
        }
        else
        {
            m_btn_l_jiasu.SetActive(false);
            m_btn_r_jiasu.SetActive(!mSnakeModel.isWatchGame);
        }
    }

    /// <summary>
    /// Puts back the camera size and root scale that followPlayer changes, tears down the stage,
    /// and closes any game-over, confirm or alert popups left open.
    /// </summary>
    public override void OnHide()
    {
        m_txt_watch.gameObject.SetActive(false);
        // close win call
        Common.ui.mCamera.orthographicSize = Common.mCameraScale;
        Common.ui.root_layer.transform.localScale = Vector3.one;
        clearBattleWin();
        Common.ui.ClosePopUpWinByName("UI/Snake/GameOverPop");
        Common.ui.CloseSysPopupWin("UI/Common/Confirm");
        Common.ui.ClosePopUpWinByName("UI/Common/Alert");
        Common.isInBattleWin = false;
    }

    /// <summary>
    /// A new round clears the previous one's objects and state before building again.
    /// </summary>
    private void onBeginPlaySucc()
    {
        clearBattleInfo();
        startGame();
    }

    /// <summary>
    /// Clears the static sprite caches shared by all snake, node and food items, then destroys the
    /// controller so the next startGame creates a new one.
    /// </summary>
    private void clearBattleWin()
    {
        SnakeNodeItem.nodeSpriteTempDic.Clear();
        SnakeItem.roleSpriteTempDic.Clear();
        SnakeFoodItem.picFood1 = null;
        SnakeFoodItem.picFood2 = null;
        SnakeFoodItem.picFood3 = null;
        clearBattleInfo();
        if (m_sanke_controller != null)
        {
            MyTools.Destroy(m_sanke_controller.gameObject);
            m_sanke_controller = null;
        }
    }

    /// <summary>
    /// Resets counters, labels, rank rows, pools and dictionaries; posVec3 and isfristFollow are
    /// reset so the next follow snaps the camera.
    /// </summary>
    private void clearBattleInfo()
    {
        isFirstSetKill = true;
        stageScale = 1;
        isShowConfirm = false;
        isBoostPress = false;
        lastlen = 0;
        m_txt_len.text = string.Empty;
        m_txt_kill.text = string.Empty;
        m_txt_watch.text = string.Empty;
        lastBoostTick = 0f;
        c2gstick = 0f;
        gs2ctick = 0f;
        
        isfristFollow = true;
        needSort = false;
        m_go_watch_dead.SetActive(false);
        MyTools.DestroyChildren(this.m_list_rank.gameObject);
        
        rankItemList.Clear();
        
        disposePool();
        
        snakeDics.Clear();
        foodDics.Clear();
        
        posVec3 = Vector3.zero;
        
        StopCoroutine("snakeDie");
        
        // Destroying the layer children also removes the pooled objects whose queues disposePool
        // just emptied.
        if (m_sanke_controller != null)
        {
            MyTools.DestroyChildren(m_sanke_controller.m_food_layer);
            MyTools.DestroyChildren(m_sanke_controller.m_thorn_layer);
            MyTools.DestroyChildren(m_sanke_controller.m_snake_layer);
        }
    }

    /// <summary>
    /// Disposes every queued item in both local pools and in the shared SnakeNodePool, destroys the
    /// node pool layer's children, and restarts depth ids at 1.
    /// </summary>
    private void disposePool()
    {
        while (snakeItemPool.Count > 0)
        {
            SnakeItem item = snakeItemPool.Dequeue();
            item.disposeItem();
        }
        snakeItemPool.Clear();

        while (foodItemPool.Count > 0)
        {
            SnakeFoodItem item = foodItemPool.Dequeue();
            item.disposeItem();
        }
        foodItemPool.Clear();

        while (SnakeNodePool.Instance().snakeNodePool.Count > 0)
        {
            SnakeNodeItem item = SnakeNodePool.Instance().snakeNodePool.Dequeue();
            item.disposeItem();
        }
        SnakeNodePool.Instance().snakeNodePool.Clear();
        MyTools.DestroyChildren(Common.ui.snake_node_pool_layer);
        zdep = 1;
    }

    /// <summary>
    /// Sizes the arena from roomW. For roomW 3000 the walls sit at ±1500, top and bottom are 3030
    /// long to cover the corners, the sides are 3000, and the floor quad is 3000 square.
    /// </summary>
    private void startGame()
    {
        zdep = 1;
        c2gstick = 0f;
        gs2ctick = 0f;
        setTime();
        setBtn();

        m_txt_watch.gameObject.SetActive(false);
        m_go_watch_dead.SetActive(false);
        MyTools.DestroyChildren(this.m_list_rank.gameObject);

        if (m_sanke_controller == null)
        {
            GameObject goController = Common.res.AddChildLocalBattle(Common.ui.mBattleRoot, "UI/Snake/SnakeStageController");
            m_sanke_controller = goController.GetComponent<SnakeStageController>();
        }
        clearControlItem();
        
        m_sanke_controller.m_bottom_go.transform.localPosition = new Vector3(0, -mSnakeModel.roomW / 2, 0);
        m_sanke_controller.m_top_go.transform.localPosition = new Vector3(0, mSnakeModel.roomW / 2, 0);
        m_sanke_controller.m_left_go.transform.localPosition = new Vector3(-mSnakeModel.roomW / 2, 0, 0);
        m_sanke_controller.m_right_go.transform.localPosition = new Vector3(mSnakeModel.roomW / 2, 0, 0);

        m_sanke_controller.m_bottom_go.transform.localScale = new Vector3(30, mSnakeModel.roomW + 30, 0);
        m_sanke_controller.m_top_go.transform.localScale = new Vector3(30, mSnakeModel.roomW + 30, 0);
        m_sanke_controller.m_left_go.transform.localScale = new Vector3(30, mSnakeModel.roomW, 0);
        m_sanke_controller.m_right_go.transform.localScale = new Vector3(30, mSnakeModel.roomW, 0);

        m_sanke_controller.m_quad_go.transform.localScale = new Vector2(mSnakeModel.roomW, mSnakeModel.roomW);

        // Tiles the floor once per 150 units, truncated: roomW 3000 gives 20 repeats and roomW
        // 1000 gives 6.
        int xUV = (int)(mSnakeModel.roomW * 1f / 150f);
        int yUV = (int)(mSnakeModel.roomW * 1f / 150f);

        m_sanke_controller.m_quad_go.GetComponent<MeshRenderer>().material.SetTextureScale("_MainTex", new Vector2(xUV, yUV));
        m_sanke_controller.m_quad_go.GetComponent<MeshRenderer>().material.SetTextureOffset("_MainTex", new Vector2(0, 0));
        
        // In battle-test mode the stage object stays hidden.
        if (Common.res.isBattleTest)
        {
            m_sanke_controller.gameObject.SetActive(false);
        }
        else
        {
            m_sanke_controller.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// A snake already on stage is reused with its new vo. Only an item fresh from the pool gets
    /// player info and is shown, and the player's own snake becomes selfSnake.
    /// </summary>
    private void newSnake(SnakeVO vo)
    {
        SnakeItem snake = null;
        float deep = -vo.r * 10f;
        bool isInPool = false;
        if (snakeDics.ContainsKey(vo.snakeId))
        {
            snake = snakeDics[vo.snakeId];
        }
        else
        {
            snake = getSnakeItemFromPool();
            isInPool = true;
        }

        deep -= snake.z_deep_Id * 0.0001f;
        snake.vo = vo;
        if (isInPool)
        {
            if (mSnakeModel.playerDic.ContainsKey(vo.roleId))
            {
                snake.setInfo(mSnakeModel.playerDic[vo.roleId]);
            }
            snake.gameObject.SetActive(true);
        }
        snakeDics[vo.snakeId] = snake;
        if (vo.roleId == mSnakeModel.selfRoleId)
        {
            selfSnake = snake;
        }
    }

    /// <summary>
    /// Ids not on stage are ignored; the count goes to SnakeItem.removeNode.
    /// </summary>
    private void removeSnakeNode(short snakeId,int removecount)
    {
        if (!snakeDics.ContainsKey(snakeId))
        {
            return;
        }
        SnakeItem snake = snakeDics[snakeId];
        snake.removeNode(removecount);
    }

    /// <summary>
    /// Only snakes already on stage take the new vo; unknown ids are ignored.
    /// </summary>
    private void updateSnake(SnakeVO vo)
    {
        SnakeItem snake = null;
        if (!snakeDics.ContainsKey(vo.snakeId))
        {
            return;
        }
        snake = snakeDics[vo.snakeId];
        snake.vo = vo;
        snakeDics[vo.snakeId] = snake;
    }

    /// <summary>
    /// state 0 sets isWudiing and any other value clears it.
    /// </summary>
    private void updataSnakeWudi(SnakeWudiVO wudivo)
    {
        SnakeItem snake = null;
        if (!snakeDics.ContainsKey(wudivo.snakeId))
        {
            return;
        }
        snake = snakeDics[wudivo.snakeId];
        if (wudivo.state == 0)
        {
            snake.isWudiing = true;
        }
        else
        {
            snake.isWudiing = false;
        }
    }

    /// <summary>
    /// Same reuse pattern as newSnake: an existing item takes the new vo, and a pooled one is shown
    /// first.
    /// </summary>
    private void updateFood(SnakeFoodVO vo)
    {
        SnakeFoodItem foodItem = null;
        bool isInPool = false;
        if (foodDics.ContainsKey(vo.id))
        {
            foodItem = foodDics[vo.id];
        }
        else
        {
            isInPool = true;
            foodItem = getFoodItemFromPool();
        }
        foodItem.vo = vo;
        if (isInPool)
        {
            foodItem.gameObject.SetActive(true);
        }
        foodDics[vo.id] = foodItem;
    }

    /// <summary>
    /// True after a reset so the first follow snaps the camera at once; later calls ease toward the
    /// target.
    /// </summary>
    bool isfristFollow = true;
    Vector3 posVec3 = Vector3.zero;
    /// <summary>
    /// Each frame the camera size and position close 10% of the remaining gap, e.g. camera x 0 and
    /// head x 100 give 10, then 19. The root layer is scaled by size over mCameraScale, and the
    /// minimap dot is placed at pos × 2 / roomW × 35, so x 1500 in a 3000 room gives 35.
    /// </summary>
    private void followPlayer()
    {
        if (selfSnake == null)
        {
            return;
        }
        updateSnakeBoost();
        float todscale = checkStateScale();
        float curOrthSize = Common.ui.mCamera.orthographicSize;
        if (!isfristFollow)
        {
            todscale = curOrthSize + (todscale - curOrthSize) * 0.1f;
        }
        Common.ui.mCamera.orthographicSize = todscale;
        stageScale = todscale;

        Vector2 pos = selfSnake.snakeHeadPos;
        float toTargetPosx = pos.x;
        float toTargetPosy = pos.y;

        Vector3 cameraPos = Common.ui.mCamera.transform.localPosition;
        float dx = 0;
        float dy = 0;
        if (!isfristFollow)
        {
            dx = (toTargetPosx - cameraPos.x) * 0.1f;
            toTargetPosx = cameraPos.x + dx;
            dy = (toTargetPosy - cameraPos.y) * 0.1f;
            toTargetPosy = cameraPos.y + dy;
        }
        
        posVec3.x = toTargetPosx;
        posVec3.y = toTargetPosy;
        posVec3.z = 0;
        Common.ui.mCamera.transform.localPosition = posVec3;
        
        float roodcale = todscale / Common.mCameraScale;
        Common.ui.root_layer.transform.localScale = new Vector3(roodcale, roodcale, roodcale);

        float small_x = toTargetPosx * 2f / mSnakeModel.roomW * rect_w_small;
        float small_y = toTargetPosy * 2f / mSnakeModel.roomW * rect_w_small;
        m_small_self.transform.localPosition = new Vector3(small_x, small_y, 0);
        isfristFollow = false;
    }

    /**
     * 根据蛇身变化计算显示比例
     * */
    private float checkStateScale()
    {
        // Target orthographic size is the needed view height over the screen's short side,
        // measured in 640-high units and capped at 1.5. On 1920×1080 the base is 640, and to_scale
        // 200 gives 600 / 640 = 0.9375.
        float pa = 1;
        int screenh = (int)(Math.Min(Screen.width, Screen.height) * (640f / Screen.height));
        float cs = (float)(selfSnake.to_scale);
        int curStateScreen =   Mathf.CeilToInt(cs*scaleScreen)  + scaleScreenAdd;//  最初值  400
        pa = (float)(curStateScreen * 1f / screenh);
        if (pa > 1.5)
        {
            pa = 1.5f;
        }
        return pa;
    }

    /// <summary>
    /// Pauses battle logic, drops queued battle messages and asks the player to reconnect;
    /// isShowConfirm stays set until the connect-success notice.
    /// </summary>
    private void onReLogin()
    {
        isShowConfirm = true;
        Common.gServer.clearMsgInBattle();
        Confirm.ShowConfirm(onReConnect, Lang.Get("txt_loss_connect"),Lang.Get("txt_reconnect"));
    }

    private void onReConnect()
    {
        mSnakeModel.DoBattleReLogin(); // DoBattleReLogin
    }
    
    /// <summary>
    /// Remaining time is battleLeftTime minus the seconds elapsed since battleLeftTimeTick,
    /// truncated: 120 with 30.7 s elapsed gives 89.
    /// </summary>
    private void setTime()
    {
        lefttime = (int)(mSnakeModel.battleLeftTime - (Time.realtimeSinceStartup - mSnakeModel.battleLeftTimeTick));
        isUpdateLeftTime = true;
        m_txt_time.text = MyTools.TimeFormat(lefttime);
    }

    private void Update()
    {
        // Once lefttime reaches 0 or less, the countdown stops and the label is blanked.
        if (isUpdateLeftTime)
        {
            if (lefttime > 0)
            {
                setTime();
            }
            else
            {
                isUpdateLeftTime = false;
                m_txt_time.text = string.Empty;
            }
        }
        if (mSnakeModel.isInBattle && !isShowConfirm)
        {
            // Fires when a request goes out more than 10 s after the last frame update: last
            // update at 100 and a send at 111 gives 11.
            if (( c2gstick - gs2ctick ) > 10f && c2gstick != 0f)
            {
                onReLogin();
            }
            followPlayer();//  move layer
            if (!mSnakeModel.isWatchGame)
            {
                
                // Picks the first touch not over UI. If every touch is over UI, it uses the last
                // one past its Began phase, so a touch that begins on a button never creates a
                // stick.
                int tp = -1;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (!UICamera.Raycast(Input.GetTouch(i).position))
                    {
                        tp = i;
                        break;
                    }
                    if (Input.GetTouch(i).phase != TouchPhase.Began)
                    {
                        tp = i;
                    }
                }

                // Began places a new stick, Ended removes it and Moved steers; Stationary and
                // Canceled do nothing.
                if (tp >= 0 && Input.GetTouch(tp).phase == TouchPhase.Began)
                {
                    initTouch(Input.GetTouch(tp).position);
                }
                else if (tp >= 0 && Input.GetTouch(tp).phase == TouchPhase.Ended)
                {
                    MyTools.DestroyChildren(m_touch_layer);
                    item = null;
                }
                else if (tp >= 0 && Input.GetTouch(tp).phase == TouchPhase.Moved)
                {
                    controlTouch(Input.GetTouch(tp).position);
                }
            }
        }
    }

    private void clearControlItem()
    {
        MyTools.DestroyChildren(m_touch_layer);
        item = null;
    }

    /// <summary>
    /// Maps the screen point through the camera into touch-layer space and puts a new
    /// MoveController there, replacing any old one.
    /// </summary>
    private void initTouch(Vector3 touchPos)
    {
        MyTools.DestroyChildren(m_touch_layer);
        item = null;
        Vector3 touchWorldPos = Common.ui.mCamera.ScreenToWorldPoint(touchPos);
        Vector3 touchLayerPos = m_touch_layer.transform.InverseTransformPoint(touchWorldPos);
        GameObject go = Common.res.AddChildLocal(m_touch_layer, "UI/Snake/MoveController");
        item = go.GetComponent<MoveController>();
        item.transform.localPosition = touchLayerPos;
    }

    /// <summary>
    /// Shared direction buffer; senDir normalizes it before sending.
    /// </summary>
    Vector2 todir = Vector2.zero;
    /// <summary>
    /// In test mode the raw touch position is sent as the direction. Otherwise the direction points
    /// from the stick centre to the finger, and the knob follows the finger up to 50 units: an
    /// offset of (60, 80), 100 away, puts the knob at (30, 40).
    /// </summary>
    private void controlTouch(Vector3 touchPos)
    {
        if (Common.res.isBattleTest)
        {
            todir = touchPos;
            senDir();
        }
        else
        {
            if (item == null)
            {
                return;
            }
            Vector3 touchWorldPos = Common.ui.mCamera.ScreenToWorldPoint(touchPos);
            Vector3 touchLayerPos = m_touch_layer.transform.InverseTransformPoint(touchWorldPos);// 触摸的层次position
            Vector3 touchItemPos = item.transform.InverseTransformPoint(touchWorldPos);// 触摸点相对于珠的坐标
            float dx = touchLayerPos.x - item.transform.localPosition.x;
            float dy = touchLayerPos.y - item.transform.localPosition.y;
            todir.x = dx;
            todir.y = dy;
            todir.Normalize();

            float distance = Vector2.Distance(touchLayerPos, item.transform.localPosition);
            float dirX = todir.x;
            float dirY = todir.y;
            if (distance >= 50f)
            {
                touchItemPos = new Vector3(50f * dirX, 50f * dirY, 0f);
            }
            item.m_s_touch.transform.localPosition = touchItemPos;
            senDir();
        }
    }

    /// <summary>
    /// Sends at most one move every 0.05 s of real time, but always sends the first. Each send
    /// stamps c2gstick for the stall check.
    /// </summary>
    void senDir()
    {
        if (Time.realtimeSinceStartup - lastSendTime > 0.05f || lastSendTime == 0f)
        {
            todir.Normalize();
            mSnakeModel.DoSnakeMoveAsk(todir);
            c2gstick = Time.realtimeSinceStartup;
            lastSendTime = Time.realtimeSinceStartup;
        }
    }
}
