/*
 * Runs a single-player snake match on the client. On show it builds the room's grid of screen
 * cells, seeds food, spawns the player's snake and fills the room with robot snakes drawn from a
 * queue of static robot records. Each Update counts down the match clock, then
 * onSnakeFrameUpdateSucc tops up food and robots, refreshes visibility and the ranking, and
 * applies the queued born, removed and visibility-changed snakes. After that followPlayer moves
 * and zooms the camera, and touch input steers the player. Snake and food views come from queue
 * pools and are tracked in snakeDics and foodDics, keyed by id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StandaloneSnakeBattleViewWinMediator : GWindow
{
	/// <summary>
	/// Key that targetTweenTo switches on. It is a const so it can serve as a case label.
	/// </summary>
	private const string	fun_tween_pos_food						= "callTweenPosFood";

	private SnakeStageController m_sanke_controller ;

	/// <summary>
	/// Shown snake views keyed by snakeId. removeSnake drops an entry at once, but the view goes
	/// back to the pool only after the coroutine snakeDie's delay.
	/// </summary>
	public Dictionary<short, StandaloneSnakeItem> snakeDics = new Dictionary<short,StandaloneSnakeItem>();
	/// <summary>
	/// Food views keyed by food id. An entry exists only while that food is displayed: updateFood
	/// adds it and foodTweenBack removes it.
	/// </summary>
	public Dictionary<short, SnakeFoodItem> foodDics = new Dictionary<short,SnakeFoodItem>();

	/// <summary>
	/// Camera size last applied by followPlayer; clearBattleInfo resets it to 1.
	/// </summary>
	public static float stageScale = 1f;

	public GameObject	m_touch_layer;
	public GameObject		m_btn_quit;
	public GameObject		m_btn_l_jiasu;
	public GameObject		m_btn_r_jiasu;
	public UILabel		m_txt_time;
	public UIGrid		m_list_rank;
	public UILabel       m_txt_len;
	public GameObject	m_small_self;
	public UILabel       m_txt_kill;
	public UILabel       m_txt_max_len;


	private StandaloneSnakeItem selfSnake;

	/// <summary>
	/// onSnakeFrameUpdateSucc rewrites the length label only when curlen differs from lastlen.
	/// </summary>
	private int lastlen = 0;
	private int curlen = 0;
	/// <summary>
	/// lastKill and curKill start unequal so the first frame always writes the kill label;
	/// clearBattleInfo sets them to -1 and 0 for the same reason.
	/// </summary>
	private int lastKill = 0;
	private int curKill = -1;

	private List<BattleRankItem> rankItemList = new List<BattleRankItem>();

	private InfoModel				mInfoModel;
	
	/// <summary>
	/// Set and cleared by the press handler shared by both boost buttons; read each frame by
	/// updateSnakeBoost.
	/// </summary>
	private bool isBoostPress = false;
	private float lastBoostTick = 0;

	/// <summary>
	/// startTick is set once in startGameVO, so a restart keeps counting down from the same start
	/// time.
	/// </summary>
	private float startTick;
	private int lefttime;

	/// <summary>
	/// Starting len and maxlen of every snake from bornSnake; also the input to its starting
	/// radius.
	/// </summary>
	private int snakeBornLength = 100;

	private Queue<StandaloneSnakeItem> snakeItemPool = new Queue<StandaloneSnakeItem>();
	private Queue<SnakeFoodItem> foodItemPool = new Queue<SnakeFoodItem>();

	/// <summary>
	/// One record is dequeued for each robot born and re-enqueued when that robot dies, so the
	/// number of live robots can never exceed the number of loaded records.
	/// </summary>
	private Queue<RobotStaticVO> robotInfo = new Queue<RobotStaticVO>();

	/// <summary>
	/// Depth id handed to each new pooled snake view, stepping by 10 per view; disposePool resets
	/// it to 1.
	/// </summary>
	private int zdep = 1;

	/// <summary>
	/// Static counter for food ids, advanced once per food and reset to 0 by clearBattleVOInfo.
	/// </summary>
	public static short nextFoodId = 0;

	/// <summary>
	/// True while the countdown is running; setTime clears it once time runs out.
	/// </summary>
	private bool isUpdateLeftTime = false;

	public int curFoodNum = 0;
	public int screenCellWidth = 0;
	public int screenCellTotalNum = 0;

	private bool isFirstSetKill = true;
	
	/// <summary>
	/// Fade time for a removed snake; the snakeDie coroutine waits twice this before pooling the
	/// view.
	/// </summary>
	private float tweenTime = 0.5f;

	/// <summary>
	/// Half-size of the minimap. With pos * 2 / RoomWidth * 35, a head at the room edge (pos =
	/// RoomWidth / 2) maps to 35.
	/// </summary>
	private float rect_w_small = 35f;
	
	/// <summary>
	/// The first followPlayer call snaps the camera; later calls ease it by 10% per frame.
	/// </summary>
	private bool isfristFollow = true;
	private Vector2 selfSnakeHeadPos = Vector2.zero;
	private Vector2 todir = Vector2.zero;
	
	/// <summary>
	/// The on-screen joystick created by initTouch; it is null while no steering touch is active.
	/// </summary>
	private MoveController item;
	
	private float lastSendTime = 0;
	
	/// <summary>
	/// These three queues are filled during a frame and drained in order (born, removed, visibility
	/// changed) by onSnakeFrameUpdateSucc.
	/// </summary>
	private List<StandaloneSnakeVO> bornSnakeList = new List<StandaloneSnakeVO>();
	private List<StandaloneSnakeVO> removeSnakeList = new List<StandaloneSnakeVO>();
	private List<StandaloneSnakeVO> changeInviewSnakeList = new List<StandaloneSnakeVO>();

	public GSimpleRect currentViewRect = new GSimpleRect();

	private short nextsnakeId = 0;
	
	/// <summary>
	/// Indexed by cell id; initRoomScreens adds the cells in id order.
	/// </summary>
	public List<StandaloneScreenVO> screenCellList = new List<StandaloneScreenVO>();
	
	/// <summary>
	/// Time of the last visibility pass. checkRobotsInview runs at most once every 0.1 s, and 0
	/// lets the first pass through.
	/// </summary>
	private float tickcalrect = 0;
	
	private float lastSortTick = 0;
	
	/// <summary>
	/// Target food count. Each frame bornScreenFood creates the shortfall against curFoodNum, so
	/// eaten food is replaced on the next frame.
	/// </summary>
	public int InitAllFoodNum = 3000;
	
	public int DefaultMaxFoodMass = 6;
	public int DefaultMinFoodMass = 1;
	
	public int BoostBornFoodMass = 1;
	public int SnakeDieFoodMass = 10;
	
	/// <summary>
	/// Data of every living snake, the player included. sortRank sorts it by length, and
	/// updateRankList shows the first 10.
	/// </summary>
	private List<StandaloneSnakeVO> rankList = new List<StandaloneSnakeVO>();

	/// <summary>
	/// Inputs to checkStateScale: the camera target size grows as ceil(to_scale * scaleScreen) +
	/// scaleScreenAdd.
	/// </summary>
	public static float scaleScreen = 1.1f;
	public static int scaleScreenAdd = 400;
	
	private void Awake()
	{
		// Awake wires the quit button and points both boost buttons at the same press handler;
		// setBtn later shows only one of them.
		mInfoModel = Common.facade.RetrieveModel( "InfoModel" ) as InfoModel ;
		
		UIEventListener.Get( m_btn_quit ).onClick = onQuitClick;
		UIEventListener.Get( m_btn_l_jiasu ).onPress = onBoostPress;
		UIEventListener.Get( m_btn_r_jiasu ).onPress = onBoostPress;
	}
	
	private void onQuitClick( GameObject go )
	{
		Alert.ShowAlert( callQuitBack, Lang.Get("quit_battle_tip"),false,false,true ) ;
	}
	
	/// <summary>
	/// An argument of 1 means the alert was confirmed. The login server is relinked if the
	/// connection dropped, and then the main UI replaces this window.
	/// </summary>
	private void callQuitBack(int isOk)
	{
		if( isOk == 1 )
		{
			if( !Common.gServer.isConnected )
			{
				mInfoModel.DoLinkLoginServer() ;
			}
			Common.ui.SwitchWin("UI/Main/MainUIWin");
		}
	}

	private void onBoostPress( GameObject go, bool state )
	{
		isBoostPress = state;
	}
	
	/// <summary>
	/// Called from followPlayer, so it runs only while the player snake is alive. While a boost
	/// button is held, it asks the player snake to boost each frame unless less than 0.1 s has
	/// passed since lastBoostTick.
	/// </summary>
	private void updateSnakeBoost()
	{
		if( isBoostPress )
		{
			if( Time.realtimeSinceStartup - lastBoostTick < 0.1f )
			{
				return;
			}
			
			if( selfSnake == null )
			{
				return;
			}
			
			if( selfSnake.vo == null )
			{
				return;
			}
			
			if( selfSnake.isDie )
			{
				return;
			}
			
			selfSnake.setBoostTick();
		}
	}
	
	/// <summary>
	/// Refills the robot queue from every static robot record, in dictionary order.
	/// </summary>
	private void initRobotInfo()
	{
		robotInfo.Clear();
		
		foreach( RobotStaticVO robotvo in StaticDataModel.mRobotStaticDic.Values )
		{
			robotInfo.Enqueue( robotvo );
		}
	}

	/// <summary>
	/// Returns null once every record is in use; checkRobots then spawns no robot for that slot.
	/// </summary>
	private RobotStaticVO getRobotInfo()
	{
		if( robotInfo.Count == 0 )
		{
			Debug.Log("++++++++++++++++++++++++err");
			return null;
		}
		
		return robotInfo.Dequeue();
	}
	
	/// <summary>
	/// When the pool is empty it creates 10 views at once under the snake layer, each with a
	/// z_deep_Id 10 higher than the last. The view is handed back inactive; newSnake activates it
	/// after setInfo.
	/// </summary>
	private StandaloneSnakeItem getSnakeItemFromPool()
	{
		int queueNum = snakeItemPool.Count;
		if( queueNum == 0 )
		{
			for( int i = 0; i < 10; i++ )
			{
				StandaloneSnakeItem item = Common.res.AddChildLocalBattle( m_sanke_controller.m_snake_layer, "UI/Standalone/StandaloneSnakeItem" ).GetComponent<StandaloneSnakeItem>();
				item.gameObject.SetActive( false );
				item.z_deep_Id = zdep;
				zdep += 10;
				snakeItemPool.Enqueue( item );
			}
		}
		
		StandaloneSnakeItem myitem = snakeItemPool.Dequeue();
		myitem.gameObject.SetActive( false );
		return myitem;
	}

	private void putBackToSnakePool( StandaloneSnakeItem item )
	{
		item.disposeItem();
		item.gameObject.SetActive( false );
		snakeItemPool.Enqueue( item );
	}

	/// <summary>
	/// Grows the pool 50 views at a time under the food layer. Views are returned inactive, and
	/// updateFood activates them.
	/// </summary>
	private SnakeFoodItem getFoodItemFromPool()
	{
		int queueNum = foodItemPool.Count;
		if( queueNum == 0 )
		{
			for( int i = 0; i < 50; i++ )
			{
				SnakeFoodItem item = Common.res.AddChildLocalBattle( m_sanke_controller.m_food_layer, "UI/Snake/SnakeFoodItem" ).GetComponent<SnakeFoodItem>();
				item.gameObject.SetActive( false );
				item.setFoodHead();
				
				foodItemPool.Enqueue( item );
			}
		}
		
		SnakeFoodItem myitem = foodItemPool.Dequeue();
		myitem.gameObject.SetActive( false );
		return myitem;
	}
	
	private void putBackToSnakeFoodPool( SnakeFoodItem item )
	{
		item.gameObject.SetActive( false );
		item.disposeItem();
		foodItemPool.Enqueue( item );
	}
	
	
	// 外部接口
	public void restartGame()
	{
		startGame();
	}
	
	public override void OnShow( object data = null )
	{
		// Data setup comes first because startGame rebuilds views from the rankList that
		// startGameVO prepares.
		Common.isInBattleWin = true;
		startGameVO();
		startGame();
		setBtn();
	}
	
	public override void OnHide()
	{
		StandaloneRoomVO.isRoomOver = false;

		// Undoes the camera zoom and root_layer scale that followPlayer applies every frame.
		Common.ui.mCamera.orthographicSize = Common.mCameraScale;
		Common.ui.root_layer.transform.localScale = Vector3.one;

		clearBattleWin();
		
		Common.ui.ClosePopUpWinByName( "UI/Standalone/StandaloneGameOverPop" );
		
		Common.ui.CloseSysPopupWin( "UI/Common/Confirm" );
		Common.ui.ClosePopUpWinByName( "UI/Common/Alert" );
		
		Common.isInBattleWin = false;
	}
	
	
	// 私有方法
	private void clearBattleWin()
	{
		clearBattleVOInfo();
		
		SnakeNodeItem.nodeSpriteTempDic.Clear();
		StandaloneSnakeItem.roleSpriteTempDic.Clear();
		
		SnakeFoodItem.picFood1 = null;
		SnakeFoodItem.picFood2 = null;
		SnakeFoodItem.picFood3 = null;
		
		
		if( m_sanke_controller != null )
		{
			MyTools.Destroy( m_sanke_controller.gameObject );
			m_sanke_controller = null;
		}
		MyTools.DestroyChildren( m_touch_layer );
		
		item = null;
		
		tickcalrect = 0;
	}

	/// <summary>
	/// Resets room-level data: the robot queue, food counters, screen cells, id counters and the
	/// rank list. It then resets the per-life state through clearBattleInfo.
	/// </summary>
	private void clearBattleVOInfo()
	{
		robotInfo.Clear();
		curFoodNum = 0;
		screenCellTotalNum = 0;
		screenCellList.Clear();
		nextFoodId = 0;
		nextsnakeId = 0;
		rankList.Clear();
		
		clearBattleInfo();
	}

	/// <summary>
	/// Resets per-life state and every view while keeping the room's food data and robot snake
	/// data, so startGame can rebuild the views from rankList.
	/// </summary>
	private void clearBattleInfo()
	{
		isFirstSetKill = true;

		stageScale = 1f;
		
		isBoostPress = false;
		
		curlen = 0;
		lastlen = 0;
		
		curKill = 0;
		lastKill = -1;
		
		
		lastBoostTick = 0;
		lastSortTick = 0;
		
		lastSendTime = 0;


		m_txt_len.text = string.Empty;


		m_txt_kill.text = string.Empty;
		
		lastBoostTick = 0;
		
		isfristFollow = true;
		
		MyTools.DestroyChildren( m_list_rank.gameObject );
		rankItemList.Clear();
		
		// Every cell's food item goes back to the pool, and its food waits to be shown again.
		for( int i = 0; i < screenCellList.Count; i++ )
		{
			screenCellList[i].removeScreen();
		}
		// Runs after the loop above, so food views returned by the cells are disposed together
		// with the rest of the pool.
		disposePool();
		
		
		snakeDics.Clear();
		foodDics.Clear();
		
		StopCoroutine("snakeDie");
		
		selfSnakeHeadPos = Vector2.zero;
		
		bornSnakeList.Clear();
		changeInviewSnakeList.Clear();
		removeSnakeList.Clear();
		
		// Destroying the layers' children removes the disposed pooled views as well as any views
		// still active.
		if( m_sanke_controller != null )
		{
			MyTools.DestroyChildren( m_sanke_controller.m_food_layer );
			MyTools.DestroyChildren( m_sanke_controller.m_thorn_layer );
			MyTools.DestroyChildren( m_sanke_controller.m_snake_layer );
		}
	}
	
	/// <summary>
	/// Drains the snake, food and shared snake-node pools, calling disposeItem on each item. It
	/// then resets zdep so views created later start again at depth 1.
	/// </summary>
	private void disposePool()
	{
		while( snakeItemPool.Count > 0 )
		{
			StandaloneSnakeItem item  =  snakeItemPool.Dequeue();
			
			item.disposeItem();
		}
		snakeItemPool.Clear();

		
		while( foodItemPool.Count > 0 )
		{
			SnakeFoodItem item  =  foodItemPool.Dequeue();
			
			item.disposeItem();
		}
		foodItemPool.Clear();
		
		while( SnakeNodePool.Instance().snakeNodePool.Count > 0 )
		{
			SnakeNodeItem item = SnakeNodePool.Instance().snakeNodePool.Dequeue();
			item.disposeItem();
		}
		SnakeNodePool.Instance().snakeNodePool.Clear();
		
		MyTools.DestroyChildren( Common.ui.snake_node_pool_layer );
		
		zdep = 1;
	}
	
	/// <summary>
	/// Builds one match: the data reset, robot queue, screen cells and initial food come first. The
	/// stage controller is created only once. The four walls are placed at plus or minus
	/// halfRoomWidth, and the clock starts.
	/// </summary>
	private void startGameVO()
	{
		clearBattleVOInfo();

		StandaloneRoomVO.isRoomOver = false;

		initRobotInfo();
		
		initRoomScreens();
		
		
		bornScreenFood();
		
		
		if( m_sanke_controller == null )
		{
			m_sanke_controller = Common.res.AddChildLocalBattle( Common.ui.mBattleRoot, "UI/Snake/SnakeStageController" ).GetComponent<SnakeStageController>();
		}


		m_sanke_controller.m_bottom_go.transform.localPosition = new Vector3( 0, -StandaloneRoomVO.halfRoomWidth, 0 );
		m_sanke_controller.m_top_go.transform.localPosition = new Vector3( 0, StandaloneRoomVO.halfRoomWidth, 0 );
		m_sanke_controller.m_left_go.transform.localPosition = new Vector3( -StandaloneRoomVO.halfRoomWidth, 0, 0 );
		m_sanke_controller.m_right_go.transform.localPosition = new Vector3( StandaloneRoomVO.halfRoomWidth, 0, 0 );
		
		m_sanke_controller.m_bottom_go.transform.localScale = new Vector3( 30, StandaloneRoomVO.RoomWidth + 30, 0 );
		m_sanke_controller.m_top_go.transform.localScale = new Vector3( 30, StandaloneRoomVO.RoomWidth + 30, 0 );
		m_sanke_controller.m_left_go.transform.localScale = new Vector3( 30, StandaloneRoomVO.RoomWidth, 0 );
		m_sanke_controller.m_right_go.transform.localScale = new Vector3( 30, StandaloneRoomVO.RoomWidth, 0 );
		
		m_sanke_controller.m_quad_go.transform.localScale = new Vector2( StandaloneRoomVO.RoomWidth, StandaloneRoomVO.RoomWidth );
		
		// The background tiles once per 150 units, truncated; a RoomWidth of 6000 gives a 40 by 40
		// repeat.
		int x_count = (int)(StandaloneRoomVO.RoomWidth * 1f / 150f);
		int y_count = (int)(StandaloneRoomVO.RoomWidth * 1f / 150f);
		
		m_sanke_controller.m_quad_go.GetComponent<MeshRenderer>().material.SetTextureScale( "_MainTex", new Vector2( x_count, y_count ) );
		m_sanke_controller.m_quad_go.GetComponent<MeshRenderer>().material.SetTextureOffset( "_MainTex", new Vector2( 0, 0 ) );
		
		startTick = Time.realtimeSinceStartup;
	}

	/// <summary>
	/// Leaves for the main UI with a tip if the clock has already run out. Otherwise it queues
	/// views for every snake in rankList and adds a new player snake.
	/// </summary>
	private void startGame()
	{
		setTime();
		if( lefttime <= 0 && !isUpdateLeftTime )
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get( Lang.standalone_gameover_tip ) );

			Common.ui.SwitchWin("UI/Main/MainUIWin");
			return;
		}
		clearBattleInfo();
		
		for( int i = 0; i < rankList.Count; i++ )
		{
			bornSnakeList.Add( rankList[i] );
		}
		
		bornSelfSnake();


		m_txt_max_len.text = MyTools.WeightFormat( mInfoModel.selfRoleVO.maxdanLength );
	}

	private void setBtn()
	{
		// Only one boost button is visible: the right one when Common.battleBtnLeft is 1, the left
		// one otherwise.
		bool isright = Common.battleBtnLeft == 1;
		m_btn_l_jiasu.SetActive( !isright );
		m_btn_r_jiasu.SetActive( isright );
	}
	
	private void setTime()
	{
		// Whole seconds left, truncated. A RoomTime of 300 with 12.7 s elapsed gives 287.
		lefttime = (int)( StandaloneRoomVO.RoomTime - ( Time.realtimeSinceStartup - startTick ) );
		
		
		// At zero or below the countdown stops and the match ends through gameOver.
		if( lefttime <= 0 )
		{
			isUpdateLeftTime = false;
			gameOver();	
			m_txt_time.text = string.Empty;
		}
		else
		{
			isUpdateLeftTime = true;
			
			m_txt_time.text = MyTools.TimeFormat( lefttime );
		}
	}

	/// <summary>
	/// Setting isRoomOver makes Update return early from then on. The time-over popup opens only
	/// while the player snake's data exists.
	/// </summary>
	private void gameOver()
	{
		StandaloneRoomVO.isRoomOver = true;


		if( selfSnake != null && selfSnake.vo != null )
		{
			StandaloneSnakeVO vo = selfSnake.vo;
			
			Hashtable ht = new Hashtable();
			ht["snakevo"] = vo;
			ht["mcontrol"] = this;
			
			Common.ui.OpenPopUpWindow( "UI/Standalone/StandaloneTimeOverPop", ht, true );
		}
	}

	void Update()
	{
		if( StandaloneRoomVO.isRoomOver )
		{
			return;
		}
		
		// The else branch covers the frame where lefttime is already zero or less but the flag is
		// still set.
		if( isUpdateLeftTime )
		{
			if( lefttime > 0 )
			{
				setTime();
			}
			else
			{
				isUpdateLeftTime = false;
				gameOver();
				m_txt_time.text = string.Empty;
			}
		}
		
	
		onSnakeFrameUpdateSucc();
		

		followPlayer();
		
		
		// Picks the steering touch. The first touch that is not over NGUI wins and ends the
		// search; otherwise the last touch over NGUI that is not just beginning is used. For
		// example, with one finger on a boost button and one on the field, the field finger
		// steers.
		int selTouchIndex = -1;
		for( int i = 0; i < Input.touchCount; i++ )
		{
			if( UICamera.Raycast(Input.GetTouch(i).position) == false )
			{
				selTouchIndex = i;
				break;
			}
			else if( Input.GetTouch(i).phase != TouchPhase.Began )
			{
				selTouchIndex = i;
			}
		}
		
		// Began places a new joystick, Ended removes it, and Moved steers. Stationary touches
		// leave the joystick as it is.
		if( selTouchIndex >= 0 && Input.GetTouch(selTouchIndex).phase == TouchPhase.Began )
		{
			initTouch( Input.GetTouch(selTouchIndex).position );
		}
		if( selTouchIndex >= 0 && Input.GetTouch(selTouchIndex).phase == TouchPhase.Ended )
		{
			MyTools.DestroyChildren( m_touch_layer );
			item = null;
		}
		if( selTouchIndex >= 0 && Input.GetTouch(selTouchIndex).phase == TouchPhase.Moved )
		{
			controlTouch( Input.GetTouch(selTouchIndex).position );
		}
	}
	
	/// <summary>
	/// The first call, or a count of zero, writes the label plainly. A later increase tints the
	/// label and pulses it to 1.5x through finishTw and finishTwBack.
	/// </summary>
	private void onPlayerKillNum( int kill )
	{
		if( isFirstSetKill || kill == 0 )
		{
			isFirstSetKill = false;
			m_txt_kill.text = "[ffffff]" + Lang.Get( "m_gs_kill_tip", kill ) + "[-]";
		}
		else
		{
			m_txt_kill.text = "[00ff00]" + Lang.Get( "m_gs_kill_tip", kill ) + "[-]";

			TweenScale tw = TweenScale.Begin( m_txt_kill.gameObject, 0.5f, new Vector3(1.5f,1.5f,1.5f) );
			tw.eventReceiver = this.gameObject;
			tw.callWhenFinished = "finishTw";
		}
	}
	
	/// <summary>
	/// Called by name as the tween's callWhenFinished on this object, so renaming it breaks the
	/// chain. It scales the label back and then calls finishTwBack.
	/// </summary>
	private void finishTw()
	{
		TweenScale tw = TweenScale.Begin( m_txt_kill.gameObject, 0.5f, Vector3.one );
		tw.eventReceiver = this.gameObject;
		tw.callWhenFinished = "finishTwBack";
	}

	private void finishTwBack()
	{
		// Swaps the highlight color tag for the plain one once the pulse ends.
		m_txt_kill.text = m_txt_kill.text.Replace("[00ff00]","[ffffff]");
	}

	// 回调
	private void onSnakeFrameUpdateSucc()
	{
		bornScreenFood();
		
		checkRobots();
		checkRobotsInview();
		
		sortRank();
		
		// A missing or dead player snake shows zero length and zero kills.
		if( selfSnake != null && selfSnake.vo != null && !selfSnake.isDie )
		{
			curlen = (int)selfSnake.vo.len;
			curKill = selfSnake.vo.killnum;
		}
		else
		{
			curlen = 0;
			curKill = 0;
		}
		
		if( lastlen != curlen )
		{
			lastlen = curlen;
			m_txt_len.text = MyTools.WeightFormat( lastlen );
		}
		
		if( lastKill != curKill )
		{
			lastKill = curKill;
			onPlayerKillNum( lastKill );
		}

		for( int i = 0; i < bornSnakeList.Count; i++ )
		{
			StandaloneSnakeVO vo = bornSnakeList[i];
			newSnake( vo );
		}
		bornSnakeList.Clear();
		
		for( int i = 0; i < removeSnakeList.Count; i++ )
		{
			StandaloneSnakeVO vo = removeSnakeList[i];
			removeSnake( vo );
		}
		removeSnakeList.Clear();

		for( int i = 0; i < changeInviewSnakeList.Count; i++ )
		{
			StandaloneSnakeVO vo = changeInviewSnakeList[i];
			changeInviewSnake( vo );
		}
		changeInviewSnakeList.Clear();
	}
	
	
	/// <summary>
	/// Takes the view out of snakeDics at once so later lookups skip it, fades it, and pools it
	/// after a delay. A non-robot death opens the game-over popup with its data.
	/// </summary>
	private void removeSnake( StandaloneSnakeVO svo )
	{
		StandaloneSnakeItem item = null;
		
		if( !snakeDics.ContainsKey( svo.snakeId ) )
		{
			return;
		}
		
		item = snakeDics[ svo.snakeId ];

		item.setTweenAlpha( tweenTime );
		
		snakeDics.Remove( svo.snakeId );	
		
		StartCoroutine( snakeDie( svo.snakeId, item ) );
		
		if( !svo.isrobot )
		{
			Hashtable ht = new Hashtable();
			ht["snakevo"] = svo;
			ht["mcontrol"] = this;
			
			Common.ui.OpenPopUpWindow( "UI/Standalone/StandaloneGameOverPop", ht , true );
		}
	}

	/// <summary>
	/// Waits 2 * tweenTime (1 s by default). The ToString check skips views Unity has already
	/// destroyed, for example by clearBattleInfo. selfSnake is cleared only if it still has this
	/// id, so a player snake born in the meantime is kept.
	/// </summary>
	private IEnumerator snakeDie( short snakeId, StandaloneSnakeItem snakeitem )
	{
		yield return new WaitForSeconds( tweenTime * 2 );
		
		if( snakeitem != null && snakeitem.ToString() != "null" )
		{
			if( selfSnake != null && selfSnake.vo != null && snakeId == selfSnake.vo.snakeId )
			{
				selfSnake = null;
			}
			
			putBackToSnakePool( snakeitem );
		}
	}
	
	private void newSnake( StandaloneSnakeVO vo )
	{
		StandaloneSnakeItem item = null;
		
		float rotateZ = -vo.r * 10;
		
		bool isnew = false;
		// A snake already in snakeDics keeps its view and gets the new data; only a pooled view
		// needs setInfo and activation.
		if( snakeDics.ContainsKey( vo.snakeId ) )
		{
			item = snakeDics[ vo.snakeId ];
		}
		else
		{
			item = getSnakeItemFromPool();
			isnew = true;
		}
		rotateZ = rotateZ - item.z_deep_Id * 0.0001f;
		
		item.vo = vo;
		
		if( isnew )
		{
			item.setInfo( vo, this );

			item.gameObject.SetActive( true );
		}

		// The name and info layer follow isShow, which checkRobotsInview keeps up to date.
		item.m_info_layer.SetActive( vo.isShow );
	
		snakeDics[ vo.snakeId ] = item;
		
		// The one non-robot snake becomes selfSnake, the snake the camera and controls follow.
		if( !vo.isrobot )
		{
			selfSnake = item;
		}
	}
	
	private void changeInviewSnake( StandaloneSnakeVO vo )
	{
		StandaloneSnakeItem item = null;
		
		if( !snakeDics.ContainsKey( vo.snakeId ) )
		{
			return;
		}
		
		item = snakeDics[ vo.snakeId ];
	}
	
	// 跟随主角
	private void followPlayer()
	{
		if( selfSnake == null )
		{
			return;
		}
		
		if( selfSnake.vo == null )
		{
			return;
		}
		
		if( selfSnake.isDie )
		{
			return;
		}

		updateSnakeBoost();
		
		float toscale = checkStateScale();
		float orgscale = Common.ui.mCamera.orthographicSize;
		
		if( !isfristFollow )
		{
			toscale = orgscale + ( toscale - orgscale ) * 0.1f;
		}
		
		Common.ui.mCamera.orthographicSize = toscale;

		stageScale = toscale;
		
		Vector2 curpos = selfSnake.snakeHeadPos;
		float toMapPosX = curpos.x;
		float toMapPosY = curpos.y;
		
		Vector3 myMapPos = Common.ui.mCamera.transform.localPosition;
		
		float cha_x = 0;
		float cha_y = 0;
		
		if( !isfristFollow )
		{
			cha_x = ( toMapPosX - myMapPos.x ) * 0.1f;
			toMapPosX = myMapPos.x + cha_x;
			
			cha_y = ( toMapPosY - myMapPos.y ) * 0.1f;
			toMapPosY = myMapPos.y + cha_y;
		}
		
		selfSnakeHeadPos.x = toMapPosX;
		selfSnakeHeadPos.y = toMapPosY;
		
		Common.ui.mCamera.transform.localPosition = selfSnakeHeadPos;
		
		// root_layer is scaled by the current camera size over the base size; OnHide restores
		// both.
		float scl = toscale / Common.mCameraScale;
		Common.ui.root_layer.transform.localScale = new Vector3( scl, scl, scl );

		float small_pos_x = ( toMapPosX * 2 ) / StandaloneRoomVO.RoomWidth * rect_w_small;
		float small_pos_y = ( toMapPosY * 2 ) / StandaloneRoomVO.RoomWidth * rect_w_small;
		m_small_self.transform.localPosition = new Vector3( small_pos_x, small_pos_y, 0 );

		isfristFollow = false;
	}
	
	/// <summary>
	/// Target camera size. With a landscape screen, min is 640. A to_scale of 100 gives ceil(110) +
	/// 400 = 510 and 510 / 640 ≈ 0.80. The 1.5 cap is reached above about to_scale 509.
	/// </summary>
	private float checkStateScale()
	{
		float defaultScale = 1;
		// The shorter screen side is scaled to a 640-high reference, so any landscape screen gives
		// 640.
		int min = (int)( Mathf.Min(Screen.width,Screen.height) * ( 640f / Screen.height ) );
		
		float selfscale = selfSnake.to_scale;
		
		
		int toScreenScaleSize = Mathf.CeilToInt( selfscale * scaleScreen ) + scaleScreenAdd;
		
		defaultScale = toScreenScaleSize * 1.0f / min;
		if( defaultScale > 1.5 )
		{
			defaultScale = 1.5f;
		}
		
		return defaultScale;
	}
	
	// 操纵
	private void initTouch( Vector3 touchPos )
	{
		MyTools.DestroyChildren( m_touch_layer );
		item = null;
		
		Vector3 wordtouch = Common.ui.mCamera.ScreenToWorldPoint( touchPos );
		Vector3 localtouch = m_touch_layer.transform.InverseTransformPoint( wordtouch );
		item = Common.res.AddChildLocal( m_touch_layer, "UI/Snake/MoveController" ).GetComponent<MoveController>();
		item.transform.localPosition = localtouch;
	}
	
	/// <summary>
	/// Steers toward the finger's offset from the joystick center, and the knob is clamped to a
	/// radius of 50. A finger 120 units to the right puts the knob at (50, 0) with todir (1, 0).
	/// </summary>
	private void controlTouch( Vector3 touchPos )
	{
		if( item == null )
		{
			return;
		}
		
		Vector3 wordtouch = Common.ui.mCamera.ScreenToWorldPoint( touchPos );
		Vector3 localtouch = m_touch_layer.transform.InverseTransformPoint( wordtouch );
		
		Vector3 locoltaouch_b = item.transform.InverseTransformPoint( wordtouch );
		
		float cx = localtouch.x - item.transform.localPosition.x;
		float cy = localtouch.y - item.transform.localPosition.y;
		todir = new Vector2( cx, cy );
		todir.Normalize();
		
		float len = Vector2.Distance( localtouch, item.transform.localPosition );
		
		if( len >= 50 )
		{
			locoltaouch_b = new Vector3( 50 * todir.x, 50 * todir.y, 0 );
		}
		
		item.m_s_touch.transform.localPosition = locoltaouch_b;
		
		senDir();
	}
	
	/// <summary>
	/// Writes the player's target direction at most every 0.05 s. A lastSendTime of 0 lets the
	/// first write through at once.
	/// </summary>
	private void senDir()
	{
		if( selfSnake != null && selfSnake.vo != null && !selfSnake.isDie )
		{
			if( Time.realtimeSinceStartup - lastSendTime > 0.05 || lastSendTime == 0)
			{
				todir.Normalize();
				
				selfSnake.vo.target_dir = todir;
				
				lastSendTime = Time.realtimeSinceStartup;
			}
		}
	}
	
	
	// 蛇信息
	private void bornSelfSnake()
	{
		// The player snake uses the local profile's city, country, picture and nick, and is added
		// to rankList with the robots.
		StandaloneSnakeVO vo = bornSnake( false, Common.city, Common.country_id, mInfoModel.selfRoleVO.picId, mInfoModel.selfRoleVO.nick );
		
		bornSnakeList.Add( vo );
		
		rankList.Add( vo );
		
		curlen = (int)vo.len;
	}
	
	/// <summary>
	/// Radius from length: 100 gives 10.4, and the cap of 36 is reached at length 6500.
	/// </summary>
	private float calBornSankeR( int len )
	{
		float returndata = len * 0.004f + 10f;
		if( returndata > 36f )
		{
			returndata = 36f;
		}
		return returndata;
	}
	
	/// <summary>
	/// Creates snake data only; its view comes later from bornSnakeList. Its rank is provisional,
	/// the count plus one, until the next sortRank. The heading is a normalized random room
	/// position, and the head starts at a random point.
	/// </summary>
	private StandaloneSnakeVO bornSnake( bool isrobot, string addr, string country, int picid, string name, RobotStaticVO robotvo = null )
	{
		StandaloneSnakeVO vo = new StandaloneSnakeVO();

		vo.robotVo = robotvo;
		
		vo.snakeId = nextsnakeId;
		
		vo.setWudingTick = Time.realtimeSinceStartup;
		
		nextsnakeId++;
		
		vo.addr = addr;
		vo.country = country;
		vo.nick = name;
		vo.picId = picid;
		vo.len = snakeBornLength;
		vo.maxlen = snakeBornLength;

		vo.killnum = 0;
		vo.rank = rankList.Count + 1;

		vo.r = calBornSankeR( snakeBornLength );
		
		vo.isrobot = isrobot;
		
		vo.nodeLists.Clear();
		vo.dir = getRandomPosInGround();
		vo.dir.Normalize();
		
		vo.target_dir = vo.dir;
		
		vo.head = new SnakeNodeVO( );
		vo.head.pos = getRandomPosInGround();
		vo.headScreenCellId = getScreenCellIdByPos( (int)(vo.head.pos.x), (int)(vo.head.pos.y) );

		// Robots start hidden until checkRobotsInview finds them in view; the player is always
		// shown.
		vo.isShow = !isrobot;
		
		return vo;
	}

	/// <summary>
	/// The view is a 2000 by 1600 box around the eased camera position. The player snake always
	/// counts as in view, and robots count when their body rectangle overlaps the box.
	/// </summary>
	public bool isInSelfView( StandaloneSnakeItem snake )
	{
		int x = (int)selfSnakeHeadPos.x;
		int y = (int)selfSnakeHeadPos.y;
		
		currentViewRect.maxx = x + 1000;
		currentViewRect.minx = x - 1000;
		
		currentViewRect.maxy = y + 800;
		currentViewRect.miny = y - 800;

		if( !snake.vo.isrobot )
		{
			return true;
		}
		
		bool isin = GSimpleRect.isCollsionWithRect( currentViewRect, snake.allBodyRect );
		
		return isin;
	}
	
	/// <summary>
	/// Uses the int overload of Random.Range, so coordinates are whole numbers from -halfRoomWidth
	/// up to halfRoomWidth - 1.
	/// </summary>
	private Vector2 getRandomPosInGround( )
	{
		Vector2 data = Vector2.zero;

		data.x = Random.Range(-StandaloneRoomVO.halfRoomWidth,StandaloneRoomVO.halfRoomWidth);
		data.y = Random.Range(-StandaloneRoomVO.halfRoomWidth,StandaloneRoomVO.halfRoomWidth);
	
		return data;
	}

	// 食物
	public void eatFood( short foodId, short snakeId )
	{
		bool isnew = true;
		if( snakeDics.ContainsKey(snakeId) )
		{
			StandaloneSnakeItem snakeitem = snakeDics[ snakeId ];
			
			if( snakeitem.vo.isShow )
			{
				Vector2 targetpos = snakeitem.vo.head.pos;
				
				SnakeFoodItem foodItem = null;
				if( foodDics.ContainsKey(foodId) )
				{
					isnew = false;
					foodItem = foodDics[ foodId ];
					targetTweenTo( foodItem.gameObject, targetpos, fun_tween_pos_food, 0.1f );
				}
			}
        }
        
        if( isnew )
        {
			SnakeFoodItem foodItem = null;
			if( foodDics.ContainsKey( foodId ) )
			{
				foodItem = foodDics[foodId];
				foodTweenBack( foodItem );
			}
		}
		
		curFoodNum--;
	}
	
	private void targetTweenTo( GameObject targetgo, Vector2 toPos, string callWhenFinished = "", float duration = 0.1f )
	{
		switch( callWhenFinished )
		{
			case fun_tween_pos_food:
				SnakeFoodItem fooditem = targetgo.GetComponent<SnakeFoodItem>();
				fooditem.tweenToTarget( toPos, delegate( GameObject callbackfood ){
					foodTweenBack( fooditem );
				} );
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// The id is read before the view is pooled and disposed.
	/// </summary>
	private void foodTweenBack( SnakeFoodItem fooditem )
	{
		short fixid = fooditem.vo.id;
		
		putBackToSnakeFoodPool( fooditem );
		
		foodDics.Remove( fixid );
	}

	public void bornScreenFood()
	{
		int addFood = InitAllFoodNum - curFoodNum;
		
		for( int i = 0; i < addFood; i ++ )
		{
			int mass = Random.Range( DefaultMaxFoodMass, DefaultMinFoodMass );
			
			Vector2 foodpos = getRandomPosInGround();
			
			bornANewFood( foodpos, mass );
		}
	}
	
	/// <summary>
	/// Radius is mass * 5 + 70, so mass 1 gives 75 and mass 10 gives 120. The food is filed under
	/// its clamped cell and marked pending, so a view appears only when ShowScreenFood runs for
	/// that cell.
	/// </summary>
	public void bornANewFood( Vector2 pos, int mass )
	{
		SnakeFoodVO vo = new SnakeFoodVO();
		
		vo.id = nextFoodId;
		vo.pos.x = pos.x;
		vo.pos.y = pos.y;
		
		vo.mass = mass;
		
		
		vo.r = (short)(mass * 5 + 70);
		
		nextFoodId++;
		
		curFoodNum++;

		int screenId = getScreenIdByPos((int)pos.x, (int)pos.y);
		
		StandaloneScreenVO screenCellOne = screenCellList[screenId];
		screenCellOne.foodList.Add( vo );
		screenCellOne.foodNeedUpdateDic[ vo.id ] = vo;
		
		screenCellList[ screenId ] = screenCellOne;
	}

	/// <summary>
	/// Makes views for the cell's pending food, then empties the pending set so each food is shown
	/// only once.
	/// </summary>
	public void ShowScreenFood( StandaloneScreenVO screenvo )
	{
		foreach( SnakeFoodVO vo in screenvo.foodNeedUpdateDic.Values )
		{
			updateFood( vo );
		}
		screenvo.foodNeedUpdateDic.Clear();
	}
	
	/// <summary>
	/// Food already in foodDics keeps its existing view.
	/// </summary>
	private void updateFood( SnakeFoodVO vo )
	{
		SnakeFoodItem nodeitem = null;
		
		if( !foodDics.ContainsKey( vo.id ) )
		{
			nodeitem = getFoodItemFromPool();
			nodeitem.gameObject.SetActive(true);
			nodeitem.vo = vo;

			foodDics[ vo.id ] = nodeitem;
		}
		
	}

	// 区域
	public void initRoomScreens()
	{
		screenCellList.Clear();
		
		screenCellWidth = StandaloneRoomVO.RoomWidth / StandaloneRoomVO.ScreenCellSideNum;

		screenCellTotalNum = StandaloneRoomVO.ScreenCellSideNum * StandaloneRoomVO.ScreenCellSideNum;
		
		int halfwidth = (int)(screenCellWidth * 0.5);
		
		for( int i = 0; i < screenCellTotalNum; i ++ )
		{
			StandaloneScreenVO singlevo = new StandaloneScreenVO();
			
			int row = i / StandaloneRoomVO.ScreenCellSideNum;
			singlevo.centerX = halfwidth + i % StandaloneRoomVO.ScreenCellSideNum * screenCellWidth - StandaloneRoomVO.halfRoomWidth;
			singlevo.centerY = halfwidth + row * screenCellWidth - StandaloneRoomVO.halfRoomWidth;
			
			singlevo.minX = singlevo.centerX - halfwidth;
			singlevo.maxX = singlevo.centerX + halfwidth;
			
			singlevo.minY = singlevo.centerY - halfwidth;
			singlevo.maxY = singlevo.centerY + halfwidth;
			
			singlevo.id = i;
			
			singlevo.mcontrol = this;

			screenCellList.Add( singlevo );
		}
	}
	
	public StandaloneScreenVO getScreenCellById( int screenId )
	{
		return screenCellList[screenId];
	}
	
	/// <summary>
	/// Clamps to one unit inside the border first. x = halfRoomWidth would otherwise give column (2
	/// * half) / width = ScreenCellSideNum, one past the last cell.
	/// </summary>
	public StandaloneScreenVO getScreenCellByPos( int x, int y )
	{
		int halfroomwidth = StandaloneRoomVO.halfRoomWidth;
		
		int bordleft = -halfroomwidth;
		
		int bordright = halfroomwidth;
		
		int bordtop = halfroomwidth;
		
		int bordbottom = -halfroomwidth;
		if( x <= bordleft )
		{
			x = bordleft + 1;
		}
		if( x >= bordright )
		{
			x = bordright - 1;
		}
		if( y <= bordbottom )
		{
			y = bordbottom + 1;
		}
		if( y >= bordtop )
		{
			y = bordtop - 1;
		}
		
		int id = getScreenCellIdByPos( x, y );
		
		return screenCellList[id];
	}
	
	/// <summary>
	/// Same clamp as getScreenCellByPos, but returns the id. bornANewFood uses it, so food outside
	/// the border lands in an edge cell.
	/// </summary>
	public int getScreenIdByPos( int x, int y )
	{
		int halfroomwidth = StandaloneRoomVO.halfRoomWidth;
		
		int bordleft = -halfroomwidth;
		
		int bordright = halfroomwidth;
		
		int bordtop = halfroomwidth;
		
		int bordbottom = -halfroomwidth;
		if( x <= bordleft )
		{
			x = bordleft + 1;
		}
		if( x >= bordright )
		{
			x = bordright - 1;
		}
		if( y <= bordbottom )
		{
			y = bordbottom + 1;
		}

		if( y >= bordtop )
		{
			y = bordtop - 1;
		}
		
		int id = getScreenCellIdByPos( x, y );
		
		return id;
	}

	/// <summary>
	/// No clamping. With a 6000 room and 600-wide cells, (250, -2990) gives 3250 / 600 = 5 and 10 /
	/// 600 = 0, which is id 5.
	/// </summary>
	public int getScreenCellIdByPos( int x, int y )
	{
		return ( x + StandaloneRoomVO.halfRoomWidth ) / screenCellWidth + ( y + StandaloneRoomVO.halfRoomWidth ) / screenCellWidth * StandaloneRoomVO.ScreenCellSideNum;
	}
	
	/// <summary>
	/// Pools the food's view if it is displayed; the food data stays in its cell.
	/// </summary>
	public void removeScreen( short removefoodId )
	{
		if( foodDics.ContainsKey(removefoodId) )
		{
			SnakeFoodItem item = foodDics[removefoodId];
			
			foodTweenBack( item );
		}
	}
	
	/// <summary>
	/// Adds robots until the snakes in rankList, less the living player, reach RoomBobotNum, as far
	/// as robot records remain. picid is an int range, so it is 10001 to 10004.
	/// </summary>
	private void checkRobots()
	{
		int rankcount = rankList.Count;
		
		if( selfSnake != null && selfSnake.vo != null && !selfSnake.isDie )
		{
			rankcount--;
		}
		for( int i = rankcount; i < StandaloneRoomVO.RoomBobotNum; i ++ )
		{
			RobotStaticVO robotonevo = getRobotInfo();
			if( robotonevo != null )
			{
				int picid = Random.Range( 10001, 10005 );
				StandaloneSnakeVO vo = bornSnake( true, robotonevo.city, robotonevo.country_id, picid, robotonevo.name, robotonevo );
				
				bornSnakeList.Add( vo );
				
				rankList.Add( vo );
			}
		}
	}
	
	public void checkRobotsInview()
	{
		// Runs at most every 0.1 s. Each snake's isShow is updated, and those whose visibility
		// flipped are queued for changeInviewSnake.
		if( tickcalrect != 0 && Time.realtimeSinceStartup - tickcalrect < 0.1 )
		{
			return;
		}
		
		tickcalrect = Time.realtimeSinceStartup;
		
		foreach( StandaloneSnakeItem snakeitem in snakeDics.Values )
		{
			StandaloneSnakeVO vo = snakeitem.vo;
			
			bool preInview = vo.isShow;
			
			bool isInview = isInSelfView( snakeitem );
			vo.isShow = isInview;
			
			if( preInview && !isInview )
			{
				changeInviewSnakeList.Add( vo );
			}
			if( !preInview && isInview )
			{
				changeInviewSnakeList.Add( vo );
			}
		}
	}
	
	
	/// <summary>
	/// Handles a death reported from outside: the robot record goes back to the queue, the body
	/// becomes food, and the snake leaves rankList at once. checkRobots can then replace it on the
	/// next frame, before removeSnake runs.
	/// </summary>
	public void snakeDie( StandaloneSnakeVO snake )
	{
		if( snake != null && snake.robotVo != null )
		{
			robotInfo.Enqueue( snake.robotVo );
		}
		
		bornFoodFromDeadSnake( snake );
		
		removeSnakeList.Add( snake );
		rankList.Remove( snake );
	}
	
	/// <summary>
	/// Walks the body from tail to head and drops food every SnakeDieFoodMass + 15 units (25 by
	/// default), carrying leftover distance across segments. Segments of 10, 20 and 30 give running
	/// totals of 10, 30 and 35: a food at the second segment leaves 5, and a food at the third
	/// leaves 10.
	/// </summary>
	private void bornFoodFromDeadSnake( StandaloneSnakeVO snake )
	{
		int nodeFood = SnakeDieFoodMass + 15;
		int allNodeNum = snake.nodeLists.Count;
		float restSpace = 0;
		for( int i = allNodeNum - 1; i >= 1; i-- )
		{
			SnakeNodeVO enode_pre = snake.nodeLists[i-1];
			SnakeNodeVO enode = snake.nodeLists[i];
			float dis = Vector2.Distance(enode_pre.pos, enode.pos) + restSpace;
			
			int foodMod = Mathf.FloorToInt( dis / nodeFood );

			Vector2 dir = enode_pre.pos - enode.pos;
			dir = dir.normalized;
			
			restSpace = dis - foodMod * nodeFood;
			
			for( int j = 0; j < foodMod; j++ )
			{
				Vector2 foodpos = enode_pre.pos - dir * j * nodeFood;
				bornANewFood( foodpos, SnakeDieFoodMass );
			}

		}
	}
	
	/// <summary>
	/// Sorts by len, longest first; ties return 0.
	/// </summary>
	private int sortRankBylenDesc( StandaloneSnakeVO a, StandaloneSnakeVO b )
	{
		if( a.len < b.len )
		{
			return 1;
		}
		
		if( a.len > b.len )
		{
			return -1;
		}
		
		return 0;
	}
	
	
	/// <summary>
	/// Shows the first 10 rows, reusing row views by position and creating them as needed. Names
	/// and ids change only when a different snake moves into a row. Spare rows are hidden, and the
	/// grid is repositioned when rows were added.
	/// </summary>
	private void updateRankList()
	{
		bool isaddnewitem = false;
		int num = rankList.Count > 10 ? 10 : rankList.Count;
		
		for( int i = 0; i < num; i ++ )
		{
			StandaloneSnakeVO vo = rankList[i];
			
			BattleRankItem ranknodeitem = null;
			
			if( i < rankItemList.Count )
			{
				ranknodeitem = rankItemList[i];
			}
			else
			{
				ranknodeitem = Common.res.AddChildLocal( m_list_rank.gameObject, "UI/Snake/BattleRankItem" ).GetComponent<BattleRankItem>();
				rankItemList.Add( ranknodeitem );
				
				ranknodeitem.setRank( vo.rank );
				
				isaddnewitem = true;
			}
			ranknodeitem.gameObject.SetActive( true );

			if( ranknodeitem.id != vo.snakeId )
			{
				ranknodeitem.nick = vo.nick;
				ranknodeitem.id = vo.snakeId;
				
				bool isselfrank = false;
				if( !vo.isrobot )
				{
					isselfrank = true;
				}

				if( isselfrank != ranknodeitem.isSelfRank )
				{
					ranknodeitem.isSelfRank = isselfrank;
				}
			}

			int leninfo = (int)vo.len;
			
			if( ranknodeitem.num != leninfo )
			{
				ranknodeitem.num = leninfo;
			}

		}
		
		for( int i = num; i < rankItemList.Count; i++ )
		{
			BattleRankItem ranknodeitem = rankItemList[i];
			
			ranknodeitem.gameObject.SetActive( false );
		}
		
		if( isaddnewitem )
		{
			m_list_rank.repositionNow = true;
			isaddnewitem = false;
		}
	}
	
	private void sortRank()
	{
		// Runs at most once a second. The list is redrawn when any snake's rank inside the top 10
		// changed, and isupdaterl also starts true whenever lastBoostTick is 0.
		if( lastSortTick == 0 || Time.realtimeSinceStartup - lastSortTick > 1 )
		{
			bool isupdaterl = false;
			if( lastBoostTick == 0 )
			{
				isupdaterl = true;
			}
			lastSortTick = Time.realtimeSinceStartup;
			rankList.Sort( sortRankBylenDesc );
			
			for( int i = 0; i < rankList.Count; i++ )
			{
				StandaloneSnakeVO vo = rankList[i];
				
				if( vo.rank != (i+1) )
				{
					vo.rank = i + 1;
					
					if( vo.rank <= 10 )
					{
						isupdaterl = true;
					}
				}
			}
			
			if( isupdaterl )
			{
				updateRankList();
			}
		}
	}
}
