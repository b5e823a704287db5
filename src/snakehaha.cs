/*
 * Drives a snake of pooled tiles along a trail of points: the last entry of nodelist follows
 * headgo and the first places tailgo. Every third frame the last point is duplicated, and every
 * hundred frames the two oldest are dropped together with pa.removeNode. Each frame render gathers
 * the points before pa.indx plus pa's position, measures their length and has renderSnakebody lay
 * tiles one unit apart back from pa.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class snakehaha : MonoBehaviour
{
    public GameObject headgo;
    public GameObject tailgo;
    public SnakeTweenPath pa;
    int tick=0;
    int sstick=0;
    public List<Vector2> nodelist = new List<Vector2>();
    Queue<GameObject> snakeNodePool = new Queue<GameObject>();
    List<GameObject> tileList = new List<GameObject>();
    int removecount = 2;
    GameObject getSnakeNodeFromPool()
    {
        int queueCount = snakeNodePool.Count;
        if (queueCount == 0)//创建池
        {
            for (int i = 0; i < 20; ++i)
            {
                GameObject model = Common.res.AddChildLocal(this.gameObject, "UI/Snake/SnakeNodeItem");
                model.gameObject.SetActive(false);
                model.transform.localScale = new Vector3(20, 20, 20);
                snakeNodePool.Enqueue(model);
            }
        }
        GameObject _p = snakeNodePool.Dequeue();
        _p.gameObject.SetActive(true);
        return _p;
    }

    void putBackToSnakeFoodPool(GameObject item)
    {
        item.gameObject.SetActive(false);
        item.transform.position = Vector3.zero;//这里没有parent
        snakeNodePool.Enqueue(item);
    }
    // Use this for initialization
    void Awake()
    {
        // This must run before any pooling, since getSnakeNodeFromPool loads through Common.res;
        // the seed points have integer coordinates from -10 to 9, because the upper bound is
        // exclusive.
        Common.res = this.GetComponent<AssetsManager>();
        for (int i = 0; i < 10; i++)
        {
            int x = Random.Range(-10, 10);
            int y = Random.Range(-10, 10);
            nodelist.Add(new Vector3(x, y, 0));
            Debug.Log(new Vector3(x, y, 0));
        }
    }

    // Update is called once per frame
    void Update()
    {
        // tick first reaches 3 on the fourth frame and then restarts at 1, so addNodeList runs
        // every third frame; sstick works the same way with a period of 100.
        if (tick >= 3)
        {
            addNodeList();
            tick = 0;
        }
        tick++;         
        if (sstick >= 100)
        {
            removeNodeList();
            sstick = 0;
        }
        sstick++;
        changeNodeList();
        render();
    }
    void addNodeList()
    {
        for (int i = 0; i < 1; i++)
        {
            // The copy becomes the new head slot that changeNodeList overwrites, so the old last
            // point stays fixed as a corner of the trail.
            Vector2 v = nodelist[nodelist.Count - 1];            
            nodelist.Add(v);
        }
    }
    void removeNodeList()
    {
        if (nodelist.Count > 2)
        {
            for (int i = 0; i < removecount; i++)
            {
                nodelist.RemoveAt(0);
            }
            pa.removeNode(removecount);
        }
    }
    void changeNodeList()
    {
        nodelist[nodelist.Count - 1] = headgo.transform.position;
        tailgo.transform.position = nodelist[0];
    }
    //执行依据目标点运动情况
    void renderSnakebody(List<Vector2> nodedatalist, float onelen,float bodylen)
    {
        // One tile per unit of length, rounded up: a body length of 3.2 with onelen 1 needs four
        // tiles.
        int itemcount = Mathf.CeilToInt(bodylen / onelen);
        int nodeindx = nodedatalist.Count - 1;
        Vector2 metaData = new Vector2();
        float excessLen = 0;
        for (int i = 0; i < itemcount; i++)
        {
            GameObject snakeTile = null;
            bool needContinue = false;
            // excessLen is the distance from the last placed tile to the next corner back; if the
            // following segment is shorter than the room still left, that segment is absorbed and
            // i is undone, so the same tile is retried at the next corner.
            if (nodeindx > 0 && excessLen < onelen &&excessLen!=0)
            {
                float dis = Vector2.Distance(nodedatalist[nodeindx], nodedatalist[nodeindx - 1]);
                if (dis < (onelen - excessLen))
                {
                    nodeindx--;
                    i--;
                    excessLen += dis;
                    needContinue = true;
                }
            }
            if (needContinue) continue;
            if (i < tileList.Count)
            {
                snakeTile = tileList[i];
            }
            else
            {
                snakeTile = getSnakeNodeFromPool();
                tileList.Add(snakeTile);
            }
            Vector2 su = new Vector2(pa.transform.position.x, pa.transform.position.y);
            if (excessLen <= onelen && nodeindx > 0)
            {
                metaData = nodedatalist[nodeindx] - nodedatalist[nodeindx - 1];
                metaData.Normalize();
                float excess = onelen - excessLen;
                // The first tile is placed at pa's position in world space.
                if (i == 0)
                {
                    snakeTile.transform.position = su;
                }
                else
                {
                    // With onelen 1 and excessLen 0.4, the tile lands 0.6 past the corner along
                    // the segment behind it.
                    snakeTile.transform.position = nodedatalist[nodeindx] -metaData*excess;
                }
                nodeindx--;
            }
            else
            {
                // This branch runs when the next corner is more than onelen away or no earlier
                // point remains; the tile then continues straight on from the previous tile along
                // the last direction.
                Vector2 temp = new Vector2(tileList[i - 1].transform.position.x, tileList[i - 1].transform.position.y);
                snakeTile.transform.position = temp - metaData * onelen;
            }
            
            snakeTile.transform.position = new Vector3(snakeTile.transform.position.x, snakeTile.transform.position.y, i * 0.001f);
            excessLen = Vector2.Distance(snakeTile.transform.position, nodedatalist[nodeindx]);
        }
        // Surplus tiles go back to the pool and are trimmed from the end, so tileList shrinks
        // along with the body.
        if (itemcount < tileList.Count)
        {
            for (int i = itemcount; i < tileList.Count; i++)
            {
                putBackToSnakeFoodPool(tileList[i]);
            }
            int surplus = tileList.Count - itemcount;
            for (int i = 0; i < surplus; i++)
            {
                tileList.RemoveAt(tileList.Count - 1);
            }
        }
    }

    List<Vector2> tempList = new List<Vector2>();
    void render()
    {
        //1检测贪吃蛇总长度是否改变,现在默认是改变的（长度固定的情况下可跳步）
        //这里是不方便检测，为什么呢？创建对象实例，缺少引用，销毁时又没有对类管理器统一接口。
        int count = nodelist.Count;
        tempList.Clear();
        float onelen = 1;
        float totalLength = 0;
        for (int i = 0; i < pa.indx; i++)
        {
            // Zero-length steps, such as a fresh duplicate before the head moves, are skipped; the
            // i < count - 1 check keeps nodelist[i + 1] in range.
            if (i < count - 1 && Vector2.Distance(nodelist[i], nodelist[i + 1]) == 0)
            {
                continue;
            }
            tempList.Add(nodelist[i]);
        }
        // pa's position closes the list, so the walk and the first tile start there.
        tempList.Add(pa.transform.position);
        for (int i = 0; i < tempList.Count - 1; i++)
        {
            totalLength += Vector2.Distance(tempList[i],tempList[i+1]);
        }
        renderSnakebody(tempList, onelen, totalLength);
    }
}
