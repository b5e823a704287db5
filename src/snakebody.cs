/*
 * Draws a snake as a chain of small sprite objects (pills) set 2 units apart along a list of nodes
 * from tail to head, and moves it. renderBody and renderPart create the pills for each node pair.
 * move slides the head left each frame and pushes the other pills along their segments toward the
 * head. simMove and addSnakeNode advance the node list itself. move finds segment bounds by
 * counting pills per node pair the same way renderPart created them, so the two lists must stay in
 * step.
 */
using UnityEngine;
using System.Collections.Generic;

public class snakebody : MonoBehaviour
{
    public GameObject snode;
    public LineRenderer lineRenderer;
    /// <summary>
    /// Number of pills counted as past the head node; move raises it when a pill on the head
    /// segment reaches that node, and from then on that pill moves straight toward headpos.
    /// </summary>
    private int movelen;
    private SnakeNodeVO shead;
    private float growtime;
    private bool isGrowing;
    private GameObject hitPoint;
    private List<GameObject> bodyNodesList = new List<GameObject>();
    private List<GameObject> bodyPillList = new List<GameObject>();
    private Dictionary<int, Vector2> nodedic = new Dictionary<int, Vector2>();
    private Dictionary<string, GameObject> bodyPillDic = new Dictionary<string, GameObject>();
    private Vector2 dir = Vector2.zero;
    /// <summary>
    /// Scale given to each newly created pill; simMove raises it while growing.
    /// </summary>
    private float radius = 5f;
    private Vector2 headpos = Vector2.zero;
    private Vector2 moveNext = Vector2.zero;
    private float bodylen = 20f;
    /// <summary>
    /// Path nodes from the tail (index 0) to the head (last).
    /// </summary>
    private List<SnakeNodeVO> nodelist = new List<SnakeNodeVO>();

    void Awake()
    {
        // Points the shared resource manager, which creates every pill, at this object's
        // AssetsManager.
        Common.res = GetComponent<AssetsManager>();
        // Normalized, so simMove moves the head one unit per call.
        dir = new Vector2(-1f, 10f);
        dir.Normalize();
        initdata();
    }

    private void renderBody()
    {
        // One pill goes on the tail node itself, because renderPart fills each segment without
        // placing a pill at its start.
        Vector2 startPos = nodelist[0].pos;
        GameObject pill = Common.res.AddChildLocal(transform.gameObject, "c");
        pill.transform.localPosition = startPos;
        pill.transform.localScale = new Vector2(radius, radius);
        bodyPillList.Add(pill);
        for (int i = 0; i < nodelist.Count - 1; i++)
        {
            SnakeNodeVO pre = nodelist[i];
            SnakeNodeVO nex = nodelist[i + 1];
            if (i == nodelist.Count - 2)
            {
                // The last node pair ends at the head, so headpos becomes the head node's
                // position.
                headpos = nex.pos;
            }
            renderPart(pre, nex);
        }
    }

    /// <summary>
    /// Spaces the existing pills 2 units apart along each pair of body node objects, reusing them
    /// in list order and stopping when they run out.
    /// </summary>
    private void freshPart()
    {
        int pillIndex = 0;
        for (int i = 0; i < bodyNodesList.Count - 1; i++)
        {
            Vector2 from = bodyNodesList[i].transform.localPosition;
            Vector2 to = bodyNodesList[i + 1].transform.localPosition;
            int count = (int)(Vector2.Distance(from, to) / 2f);
            for (int j = 0; j < count; j++)
            {
                GameObject pill = bodyPillList[pillIndex];
                from = Vector2.MoveTowards(from, to, 2f);
                pill.transform.localPosition = from;
                pillIndex++;
                if (pillIndex >= bodyPillList.Count)
                {
                    break;
                }
            }
            if (pillIndex >= bodyPillList.Count)
            {
                break;
            }
        }
    }

    private void renderPart(SnakeNodeVO pre, SnakeNodeVO nex)
    {
        Vector2 curPos = pre.pos;
        // The count is rounded down: a 7-unit segment gets 3 pills at 2, 4 and 6 units, so the end
        // node gets a pill only when the distance is a multiple of 2.
        int count = (int)(Vector2.Distance(pre.pos, nex.pos) / 2f);
        for (int i = 0; i < count; i++)
        {
            curPos = Vector2.MoveTowards(curPos, nex.pos, 2f);
            GameObject pill = Common.res.AddChildLocal(transform.gameObject, "c");
            pill.transform.localPosition = curPos;
            pill.transform.localScale = new Vector2(radius, radius);
            bodyPillList.Add(pill);
        }
    }

