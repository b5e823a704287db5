/*
 * Drives one snake in a standalone snake match and draws it with pooled node sprites. A data
 * object assigned through vo holds the logical head, direction, length and a sparse node list.
 * Each rendered frame, Update runs frameUpdate, renderNode, renderSnakeUpdate and setPos in that
 * order. frameUpdate advances the logical head at most once per 0.05 s and handles steering,
 * boosting, walls, eating, collisions and size. renderNode then drags a dense point trail behind
 * the smoothed head and writes sampled points back into the node list. The sampled points are what
 * other snakes' hitTest calls collide against.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 贪吃蛇实例
/// </summary>
public class StandaloneSnakeItem : MonoBehaviour {
	
	public GameObject m_test;
	
	public GameObject m_info_layer;
	
	/// <summary>
	/// 房间的Mediator
	/// </summary>
	private StandaloneSnakeBattleViewWinMediator mcontrol;
	
	/// <summary>
	/// 人的深度Id
	/// </summary>
	public int z_deep_Id;	
	
	/// <summary>
	/// 身体节点对象列
	/// </summary>
	private List<SnakeNodeItem > snakeNodeLists = new List<SnakeNodeItem>();
	
	/// <summary>
	/// 身体皮肤数据
	/// </summary>
	private List<int> bodySkinData = new  List<int>();
	
	/// <summary>
	/// 显示身体层
	/// </summary>
	public GameObject m_snake_node_layer;
	
	/// <summary>
	/// 名字
	/// </summary>
	public EasyFontTextMesh m_txt_nick;
	/// <summary>
	/// 国家标志
	/// </summary>
	public SpriteRenderer s_ip;
	
	public GameObject m_go_ip;
	
	public EasyFontTextMesh m_txtMesh_ip;
	
	/// <summary>
	/// 蛇跟随对象
	/// </summary>
	public GameObject m_follow_snake;

	/// <summary>
	/// 皮肤ID
	/// </summary>
	private int skin_id;
	
	
	/// <summary>
	/// 触角皮肤
	/// </summary>
	private int tailSkinId;
	
	/// <summary>
	/// 头部皮肤
	/// </summary>
	private int headSkinId;
	
	
	/// <summary>
	/// Sampling stride: trail point i is mirrored into mvo.nodeLists when i is a multiple of 5, or
	/// when it is the last point.
	/// </summary>
	private int offnum = 5;
	
	
	/// <summary>
	/// 速度
	/// </summary>
	public int speed = 100;
	
	/// <summary>
	/// 加速tick
	/// </summary>
	private int boostTick;
	
	/// <summary>
	/// 可视range内的屏幕列
	/// </summary>
	private List<StandaloneScreenVO> inViewScreenList = new List<StandaloneScreenVO>();	
	
	/// <summary>
	/// Shared by every snake item and keyed by "country_" plus the country code, so each flag
	/// sprite is built once and then reused.
	/// </summary>
	public static Dictionary<string ,Sprite > roleSpriteTempDic = new Dictionary<string, Sprite>();
	
	/// <summary>
	/// Length lost each time a boost drops a food item.
	/// </summary>
	public static float BOOST_RECUCE_LEN = 4;
	
	/// <summary>
	/// 加速速度
	/// </summary>
	public static int SPEED_BOOST = 600;
	
	/// <summary>
	/// 普通速度
	/// </summary>
	public static int SPEED_NORMAL = 320;
	
	/// <summary>
	/// Multiplier applied to pillOneLen by to_scale to size each node sprite.
	/// </summary>
	private float scale = 20;
	
	/// <summary>
	/// Smoothed render head that eases toward mvo.head.pos; the dense trail follows this point, not
	/// the logical head.
	/// </summary>
	private Vector2 mSnakeHeadPos = Vector2.zero;
	
	/// <summary>
	/// 节点间的距离
	/// </summary>
	private float pillOneLen;
	
	/// <summary>
	/// 身体节点列
	/// </summary>
	private List<Vector2> nodeposlist = new List<Vector2>();
	
	/// <summary>
	/// 缩放的大小
	/// </summary>
	private float maxscale;
	
	/// <summary>
	/// 缩放的r
	/// </summary>
	private float scale_r;
	
	/// <summary>
	/// 头部方向
	/// </summary>
	private Vector2 headNodeDir = Vector2.zero;
	
	/// <summary>
	/// 身体尺寸
	/// </summary>
	private float oldScale = -1;
	
	/// <summary>
	/// 自己最后加速的tick
	/// </summary>
	private float lastboostCalcTick = 0;
	
	/// <summary>
	/// 外部测试最后一次的时间
	/// </summary>
	private float outViewLastCheckTick = 0;
	
	
	/// <summary>
	/// 计算的时间Tick
	/// </summary>
	private float lastCalcTick = 0;
	
	/// <summary>
	/// 是否需要計算
	/// </summary>
	private bool needCalc = false;
	
	/// <summary>
	/// 一帧时间
	/// </summary>
	private float deltaTime = 0.05f;
	
	/// <summary>
	/// 最后吃
	/// </summary>
	private float last_eat_tick;
	
	/// <summary>
	/// 吃的间隔
	/// </summary>
	private float eat_deltaTime = 0.2f;
	
	/// <summary>
	/// 碰撞最后Tick
	/// </summary>
	private float last_hit_tick;
	
	/// <summary>
	/// 碰撞间隔
	/// </summary>
	private float hit_deltaTime = 0.05f;
	
	/// <summary>
	/// 判定点坐标
	/// </summary>
	private Vector2 tempPoint = Vector2.zero;
	
	/// <summary>
	/// 全体蛇的尺寸
	/// </summary>
	public GSimpleRect allBodyRect = new GSimpleRect();
	
	/// <summary>
	/// 临时尺寸
	/// </summary>
	private GRect tempRect = new GRect();
	
	
	/// <summary>
	/// 转向角度
	/// </summary>
	private float toangle;
	
	
	
	/// <summary>
	/// 屏幕中间坐标;
	/// </summary>
	private int screenHalf;
	
	/// <summary>
	/// 多少个tick就计算一次robot
	/// </summary>
	private int seekTick;
	
	/// <summary>
	/// robot是否正在躲避边界
	/// </summary>
	private bool isAvoiding;
	
	
	
	/// <summary>
	/// 设置加速tick;
	/// </summary>
	public void setBoostTick(){
		// frameUpdate takes one from this count every 0.2 s. A food item is dropped only when the
		// count is still above zero after that decrement, so one call to this method drops one
		// item and boosts for about 0.4 s unless it is called again.
		boostTick = 2;
	}
	
	/// <summary>
	/// Sprite scale equals node spacing times 20; for example an r of 10 gives 200.
	/// </summary>
	public float to_scale{
		get{
			return pillOneLen * scale;
		}
	}


	/// <summary>
	/// 是否是无敌的
	/// </summary>
	/// <value><c>true</c> if wudi; otherwise, <c>false</c>.</value>
	private bool mIsWudiing = false;
	/// <summary>
	/// Seconds after mvo.setWudingTick during which the snake stays invincible.
	/// </summary>
	private static int WUDI_TICK_TIME = 3;
	
	/// <summary>
	/// Each assignment pushes the state to every current node. Update assigns this every frame, so
	/// all nodes are revisited each frame.
	/// </summary>
	public bool isWudiing{
		
		set{
			mIsWudiing = value;
			
			if(mIsWudiing){
				setWudi();
			}else{
				stopFuHuo();			
			}
			
		}get{
			return mIsWudiing;
		}
		
	}
	
	/// <summary>
	/// Sets the revive flag on each node item that is already pooled; renderSnakeUpdate separately
	/// lowers the alpha of visible nodes while invincible.
	/// </summary>
	private void setWudi(){
		for(int index = 0 ; index < snakeNodeLists.Count ; index ++){
			SnakeNodeItem wudiNodeItem = snakeNodeLists[index];	
			wudiNodeItem.setFuHuo(true);
		}
		
	}
	
	private void stopFuHuo(){
		for(int index = 0 ; index < snakeNodeLists.Count ; index ++){
			SnakeNodeItem wudiNodeItem = snakeNodeLists[index];
			wudiNodeItem.setFuHuo(false);
		}				
	}

	
	public Vector2 snakeHeadPos{
		get{
			return mSnakeHeadPos;
		}
	}
	
	
	
	/// <summary>
	/// 设置数据
	/// </summary>
	/// <param name="snakeinfovo">Snake info vo.</param>
	/// <param name="swin">Mediator.</param>
	public void setInfo( StandaloneSnakeVO snakeinfovo,StandaloneSnakeBattleViewWinMediator swin ){
		
		
		// A null snake resets the labels, flag and follow object so a pooled item starts blank;
		// disposeItem relies on this path.
		if(snakeinfovo == null ){
			mcontrol = null;
			
			headViewScreen = null;
			
			skin_id = 0;
 
			isWudiing = false;
			
			m_txt_nick.Text = string.Empty;
			m_txtMesh_ip.Text = string.Empty;
			s_ip.gameObject.SetActive(false);
			
			Vector3 ippos = m_go_ip.transform.localPosition;
			m_go_ip.transform.localPosition = new Vector3( ippos.x , 0 , ippos.z );

			Vector3 nickPos = m_txt_nick.transform.localPosition;
			m_txt_nick.transform.localPosition = new Vector3 (nickPos.x , 0 , nickPos.z);
			
			m_follow_snake.transform.localPosition = Vector3.zero;
			
			m_go_ip.transform.localScale = Vector3.zero;
			m_txt_nick.transform.localScale = Vector3.zero;
			return ;
		}
		
 
		// The same 3 s invincibility test runs here and in Update, so a snake that spawned
		// recently starts translucent.
		if( Time.realtimeSinceStartup - snakeinfovo.setWudingTick > WUDI_TICK_TIME ) {
			isWudiing = false;
		}else{
			isWudiing = true;
		}
		
		screenHalf = StandaloneRoomVO.halfRoomWidth;
				
		mcontrol = swin;
		
		m_follow_snake.SetActive(true);
		
		// A non-positive picture id picks a random skin; the integer Random.Range excludes its
		// upper bound, giving 10001 to 10004.
		if( snakeinfovo.picId <= 0 ){
			skin_id = Random.Range(10001 , 10005);
		}else{
			skin_id = snakeinfovo.picId;
		}
		
		
		// The skin id must be a key of mStaticBallDic, or the dictionary lookup throws.
		BallSaticVO ballVO= StaticDataModel.mStaticBallDic[ skin_id ];
		
		// Copied into a new list, which disposeItem can clear without touching the static skin
		// data.
		bodySkinData = new List<int>( ballVO.node_skin_list.ToArray());
		
		headSkinId = ballVO.headskin;
		
		tailSkinId = ballVO.tailskin;
		
		m_txt_nick.Text = snakeinfovo.nick;
		m_txtMesh_ip.Text = snakeinfovo.addr;
		
		string resId = string.Empty;
		
		// The flag is hidden only when both the addr text and the country are empty.
		if(snakeinfovo.addr == string.Empty && snakeinfovo.country == string.Empty) {
			m_txtMesh_ip.Text = string.Empty;
			s_ip.gameObject.SetActive(false);
		}else{
			m_txtMesh_ip.Text = snakeinfovo.addr;
			resId = "country_" + snakeinfovo.country;			
			
			if(roleSpriteTempDic.ContainsKey(resId)){
				s_ip.sprite = roleSpriteTempDic[resId];
				s_ip.gameObject.SetActive(true);
			}else{
				// Asynchronous load; the callback stores the sprite under the captured resId and
				// shows it, or hides the flag when no asset comes back.
				Common.res.GetCountry(snakeinfovo.country, delegate(UnityEngine.Object asset) {
					if(asset == null){
						s_ip.gameObject.SetActive(false);
					}else{						
						Texture2D country_tex = (Texture2D)asset;
						Rect rect = new Rect(0, 0, country_tex.width, country_tex.height);	
						
						
						// A pivot on the right edge, with pixels-per-unit set to the texture
						// width, makes the flag exactly one unit wide and anchored by its right
						// side.
						Vector2 pivot = new Vector2 (1,0.5f);
						
						Sprite sp = Sprite.Create( country_tex , rect ,pivot, country_tex.width);
						
						s_ip.sprite = sp;
						
						roleSpriteTempDic[resId] = sp;
						s_ip.gameObject.SetActive(true);
					}
		        });
			}
			
		}
	
	}
	
	private StandaloneSnakeVO mvo;
	
	/// <summary>
	/// 蛇的数据
	/// </summary>
	/// <value>The vo.</value>
	public StandaloneSnakeVO vo{
		// Node spacing and label offset both come from mvo.r. Assigning vo rebuilds the straight
		// initial trail, so r and len must already be set.
		set{
			mvo = value;
			scale_r = 3*mvo.r;
			pillOneLen = mvo.r;
			maxscale = StandaloneSnakeBattleViewWinMediator.stageScale;
			
			m_go_ip.transform.localScale = new Vector3( maxscale, maxscale, maxscale);
			
			m_txt_nick.transform.localScale = new Vector3( maxscale , maxscale , maxscale );
			
			initVecList();	
		}
		
		get{
			return mvo;
		}
		
	}
	
	/// <summary>
	/// Skips all work when the room is over, setInfo has not supplied a mediator, the snake is
	/// dead, or no data is assigned.
	/// </summary>
	private void Update(){
		
		if(StandaloneRoomVO.isRoomOver){
			return ;
		}
		
		if(mcontrol	== null){
			return ;
		}
		
		if(isDie){
			return ;
		}
		
		if(mvo == null){
			return;
		}
		
		if( Time.realtimeSinceStartup - mvo.setWudingTick > WUDI_TICK_TIME ) {
			isWudiing = false;
		}else{
			isWudiing = true;
		}

		
		// Off-screen snakes still simulate, but only once per 0.5 s (or on the first check)
		// instead of every frame.
		if(mvo.isShow == false){			
			if(Time.realtimeSinceStartup - outViewLastCheckTick > 0.5f ||
			   outViewLastCheckTick == 0){
				
			}else{
				return;
			}
		}
		
		outViewLastCheckTick = Time.realtimeSinceStartup;
		
		frameUpdate();
		
		renderNode();
		
		renderSnakeUpdate();
		
		setPos();
		
		
	}
	
	/// <summary>
	/// Lays out a straight trail from the head backward, against target_dir, one pillOneLen per
	/// point. For example len 100 and r 10 give ceil(10) = 10 points; the head and points 5 and 9
	/// are appended to mvo.nodeLists, which is not cleared here.
	/// </summary>
	private void initVecList(){
		nodeposlist.Clear();
		
		if(mvo == null){
			return;
		}
		
		Vector2 pos = mvo.head.pos;
		
		nodeposlist.Add(pos);
		mSnakeHeadPos = pos;
		
		Vector2 v = mvo.target_dir;
		
		SnakeNodeVO firstnode = new SnakeNodeVO();
		firstnode.pos = pos;
		mvo.nodeLists.Add(firstnode);
		
		int node_count = Mathf.CeilToInt( mvo.len / pillOneLen );
		for(int i = 1 ; i < node_count ; i++ ){
			
			if(true){
				pos -= v * pillOneLen;
			}
			
			nodeposlist.Add(pos);
			
			if( i % offnum == 0 || i == node_count - 1 ){
				SnakeNodeVO vo = new SnakeNodeVO();
				vo.pos = pos;
				mvo.nodeLists.Add(vo);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// 渲染头部节点
	/// </summary>
	private void renderNode(){
	
		if(mvo == null){
			return;
		}
		
		
		m_info_layer.SetActive( mvo.isShow );
		
		// Eases 10% of the remaining gap each frame, so the drawn head trails the logical head
		// smoothly.
		mSnakeHeadPos = Vector2.Lerp( mSnakeHeadPos , mvo.head.pos , 0.1f);
		
		// Keeps point count times spacing equal to or just above len. For example len 95 and
		// spacing 10 settle at 10 points: extra points are cut from the tail, and missing ones are
		// added as copies of the tail.
		while(pillOneLen * nodeposlist.Count > mvo.len){
			int lastid = nodeposlist.Count - 1;
			nodeposlist.RemoveAt( lastid );
		}
		
		while(pillOneLen * nodeposlist.Count < mvo.len ){
			Vector2 v = Vector2.zero;
			if( nodeposlist.Count == 0 ){
				v = mSnakeHeadPos;
			}else{
				v = nodeposlist[ nodeposlist.Count - 1 ];
			}
			nodeposlist.Add(v);
		}
		
		//算出头与第一个点的向量
		headNodeDir = mSnakeHeadPos - nodeposlist[0];
		//算出距离
		float headdis = headNodeDir.magnitude;
		// Gap between the smoothed head and the first trail point, measured in node spacings. For
		// example a gap of 25 with spacing 10 gives 2.5, which means three passes with step
		// fractions 1, 1 and 0.5.
		float expole = headdis/pillOneLen;
		//算出距离有多少节
		float node_expole_num = Mathf.CeilToInt(expole);
		
		// Counts sampled points written during a pass; it restarts at 1 because nodeLists[0] is
		// reserved for the head.
		int handleNodeIndex = 1;
		for(int i = 0 ; i < node_expole_num ; i++ ){
			handleNodeIndex = 1;
			float sddis = (expole - i ) ;
			sddis = sddis > 1 ? 1 : sddis;
			
			// Walks from the tail toward the head. Each point moves the step fraction toward its
			// predecessor's position, so predecessors must not be updated before their followers
			// read them.
			for(int j = nodeposlist.Count - 1 ; j >= 1 ; j-- ){
				Vector2 cur_pos = nodeposlist[j];
				Vector2 next_pos = nodeposlist[j-1];
				
				Vector2 dirNormal = next_pos - cur_pos;
				
				cur_pos = cur_pos + dirNormal * (sddis);
				
				nodeposlist[j] = cur_pos;
				
				if(j % offnum == 0 || j == nodeposlist.Count -1){
					if(mvo.nodeLists.Count <= handleNodeIndex){
						SnakeNodeVO nodevo = new SnakeNodeVO();
						nodevo.pos = cur_pos;
						mvo.nodeLists.Add( nodevo );
					}else{
						// Sampled points fill nodeLists from the end backward as the walk goes
						// from the tail toward the head.
						int index = mvo.nodeLists.Count - handleNodeIndex; 
						mvo.nodeLists[index].pos = cur_pos;
					}
					handleNodeIndex ++;
				}
				
				
				
			}
			
			// Moves the first point by headNodeDir times sddis/expole. Over all passes the
			// fractions sum to 1 (2.5/2.5 in the example above), so the first point lands on the
			// smoothed head.
			Vector2 pos = nodeposlist[0] + headNodeDir *  (sddis)/expole;
			mvo.nodeLists[0].pos = pos;
			nodeposlist[0] = pos;
		}	
		
		// Drops entries past the ones counted in the last pass, so nodeLists keeps exactly
		// handleNodeIndex entries.
		int overnum = mvo.nodeLists.Count - handleNodeIndex;
		
		for(int ov = overnum ; ov > 0 ; ov-- ){
			mvo.nodeLists.RemoveAt(mvo.nodeLists.Count - 1);
		} 
		
	}
	
	/// <summary>
	/// 更新蛇
	/// </summary>
	private void renderSnakeUpdate(){
		
		if(mvo == null){
			return;
		}
		
		m_info_layer.SetActive( mvo.isShow );
		
		//检测尺寸的改变
		
		bool relenItemlen = false;
		// Spacing changes whenever calSankeR grows the radius; the flag makes every existing
		// sprite take the new to_scale on this pass.
		if( oldScale != pillOneLen ){
			oldScale = pillOneLen;
			relenItemlen = true;
		}
		
		if(mvo.isShow == false){
			return;
		}
		
		//把多出来的回收掉
		for( int i = snakeNodeLists.Count - 1 ; i >= nodeposlist.Count ; i -- ){
			// Node items beyond the trail length go back to the shared pool rather than being
			// destroyed.
			SnakeNodePool.Instance().putBackToSnakeFoodPool( snakeNodeLists[i] );
			snakeNodeLists.RemoveAt(i);			
		}
		
		
		float nextRotateAngle = 0;
		
		Vector2 v2 = Vector2.zero;
		Vector2 curV2 = Vector2.zero;
		
		for( int i = 0 ; i < nodeposlist.Count ; i ++ ){
			
			//当前节点的位置
			Vector2 curNodePos = nodeposlist[i];
			
			//检测该点是不是在可视范围内
			bool tempIsInView = calcIsInview( curNodePos );
			
			SnakeNodeItem nodeitem = null;
			
			bool isNew = false;
			// Existing items outside the view rect are deactivated, not released; new items are
			// taken from the pool only for points in view.
			if(i < snakeNodeLists.Count ){
				
				nodeitem = snakeNodeLists[i];  
				
				if(tempIsInView == false){
					nodeitem.gameObject.SetActive(false);
					continue;
				}else{
						
					if(nodeitem.gameObject.activeSelf == false){
						nodeitem.gameObject.SetActive(true);
					}					
				}
				
			}else{
				
				if(tempIsInView == false){
					continue;
				}
				
				nodeitem = SnakeNodePool.Instance().getSnakeNodeFromPool( m_snake_node_layer );
				isNew = true;
				
				nodeitem.gameObject.SetActive(true);
				
			}
			
			// Invincible snakes draw at 0.38 alpha.
			if( mIsWudiing ){
				nodeitem.setalpha = 0.38f;
			}else{
				nodeitem.setalpha = 1f;
			}
			
			
			
			//如果改变的话，需要重写设置值
			if( relenItemlen || isNew ) {
				// Applied only on a size change or to a fresh item, which avoids writing the
				// transform every frame.
				nodeitem.m_scale_layer.transform.localScale = new Vector2( to_scale , to_scale );		
			}
			
			
			//初始化
			if(isNew){
				int skin_id = headSkinId;
				//从后面开始算
				if(snakeNodeLists.Count == 0){
					skin_id = headSkinId;
				}else{     
					// The first item gets the head skin. Later items cycle through the body skins:
					// with 3 body skins, items 1, 2 and 3 use indices 0, 1 and 2, and item 4 wraps
					// back to 0. bodySkinData must be non-empty.
					int bodyNodedataIndex = (snakeNodeLists.Count - 1)  % bodySkinData.Count ;
					skin_id = bodySkinData[bodyNodedataIndex];
				}
				nodeitem.skinId = skin_id.ToString();
				
				nodeitem.setFirstAngle( nextRotateAngle );
				
				snakeNodeLists.Add(nodeitem);	
				
				// The z coordinate is the trail index, so nodes further back get a larger depth
				// value.
				nodeitem.trans.localPosition = new Vector3( curNodePos.x , curNodePos.y , i );
				
			}else{

				Vector2 nlocalPos = (Vector2)nodeitem.trans.localPosition;
				if(nlocalPos.x == curNodePos.x && nlocalPos.y == curNodePos.y){
					snakeNodeLists[i] = nodeitem;	
					return;
				}
				
				//如果是头部节点
				
				if(i == 0){																
					// The head faces along headNodeDir. Each other node faces from itself toward
					// the previously processed node held in v2.
					curV2.x = headNodeDir.x;
					curV2.y = headNodeDir.y;																										
				}else{
				
					curV2.x = v2.x - curNodePos.x;
					
				        curV2.y = v2.y - curNodePos.y;
                    
				}
				
				// Converts the direction to degrees and adds 90 to match the sprite's rest
				// orientation. For example pointing straight up, Atan2 gives 90°, so the rotation
				// is 180.
				nextRotateAngle = Mathf.Atan2(curV2.y , curV2.x) * 180/Mathf.PI + 90;				
				
				nodeitem.nextAngle = nextRotateAngle;
                
				v2.x = curNodePos.x;
				v2.y = curNodePos.y;
				
				nodeitem.trans.localPosition = new Vector3( curNodePos.x , curNodePos.y , i );
				
				snakeNodeLists[i] = nodeitem;				
			}
			
			
		}
	}
	
	/// <summary>
	/// 丢弃完这个对象时调用
	/// </summary>
	public void disposeItem(){
		
		mvo = null;
		
		headNodeDir = Vector2.zero;
		
		allBodyRect = new GSimpleRect();
		
		// Called with nulls so the null branch of setInfo clears the labels, flag and mediator.
		setInfo(null , null );
		
		outViewLastCheckTick = 0;
		
		scale_r = 0;
		
		pillOneLen = 0;
		
		maxscale = 0;
		
		skin_id = 0;
		
		bodySkinData.Clear();		
		
		tailSkinId = 0;
		
		headSkinId = 0;
		
		nodeposlist.Clear();
		
		// Items are returned to the pool first; any children still left under the node layer are
		// then destroyed.
		for(int i = 0 ; i < snakeNodeLists.Count ; i ++ ){
			SnakeNodePool.Instance().putBackToSnakeFoodPool( snakeNodeLists[i] );
		}
		
		snakeNodeLists.Clear();
		
		isDie = false;
		
		MyTools.DestroyChildren(m_snake_node_layer);
		
		stopFuHuo();
		
		m_info_layer.SetActive(true);
		
	}
	
	/// <summary>
	/// 设置头部信息位置
	/// </summary>
	private void setPos(){
		
		if(mvo == null){
			return;
		}
		
		// Labels follow the smoothed head rather than the logical one.
		m_follow_snake.transform.localPosition = mSnakeHeadPos;
		
		// Since r = len*0.004 + 10, the flag row appears once len exceeds 500.
		if(mvo.r > 12){
			m_go_ip.SetActive(true);
		}else{
			m_go_ip.SetActive(false);
		}
		
		
		Vector3 ippos = m_go_ip.transform.localPosition;
		// The flag sits 3r above the head and the nickname 3r below it, so both move outward as
		// the snake grows.
		m_go_ip.transform.localPosition = new Vector3( ippos.x , scale_r , ippos.z );

		Vector3 nickPos = m_txt_nick.transform.localPosition;
		m_txt_nick.transform.localPosition = new Vector3 (nickPos.x , -scale_r  , nickPos.z);
		
		maxscale = StandaloneSnakeBattleViewWinMediator.stageScale;
		
		m_go_ip.transform.localScale = new Vector3( maxscale, maxscale, maxscale);
		
		m_txt_nick.transform.localScale = new Vector3( maxscale , maxscale , maxscale );
		
	}
	
	public bool isDie = false;
	
	/// <summary>
	/// Marks the snake dead so Update and frameUpdate stop, and hands each node its fade time.
	/// </summary>
	public void setTweenAlpha(float time){
		
		isDie = true;
		
		for(int index = 0 ; index < snakeNodeLists.Count ; index ++ ){
			snakeNodeLists[index].snakeDie( time );
		}
		
		if( m_follow_snake != null && m_follow_snake.ToString() != "null" ) {
			m_follow_snake.gameObject.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// 帧更新计算位置
	/// </summary>
	public void frameUpdate(){
		if(mvo == null){
			return;
		}
		if(isDie){
			return ;
		}
		
		//判断这次是不是需要计算
		if( lastCalcTick == 0 || Time.realtimeSinceStartup - lastCalcTick > deltaTime ){
			// Fixed step on real time: at most one logical step per 0.05 s, about 20 per second,
			// regardless of frame rate.
			needCalc = true;
			lastCalcTick = Time.realtimeSinceStartup;
		}else{
			needCalc = false;
		}
		
		if(needCalc == false){
			return;
		}
		
		//是否更新robot
		
		updateRobot();		
		
		//更新位置
		
		if(boostTick > 0){
			// Boost is refused, and any pending ticks cleared, once len is 100 or less.
			speed = SPEED_BOOST;
			if(mvo.len <= 100){
				boostTick = 0;
				speed = SPEED_NORMAL;
				
			}
		}else if(boostTick <= 0){
			boostTick = 0;
			speed = SPEED_NORMAL;
		}
		
		// Candidate head in tempPoint: 0.05 × 320 = 16 units at normal speed, 0.05 × 600 = 30 when
		// boosting. Nothing is committed until the wall and collision checks pass.
		tempPoint.x = mvo.head.pos.x + mvo.dir.x * deltaTime * speed;
		tempPoint.y = mvo.head.pos.y + mvo.dir.y * deltaTime * speed;
		
		// Touching the square arena edge kills the snake, and the step ends without moving the
		// head.
		if(checkBoard( tempPoint )){			
			return;
		}
		
		//判断外部蛇的碰撞

		if(!isWudiing){
			// Invincible snakes skip collision checks against others.
			if(checkInviewSnakeDie()){
				return;	
			}
		}
		
		mvo.head.pos.x = tempPoint.x;
		mvo.head.pos.y = tempPoint.y;
		
		// tempPos stores this step's committed head; hitTest run by other snakes uses it as the
		// start of the first body segment.
		mvo.tempPos = tempPoint;		
		
		//len和加速tick
		
		float eachStepLen = deltaTime * speed;
		
		if(boostTick > 0){
			eachStepLen += BOOST_RECUCE_LEN;
		}
		
		//计算可视的屏幕
		calInViewScreenCell();
		
		// Invincible snakes cannot eat.
		if(!mIsWudiing){
			eatFood();
		}
		
		turnAround();
		
		bool isBornFoodByBoost = false;
		
		// The 0.2 s gate spaces out boost food drops and boostTick decrements.
		if(boostTick > 0 ){
			if( Time.realtimeSinceStartup - lastboostCalcTick > 0.2f || lastboostCalcTick == 0 ){
				isBornFoodByBoost = true;
				
				boostTick --;
				
				lastboostCalcTick = Time.realtimeSinceStartup;
			
			}
			
		}
		
		// Speed returns to normal as soon as the ticks run out; food is dropped only while ticks
		// remain.
		if(boostTick <= 0){
			boostTick = 0;
			speed = SPEED_NORMAL;
		}else if(isBornFoodByBoost ){
			bornFoodByBoost();
		}

		// For a non-robot snake this refreshes food in the cells around its head; calSankeR then
		// re-derives the radius from the new length.
		updateScreenFoods();
		
		//计算身体长度和大小
		calSankeR();
		
	}
	
	/// <summary>
	/// 加速带来掉食物
	/// </summary>
	private void bornFoodByBoost(){		
		// Drops food at the last node item's local position. snakeNodeLists must be non-empty,
		// which holds only after at least one node has been rendered in view.
		SnakeNodeItem  lastNode = snakeNodeLists[snakeNodeLists.Count - 1];
		
		Vector2 pos = (Vector2)lastNode.transform.localPosition;
		
		mcontrol.bornANewFood( pos , mcontrol.BoostBornFoodMass );
		
		mvo.len -= BOOST_RECUCE_LEN;
		
	}
	
	private void turnAround(){
		
		// Steers dir toward target_dir by at most 20° per logical step and ignores gaps under 5°.
		// For example a 50° gap closes in steps of 20°, 20° and then a final 10° snap.
		if(mvo.dir.x == mvo.target_dir.x && mvo.dir.y == mvo.target_dir.y){
			return;
		}
		
		Vector2 v2 = Vector2.zero;
		
		toangle = Vector2.Angle( mvo.target_dir , mvo.dir );
		
		float MIN_ANGLE = 5;
		
		if(toangle  < MIN_ANGLE ){
			return;
		}
		
		//增加每次转的角度
		float circle_angle = 20;
		
		if( toangle <= circle_angle ){
			v2 = mvo.target_dir;
		}else{
			toangle = circle_angle;
			
			// The sign of the 2D cross product picks the shortest rotation: positive rotates
			// counter-clockwise, negative clockwise.
			int pos = ( mvo.dir.x * mvo.target_dir.y - mvo.dir.y * mvo.target_dir.x ) < 0?-1:1;
			
			toangle = toangle * pos;
			
			//当前向量的夹角
			float cur_cxa = Mathf.Atan2(mvo.dir.y , mvo.dir.x) * 180 / Mathf.PI;
			
			// Rotates by a fixed 20° from the current heading, then rebuilds a unit vector from
			// the new angle.
			cur_cxa += toangle;
			
			cur_cxa = cur_cxa * Mathf.PI / 180;
			
			v2.x = Mathf.Cos(cur_cxa);
			
			v2.y = Mathf.Sin(cur_cxa);
			
			v2 = v2.normalized;
			
		}
			
		
		mvo.dir = v2;	
		
	}
	
	
	/// <summary>
	/// 计算可视屏幕
	/// </summary>
	private void calInViewScreenCell(){
		
		// Only non-robot snakes release cells: any cell whose center lies 1500 or more from the
		// head is dropped, using squared distances to avoid a square root.
		if(mvo.isrobot == false){
			//把视野外的去掉
			for( int i = inViewScreenList.Count - 1 ; i >= 0 ; i -- ){
				StandaloneScreenVO screenVO = inViewScreenList[i];
				
				tempPoint.x = screenVO.centerX;
				tempPoint.y = screenVO.centerY;
				
				float dx = mvo.head.pos.x - tempPoint.x;
				float dy = mvo.head.pos.y - tempPoint.y;
				
				//最大距离
				float maxNag = 1500;
				
				float dxdy = dx * dx + dy * dy;
				
				if( dxdy >= maxNag*maxNag ){
					screenVO.removeScreen();
					inViewScreenList.RemoveAt(i);
				}
				
			}
		}
		
		/*
		 1 4 7
		 2 5 8
		 3 6 9
		 */
		int nowid = mcontrol.getScreenCellIdByPos( (int)mvo.head.pos.x , (int)mvo.head.pos.y );
		
		// Neighbour cells are recomputed only when the head enters a new cell, or when none are
		// held yet (a new snake starts in its birth cell).
		if( nowid == mvo.headScreenCellId && inViewScreenList.Count > 0 ){
			return;
		}
		
		// headScreenCellId also tells eatFood which cell to scan.
		mvo.headScreenCellId = nowid;
		
		handleInViewScreensByHeadScreenId( mvo.headScreenCellId );
		
	}
	
	/// <summary>
	/// 处理头部坐标所在的圆和前后左右上下斜等屏幕可见屏幕
	/// </summary>
	/// <param name="headid">Headid.</param>
	private void handleInViewScreensByHeadScreenId( int headid ){
		// Cells are numbered so that adding or subtracting ScreenCellSideNum moves along one axis,
		// and adding or subtracting 1 moves along the other.
		int down = headid - StandaloneRoomVO.ScreenCellSideNum;
		int up = headid + StandaloneRoomVO.ScreenCellSideNum;
		
		int lastLine = headid - 1;
		int nextLine = headid + 1;
		
		int lastDown = down - 1;
		int lastUp = up - 1;		
		
		int nextDown = down + 1;
		int nextUp = up + 1;
		
		//所属的下一行
		if(((headid + 1) % StandaloneRoomVO.ScreenCellSideNum == 0 )){
			// At an edge of the grid, the ±1 neighbours are replaced by the same line's cells,
			// which keeps them from wrapping into the far side. For example with 10 per side, head
			// 19 maps nextLine back to 19 instead of 20.
			nextLine = headid;
			
			nextDown = down;
			
			nextUp = up;
		}
		
		//所属的上一行
		if(( headid % StandaloneRoomVO.ScreenCellSideNum == 0 )){
			lastLine = headid;
			
			lastDown = down;
			
			lastUp = up;
		}
		
		// 当前
		handleNewScreenFoods( headid );
		
		//下
		handleNewScreenFoods( down );
				
		//上
		handleNewScreenFoods( up );
		
		//上一行
		handleNewScreenFoods( lastLine );
		
		//下一行
		handleNewScreenFoods( nextLine );
		
		//下左
		handleNewScreenFoods( lastDown );
		
		//下右
		handleNewScreenFoods( lastUp );
		
		//上左
		handleNewScreenFoods( nextDown );
		
		//上右
		handleNewScreenFoods( nextUp );
		
		
		
	}
	
	/// <summary>
	/// 处理单个屏幕
	/// </summary>
	/// <param name="screenid">Screenid.</param>
	private void handleNewScreenFoods(int screenid){
		
		 
			// Ids outside 0 to screenCellTotalNum−1 are ignored; the search below skips cells
			// already held, so repeated ids from the edge case add nothing twice.
			if(screenid < mcontrol.screenCellTotalNum && screenid >= 0  ){
		
				bool haveInList = false;
				for(int i = 0 ; i< inViewScreenList.Count ; i++){
					StandaloneScreenVO vo = inViewScreenList[i];					
					if(vo.id == screenid){
						haveInList = true;
						break;
					}
					
				}
				
				if(haveInList == false){
					
					StandaloneScreenVO screenvo = mcontrol.getScreenCellById( screenid );
					inViewScreenList.Add( screenvo );
							
				}
		}
	}
	
	/// <summary>
	/// 更新屏幕上的食物
	/// </summary>
	private void updateScreenFoods(){
		
		//防止机器人计算
		if(mvo.isrobot){
			// Robots never refresh cell food.
			return;
			   
		}
		
		for(int i = 0 ; i < inViewScreenList.Count ; i++){
			StandaloneScreenVO vo = inViewScreenList[i];			
			vo.screenShowFood();
		}
		
	}
	
	private void eatFood(){
		
		bool needCheckEat = false; 
		
		// Eating is checked at most once per 0.2 s and only against food in the head's own cell.
		if( last_eat_tick == 0 || Time.realtimeSinceStartup - last_eat_tick > eat_deltaTime ){
			
			needCheckEat = true;
			
			last_eat_tick = Time.realtimeSinceStartup;
			
		}
		
		//吃食物
		if(needCheckEat){
			
			// headViewScreen is static, so whichever snake ate last leaves its cell there;
			// setInfo(null) resets it.
			headViewScreen = mcontrol.getScreenCellById( mvo.headScreenCellId );
			
			if(headViewScreen != null){
				
				StandaloneScreenVO header = headViewScreen;
				if(nodeposlist.Count > 0){
					//检测与头部是否接触
					Vector2 p1 = mvo.head.pos;
					
					// Walked backwards, as eatFood removes the eaten food from this list.
					for(int index = header.foodList.Count - 1 ; index >= 0 ; index -- ){
						
						SnakeFoodVO foodvo = header.foodList[index];
						
						float offX = p1.x - foodvo.pos.x;
						float offy = p1.y - foodvo.pos.y;
						
						//头部有个容积
						float max = ( 60 + mvo.r);
						
						// Squared distance compared with a reach of 60 + r. For example r 10 gives
						// 70, so food within 4900 squared units is eaten and its mass is added to
						// len.
						float alllen = offX*offX + offy*offy;
						
						if(alllen <= max*max){
							header.eatFood(foodvo , mvo.snakeId);
							
							mvo.len += foodvo.mass;
							
						}
					}
				}
			} 
			
		}
	}
	
	private void calSankeR(){
		
		if( isDie ){
			return;
		}
		
		if(mvo == null){
			return;
		}
		
		float calR = 0;
		
		// maxlen records the longest length reached so far.
		if(mvo.len > mvo.maxlen){
			mvo.maxlen = mvo.len;
		}
			
		 // Radius grows 0.004 per unit of length from a base of 10 and caps at 36. For example len
		 // 1000 gives 14, and len 6500 reaches the cap of 36.
		 calR = mvo.len * 0.004f + 10;
		
		if(calR > 36){
			calR = 36;
		}		
		
		mvo.r = calR;
		
		pillOneLen = calR;
		
		scale_r = 3*calR;
		
		// The bounding rect starts from the head entry and widens over every sampled node; it is
		// skipped when nodeLists is empty.
		if(mvo.nodeLists.Count < 1){
			return;
		}
		
		allBodyRect.maxx = mvo.nodeLists[0].pos.x;
		allBodyRect.minx = mvo.nodeLists[0].pos.x;	
		allBodyRect.maxy = mvo.nodeLists[0].pos.y;	
		allBodyRect.miny = mvo.nodeLists[0].pos.y;
		
		for(int i = 1 ; i < mvo.nodeLists.Count ; i ++ ){
			
			SnakeNodeVO node = mvo.nodeLists[i];
			
			if( node.pos.x > allBodyRect.maxx ){
				allBodyRect.maxx = (int)node.pos.x;
			}else if( node.pos.x < allBodyRect.minx ){
				allBodyRect.minx = (int)node.pos.x;
			}
			
			if( node.pos.y > allBodyRect.maxy ){
				allBodyRect.maxy = (int)node.pos.y;
			}else if( node.pos.y < allBodyRect.miny ){
				allBodyRect.miny = (int)node.pos.y;
			}
		}
		
	}
	
	/// <summary>
	/// 检测和走棋盘碰撞
	/// </summary>
	private bool checkBoard( Vector2 headpos ){
		
		//检测外部绝对值是否超过外屏幕半径
		
		if( headpos.x >= screenHalf || headpos.x <= -screenHalf ||
		        headpos.y >= screenHalf ||headpos.y <= -screenHalf ){
			// Death is reported to the mediator, and nearby food is refreshed once more before
			// returning.
			isDie = true;
			mcontrol.snakeDie(mvo);
			updateScreenFoods();
			return true;

		}
		
		return false;
	}
	
	
	public void updateRobot(){
		
		if(isDie){
			return ;
		}
		
		if(mvo == null){
			return;
		}
		
		if(mvo.isrobot == false){
			return;
		}
		
		seekFood();
		
		avoidBoard();
		
	
	}
	
	private void seekFood(){
		
		seekTick -- ;
		if( seekTick <= 0 ){
			
			// Robots pick a new random heading every 10 to 29 logical steps; each component lies
			// in [−5, 5) before normalising.
			seekTick = Random.Range(10 , 30);
			
			Vector2 nextDir = Vector2.zero;
			nextDir.x =  Random.Range(0f , 10f ) - 5f;
			nextDir.y =  Random.Range(0f , 10f ) - 5f;
			
			// A fresh random heading ends any avoidance turn, which lets avoidBoard trigger again.
			isAvoiding = false;
			
			mvo.target_dir = nextDir.normalized;
		}		
	}
	
	private void avoidBoard(){
		
		if(isAvoiding){
			return;
		}
		
		bool needToturn = false;
		//靠近左下
		if( mvo.head.pos.x <= -screenHalf + 500 ){
			needToturn = true;
		}

		if( mvo.head.pos.y <= -screenHalf + 500  ){
			needToturn = true;
		}
		
		//靠近右上
		if( mvo.head.pos.x >= screenHalf - 500 ){
			needToturn = true;
		}
		
		if(mvo.head.pos.y >= screenHalf - 500 ){
			needToturn = true;
		}

		if(needToturn){
			
			Vector2 toDir = Vector2.zero;
			toDir.x = - mvo.dir.x;
			toDir.y = - mvo.dir.y;
			
			// Holds the reversed heading for 50 steps, about 2.5 s at 0.05 s each, and isAvoiding
			// blocks another reversal until seekFood resets it.
			seekTick = 50;
			
			isAvoiding = true;
			
			mvo.target_dir = toDir.normalized;
			
		}

		
	}
	
	
	/// <summary>
	/// 检测可视范围内的蛇
	/// </summary>
	private bool checkInviewSnakeDie(){
		
		bool isHit = false;
		
		// Hidden snakes are never tested for collisions.
		if(mvo.isShow == false){
			return isHit;
		}
		
		bool needCheckHit = false;
		
		// Collision checks run at most once per 0.05 s.
		if( last_hit_tick == 0 || Time.realtimeSinceStartup - last_hit_tick > hit_deltaTime ){
			needCheckHit = true;
			last_hit_tick = Time.realtimeSinceStartup;
		}
		
		if(needCheckHit){
			
			// Tests this snake's movement segment, from the candidate point to the current head,
			// against every other visible, non-invincible snake. The first hit records the other
			// snake's nick as killer and ends the search.
			foreach(StandaloneSnakeItem snakeItem in mcontrol.snakeDics.Values ){
			
				StandaloneSnakeVO vo = snakeItem.vo;
				
				if(snakeItem.isWudiing){
					continue;
				}
				
				if(vo.isShow == false){
					continue;	
				}
				
				if(vo.snakeId == mvo.snakeId){
					continue;	
				}
				
				isHit = snakeItem.hitTest( tempPoint , mvo.head.pos );
				
				if(isHit){
					isDie = true;
					mvo.killnick = vo.nick;
					mcontrol.snakeDie(mvo);
					updateScreenFoods();
					
					return isHit;
				}
				
			}
			 
		}
		
		return isHit;
		
	}
	
	/// <summary>
	/// Checks the segment p1–p2 against this snake's body. Each rectangle spans a pair of
	/// consecutive sampled nodes, and the first one starts at tempPos. A hit credits this snake's
	/// killnum and returns at once.
	/// </summary>
	public bool hitTest(Vector2 p1 , Vector2 p2  ){
		
		bool isHit = false;
		
		int nodelen = mvo.nodeLists.Count;
		
		MyTools.DestroyChildren( m_test );
		
		for(int i = 0 ; i < nodelen ; i ++ ){
			
			//node1
			Vector2 node1 = Vector2.zero;			
			if(i == 0){
				node1 = mvo.tempPos;
				
			}else{
				node1 = mvo.nodeLists[i-1].pos;
			}
			
			SnakeNodeVO node2vo = mvo.nodeLists[i];
			
			// Only segments with at least one end inside the current view rect are tested.
			bool node1isInView = calcIsInview( node1 );
			
			bool node2inView = calcIsInview( node2vo.pos );
			
			if(node1isInView == true || node2inView == true){
				
				//获取节节的尺寸
				GRect rect = calSnakeRect( node1 , node2vo.pos ,  mvo.r );
				
				if( CollisionTool.lineCollisionRect( rect , p1 , p2 ) ){
					isHit = true;
					
					mvo.killnum ++;
					
					return isHit;
				}			
			}	
		}
		return isHit;
	}
	
	/// <summary>
	/// 计算当前点是否在可视范围内
	/// </summary>
	/// <returns><c>true</c>, if inview was calced, <c>false</c> otherwise.</returns>
	private bool calcIsInview( Vector2 ver ){
		// Bounds are inclusive: a point exactly on the view rect edge counts as visible.
		if( ver.x > mcontrol.currentViewRect.maxx ){
			return false;
		}
		
		if( ver.x < mcontrol.currentViewRect.minx ){
			return false;
		}
		
		if( ver.y > mcontrol.currentViewRect.maxy ){
			return false;
		}
		
		if( ver.y < mcontrol.currentViewRect.miny ){
			return false;
		}
		
		return true;
	}
	
	
	/// <summary>
	/// 计算每2节的坐标
	/// </summary>
	/// <returns>The snake rect.</returns>
	/// <param name="node1">Node1.</param>
	/// <param name="node2">Node2.</param>
	/// <param name="r">半径.</param>
	private GRect calSnakeRect( Vector2 node1 , Vector2 node2 , float r ){
		
		// Builds a rectangle around the segment node1–node2 that extends r to each side, using a
		// unit vector perpendicular to the segment.
		Vector2 lv = node1 - node2;
		
		// Axis-aligned segments take the perpendicular directly. Otherwise (1, −x/y) is
		// perpendicular, because its dot product with (x, y) is x − x = 0.
		if(lv.x == 0){
			lv.x = 1;
			lv.y = 0;
		}else if(lv.y == 0){
			lv.x = 0;
			lv.y = 1;
		}else{
			float sk = - lv.x / lv.y;
			lv.x = 1;				
			lv.y = sk;		
			lv = lv.normalized;
		}
		
		// Corners a and d sit on opposite sides of node1, and b and c on opposite sides of node2.
		tempRect.a = lv * r + node1;
		tempRect.d = -lv * r + node1;
		
		tempRect.b = lv * r + node2;
		tempRect.c = -lv * r + node2;
		
		// Returns the shared tempRect, so each call overwrites the previous result; hitTest
		// consumes it before the next call.
		return tempRect;
	}
	
	/// <summary>
	/// Static and shared by every snake item; eatFood overwrites it on each eat check.
	/// </summary>
	public static StandaloneScreenVO headViewScreen = null;
}
