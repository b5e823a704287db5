/*
 * Drives a test snake whose path is nodelist, ordered from tail (index 0) to head (last index).
 * Awake seeds four random points. Each frame pins the ends to tailgo and headgo, periodically
 * appends a duplicate head point and drops the tail point, and eases the first jiji segment toward
 * the head. checkbody spaces the other segments one unit apart back along the path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NewBehaviourScript : MonoBehaviour
{
    public List<GameObject> jiji;
    public Vector3 one=new Vector3(2,-1,0);
    public Vector3 two=new Vector3(3,2,0);
    public List<Vector2> nodelist=new List<Vector2>();
    public GameObject pi;
    public GameObject headgo;
    public GameObject tailgo;
    private Vector3 mSnakeHeadPos = Vector3.zero;
    private Vector3 lastmsan=Vector3.zero;
    // 蛇身体的食物碎块对象池
    private Queue<GameObject> snakeNodePool=new Queue<GameObject>();
    //蛇身体食物碎块容器
    private GameObject getSnakeNodeFromPool()
    {
        // An empty pool grows by 20 objects created under this object. The returned item is still
        // inactive, so the caller must activate it.
        int len = snakeNodePool.Count;
        //取出的是隐藏的对象
        if (len == 0)
        {
            for (int i = 0; i < 20; i++)
            {
                GameObject food = Common.res.AddChildLocal(gameObject, "UI/Snake/SnakeNodeItem");
                food.gameObject.SetActive(false);
                food.transform.localScale = new Vector3(20,20,20);
                snakeNodePool.Enqueue(food);
            }
        }
        GameObject item = snakeNodePool.Dequeue();
        item.gameObject.SetActive(false);
        return item;
    }
    
    /// <summary>
    /// 将对象放回池子
    /// </summary>
    private void putBackToSnakeFoodPool(GameObject item)
    {
        item.gameObject.SetActive(false);
        item.transform.position = Vector3.zero;
        snakeNodePool.Enqueue(item);
    }
    void Awake()
    {
        // Random.Range on ints excludes the upper bound, so coordinates fall in -10..9. Storing
        // them in the Vector2 list drops z.
        Common.res = this.GetComponent<AssetsManager>();
        for (int i = 0;i<4;i++ ) {
            int a = Random.Range(-10,10);
            int b = Random.Range(-10,10);
            nodelist.Add(new Vector3 (a,b,0));
            Debug.Log(new Vector3(a,b,0));
        }
    }
    int tick = 0;
    int sstick = 0;
    // Update is called once per frame
    void Update()
    {
    	// tick is checked before it is incremented, so after the first firing on frame 61 this
    	// repeats every 60 frames.
    	if(tick>=60){
    		addNodeList();
    		tick=0;
    	}
    	tick++;
    	if(sstick>=20) {
    		 if(nodelist.Count>2) {
    		 	nodelist.RemoveAt(0);
    		 }
    		 sstick = 0;
    	}
    	sstick++;
        changeNodeList();
        if (Input.GetKeyDown(KeyCode.Space))
        {
        	addNodeList();
        }
        tweenHead();
        updateNodes();
    }

    private void checkbody()
    {
        if (nodelist.Count < 2)
        {
            return;
        }
        int posindex = nodelist.Count - 1;
        int nextindex = nodelist.Count - 2;
        float iner = 1f;
        Vector3 currentpos = nodelist[posindex];
        Vector3 nextpos = nodelist[nextindex];
        Vector3 currentv=currentpos-nextpos;
        currentv.Normalize();
        bool isFinish = false;
        Transform posotrans=null;
        // Each segment sits one unit (iner) behind the previous one along currentv. Within one
        // unit of the target point the path turns: the direction is recomputed toward the next
        // earlier point, and the following segment is placed past the corner by the leftover
        // distance. For example, a segment 0.4 from the corner puts the next one 0.6 beyond it,
        // and i is advanced so that segment is not placed again.
        for (int i = 1; i < jiji.Count; i ++)
        {
            posotrans=jiji[i-1].transform;
            if (i == 1)
            {
               posotrans.position=currentpos;
            }
            nextpos = nodelist[nextindex];
            jiji[i].transform.position =posotrans.position- currentv*iner;

            var realpos=jiji[i].transform.position;

            if (!isFinish && Vector3.Distance(realpos,nextpos) < iner)
            {
                nextindex--;
                // Past the tail point, the remaining segments continue straight along the last
                // direction.
                if (nextindex < 0)
                {
                    nextindex = 0;
                    isFinish=true;
                }
                else
                {
                    var tempnextpos=nodelist[nextindex];
                     currentv=nextpos-(Vector3)tempnextpos;
                    currentv.Normalize();
                    i++;
                    if (i < jiji.Count)
                    {
                        jiji[i].transform.position =nextpos - currentv *(iner- Vector3.Distance(realpos, nextpos));
                    }
                }
            }
        }
    }
    private void tweenHead()
    {
        if (jiji.Count > 0)
        {
            // With t = deltaTime*7, at 60 fps about 12% of the remaining gap closes each frame.
            mSnakeHeadPos = Vector3.Lerp(mSnakeHeadPos, nodelist[nodelist.Count-1], Time.deltaTime * 7);
            jiji[0].transform.localPosition = mSnakeHeadPos;
        }
    }
    private void updateNodes()
    {
       
    }
    private void addNodeList()
    {
        for (int i = 0; i < 1; i++)
        {
            // The duplicate stays behind as a path corner while changeNodeList moves the new last
            // entry to headgo. The eased head snaps to it.
            var currentpos =  nodelist[nodelist.Count-1];
            nodelist.Add(currentpos);
            mSnakeHeadPos =  currentpos;
        }
    }
    private void changeNodeList()
    {
        nodelist[nodelist.Count - 1] = headgo.transform.position;
        nodelist[0] =tailgo.transform.position;
    }

    private void removeNodeList()
    {
        if (nodelist.Count > 2)
        {
            for (int i = 0; i < 1; i++)
            {
                nodelist.RemoveAt(0);
            }
        }
    }
}