    private void move()
    {
        // The head always moves toward -x. Lerp with t = 2 * deltaTime covers 2t of the 2-unit
        // gap, for example 0.08 units at a deltaTime of 0.02.
        moveNext.x = headpos.x - 2f;
        moveNext.y = headpos.y;
        Vector2 newHead = Vector3.Lerp(headpos, moveNext, Time.deltaTime * 2f);
        float step = Vector2.Distance(newHead, headpos);
        // The last pill is the head pill and is set straight to the new head position.
        bodyPillList[bodyPillList.Count - 1].transform.localPosition = newHead;
        headpos = newHead;
        List<int> nodeIndexList = new List<int>();
        int pillIndex = 0;
        // nodeIndexList[j] is the pill index at node Count-1-j. Example: 20 pills, movelen 0 and
        // node gaps of 10 and 7 going back from the head give 19, 14 and 11.
        for (int i = nodelist.Count - 1; i >= 0; i--)
        {
            if (i == nodelist.Count - 1)
            {
                pillIndex = bodyPillList.Count - 1 - movelen;
                nodeIndexList.Add(pillIndex);
            }
            else
            {
                SnakeNodeVO cur = nodelist[i];
                SnakeNodeVO next = nodelist[i + 1];
                float dist = Vector2.Distance(cur.pos, next.pos);
                // Rounded down, the same way as when the pills are created, so segment bounds
                // line up with the pills.
                int pillNum = (int)(dist / 2f);
                pillIndex -= pillNum;
                nodeIndexList.Add(pillIndex);
            }
        }
        // Walks every pill except the head pill, from head to tail, and moves each one once by
        // step.
        for (int i = bodyPillList.Count - 2; i >= 0; i--)
        {
            for (int j = 0; j < nodeIndexList.Count - 1; j++)
            {
                int upper = nodeIndexList[j];
                int lower = nodeIndexList[j + 1];
                // A pill on segment j slides by step along the segment toward the node nearer the
                // head.
                if (i >= lower && i < upper)
                {
                    Vector3 nodeFrom = nodelist[nodelist.Count - 1 - j].pos;
                    Vector3 nodeTo = nodelist[nodelist.Count - 2 - j].pos;
                    Vector3 pos = bodyPillList[i].transform.localPosition;
                    float distance = Vector3.Distance(nodeFrom, pos);
                    Vector3 moveDir = nodeFrom - nodeTo;
                    moveDir.Normalize();
                    moveDir *= step;
                    // If the pill would pass that node, on later segments it is put on the corner
                    // node and carries the leftover distance along the next segment toward the
                    // head. On the head segment there is no next segment, so the boundary moves
                    // back by one pill instead.
                    if (distance < step)
                    {
                        int prevSeg = j - 1;
                        if (prevSeg >= 0)
                        {
                            nodeFrom = nodelist[nodelist.Count - 1 - prevSeg].pos;
                            nodeTo = nodelist[nodelist.Count - 2 - prevSeg].pos;
                            moveDir = nodeFrom - nodeTo;
                            moveDir.Normalize();
                            moveDir *= step - distance;
                            pos = nodeTo;
                        }
                        else
                        {
                            movelen++;
                        }
                    }
                    pos.x = pos.x + moveDir.x;
                    pos.y = pos.y + moveDir.y;
                    bodyPillList[i].transform.localPosition = pos;
                    break;
                }
                // A pill above this segment's upper bound, met before any segment contains it, is
                // at or past the head node and moves straight toward headpos.
                if (i > upper)
                {
                    Vector3 target = headpos;
                    Vector3 pos = bodyPillList[i].transform.localPosition;
                    Vector3 moveDir = target - pos;
                    moveDir.Normalize();
                    moveDir *= step;
                    pos.x = pos.x + moveDir.x;
                    pos.y = pos.y + moveDir.y;
                    bodyPillList[i].transform.localPosition = pos;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Works like the node overload, but also places a pill on the start point.
    /// </summary>
    private void renderPart(Vector2 pre, Vector2 nex)
    {
        GameObject pill = Common.res.AddChildLocal(transform.gameObject, "c");
        pill.transform.localPosition = pre;
        pill.transform.localScale = new Vector2(radius, radius);
        bodyPillList.Add(pill);
        int count = (int)(Vector2.Distance(pre, nex) / 2f);
        for (int i = 0; i < count; i++)
        {
            pre = Vector2.MoveTowards(pre, nex, 2f);
            pill = Common.res.AddChildLocal(transform.gameObject, "c");
            pill.transform.localPosition = pre;
            pill.transform.localScale = new Vector2(radius, radius);
            bodyPillList.Add(pill);
        }
    }

    private void initdata()
    {
    }

    /// <summary>
    /// Needs at least two nodes. The head node advances one unit along dir per call.
    /// </summary>
    private void simMove()
    {
        shead.pos += dir * 1f;
        SnakeNodeVO tail = nodelist[0];
        SnakeNodeVO next = nodelist[1];
        // While growing, the tail stays put so the body lengthens, and radius rises by 0.01 per
        // call until more than a second of real time has passed since growtime.
        if (isGrowing)
        {
            radius += 0.01f;
            if (Time.realtimeSinceStartup - growtime > 1f)
            {
                isGrowing = false;
                growtime = 0f;
            }
        }
        else
        {
            // Otherwise the tail node creeps one unit toward the next node and is dropped once it
            // is within one unit of it, so the tail keeps pace with the head.
            tail.pos = Vector2.MoveTowards(tail.pos, next.pos, 1f);
            if (Vector2.Distance(tail.pos, next.pos) <= 1f)
            {
                nodelist.Remove(tail);
            }
        }
    }

    /// <summary>
    /// Starts a new straight stretch: a node at the current head position becomes the head, and dir
    /// gets a random direction, normalized.
    /// </summary>
    private void addSnakeNode()
    {
        SnakeNodeVO node = new SnakeNodeVO();
        node.pos = shead.pos;
        dir = new Vector2(Random.Range(200, -200), Random.Range(200, -200));
        dir.Normalize();
        shead = node;
        nodelist.Add(node);
    }

    void Update()
    {
        move();
    }

    /// <summary>
    /// The test is inclusive on all four edges.
    /// </summary>
    private bool hitTest(Rect rect, Vector2 point)
    {
        if (point.x <= rect.xMax && point.x >= rect.xMin && point.y <= rect.yMax && point.y >= rect.yMin)
        {
            return true;
        }
        return false;
    }
}
