/*
 * Renders one snake from its SnakeVO. A SnakeTweenPath on go_tween_path moves the head along
 * vo.nodeLists. Each frame, render builds a polyline from an eased tail point through the nodes
 * already passed to the head, and renderSnakebody lays pooled SnakeNodeItem sprites along it at
 * even spacing, plus a separate tail sprite. setPos moves m_follow_snake to the head and offsets
 * the labels. The vo setter must run before rendering starts. disposeItem returns body nodes to
 * SnakeNodePool and clears state for reuse, and setTweenAlpha fades the body and stops updates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SnakeItem : MonoBehaviour
{
    /// <summary>
    /// The rendered body nodes, from the head (index 0) toward the tail. They are reused frame to
    /// frame and grown or trimmed to match the body length.
    /// </summary>
    private List<SnakeNodeItem> snakeNodeLists = new List<SnakeNodeItem>();

    /// <summary>
    /// Multiplier from vo.r to node scale: r = 1 gives a scale of 20.
    /// </summary>
    private float scale = 20;

    public int z_deep_Id;
    private float node_z_deep = 0.01f;
    public GameObject m_snake_node_layer;

    public EasyFontTextMesh m_txt_nick;
    public SpriteRenderer s_ip;
    public GameObject m_go_ip;
    public EasyFontTextMesh m_txtMesh_ip;
    private int skin_id;

    private float onelen = 1;
    private List<Vector2> tempList = new List<Vector2>();
    private List<float> distTempList = new List<float>();
    private SnakeNodeItem tailnode;
    public GameObject m_follow_snake;
    private float oldScale = -1;


    public GameObject go_tween_path;
    private SnakeTweenPath snake_head_tween;
    private bool isDie = false;

    /// <summary>
    /// Static, so it is shared by all snakes. Keyed by "country_" plus the country code, so each
    /// flag sprite is built once.
    /// </summary>
    public static Dictionary<string, Sprite> roleSpriteTempDic = new Dictionary<string, Sprite>();

    private bool mIsWudiing;
    public bool isWudiing
    {
        // True lowers every current node to alpha 0.38 through setFuHuo, and false restores alpha
        // 1. Nodes created later get their alpha from isWudiing in renderSnakebody.
        set
        {
            mIsWudiing = value;
            if (mIsWudiing == true)
            {
                setWudi();
            }
            else {
                stopFuHuo();
            }
        }
        get
        {
            return mIsWudiing;
        }
    }

    public void setInfo(SnakePlayerVO playervo)
    {
        // A null player leaves the labels empty, hidden and at zero scale; disposeItem relies on
        // this reset.
        if (playervo == null) {
            skin_id = 0;
            m_txt_nick.Text = string.Empty;
            m_txtMesh_ip.Text = string.Empty;
            s_ip.gameObject.SetActive(false);
            var temppos1 = m_go_ip.transform.localPosition;
            m_go_ip.transform.localPosition = new Vector3(temppos1.x,0,temppos1.z);
            var temppos2 = m_txt_nick.transform.localPosition;
            m_txt_nick.transform.localPosition = new Vector3(temppos2.x, 0, temppos2.z);
            m_follow_snake.transform.localPosition = Vector3.zero;

            m_go_ip.transform.localScale = Vector3.zero;
            m_txt_nick.transform.localScale = Vector3.zero;
            return;
        }
        m_follow_snake.SetActive(true);
        skin_id = playervo.picId;
        // The dictionary indexer throws if picId has no entry. The skin list is copied into a new
        // list, so clearing bodySkinData leaves the static data untouched.
        BallSaticVO ballsatic = StaticDataModel.mStaticBallDic[skin_id];
        bodySkinData = new List<int>(ballsatic.node_skin_list.ToArray());
        headSkinId = ballsatic.headskin;
        tailSkinId = ballsatic.tailskin;

        m_txt_nick.Text = playervo.nick;
        m_txtMesh_ip.Text = playervo.addr;

        string resId = string.Empty;
        if (playervo.addr == string.Empty && playervo.country == string.Empty)
        {
            m_txtMesh_ip.Text = string.Empty;
            s_ip.gameObject.SetActive(false);
        }
        else {
            m_txtMesh_ip.Text = playervo.addr;
            resId = "country_" + playervo.country;
            if (roleSpriteTempDic.ContainsKey(resId))
            {
                s_ip.sprite = roleSpriteTempDic[resId];
                s_ip.gameObject.SetActive(true);
            }
            else
            {
                // Loads asynchronously. Pixels per unit equals the texture width, so the flag is
                // one unit wide. Its pivot is at the right edge, halfway up.
                Common.res.GetCountry(playervo.country, asset =>
                {
                    if (asset == null)
                    {
                        s_ip.gameObject.SetActive(false);
                    }
                    else
                    {
                        Texture2D temp2D = (Texture2D)asset;
                        Rect r = new Rect(0, 0, temp2D.width, temp2D.height);
                        Vector2 v2 = new Vector2(1f, 0.5f);
                        Sprite temoSprite = Sprite.Create(temp2D, r, v2, temp2D.width);
                        s_ip.sprite = temoSprite;
                        // A later load for the same country that finishes before the first is
                        // cached replaces the stored sprite.
                        roleSpriteTempDic[resId] = temoSprite;
                        s_ip.gameObject.SetActive(true);
                    }

                });
            }
        }
    }

    public Vector2 snakeHeadPos
    {
        get
        {
            if (snake_head_tween == null)
            {
                return Vector2.zero;
            }
            else
            {
                return snake_head_tween.transform.localPosition;
            }
        }
    }


    private int tailSkinId;
    private int headSkinId;
    private float targetScale;
    private float maxscale;
    public float to_scale
    {
        get {
            return targetScale;
        }
    }
    private float scale_r;
    private SnakeVO mvo;
    public SnakeVO vo
    {
        get
        {
            return mvo;
        }
        set
        {
            mvo = value;
            // Vertical label offset: r = 4 puts the country label 12 units above the head and the
            // nickname 12 below (see setPos).
            scale_r = 3 * mvo.r;
            // Only the first assignment sets up the head path. The head starts at the last node
            // and the eased tail point at the first; later assignments keep the current head
            // position.
            if (snake_head_tween == null)
            {
                snake_head_tween = go_tween_path.GetComponent<SnakeTweenPath>();
                snake_head_tween.setData(this.gameObject.GetComponent<SnakeItem>());
                snake_head_tween.transform.localPosition = mvo.nodeLists[mvo.nodeLists.Count - 1].pos;
                curTailPos = mvo.nodeLists[0].pos;
                setPos();
            }

            // Node scale follows r. The labels are scaled by the mediator's stageScale instead.
            targetScale = mvo.r * scale;
            maxscale = SnakeBattleViewWinMediator.stageScale;
            m_go_ip.transform.localScale = new Vector3(maxscale, maxscale, maxscale);
            m_txt_nick.transform.localScale = new Vector3(maxscale, maxscale, maxscale);
        }
    }

    private void Update()
    {
        // After setTweenAlpha the snake stops rendering and following, which leaves the fading
        // nodes where they are.
        if (isDie)
        {
            return;
        }
        render();
        setPos();
    }

    private Vector2 curTailPos = Vector2.zero;
    public void disposeItem()
    {

        if (snake_head_tween != null)
        {
            snake_head_tween.setData(null);
            snake_head_tween = null;
        }
        mvo = null;
        // Cleared through the property so that stopFuHuo restores full alpha on the nodes before
        // they go back to the pool.
        isWudiing = false;
        oldScale = -1;

        scale_r = 0;
        scale_r = 0;
        targetScale = 0;
        maxscale = 0;
        skin_id = 0;
        bodySkinData.Clear();
        tailSkinId = 0;
        headSkinId = 0;
        for (int i = 0; i < snakeNodeLists.Count; i++) {
            SnakeNodePool.Instance().putBackToSnakeFoodPool(snakeNodeLists[i]);
        }
        snakeNodeLists.Clear();
        tailnode = null;
        isDie = false;
        MyTools.DestroyChildren(m_snake_node_layer);
        stopFuHuo();
        setInfo(null);
    }

    private void render()
    {
        if (snake_head_tween == null)
        {
            return;
        }

        if (mvo == null)
        {
            return;
        }
        if (mvo.nodeLists.Count < 2)
        {
            return;
        }

        tempList.Clear();

        bool isscale = false;
        // Scale is pushed to every node only when targetScale changes or no nodes exist yet.
        // Otherwise only newly created nodes get it.
        if (oldScale != targetScale || snakeNodeLists.Count <= 0)
        {
            isscale = true;
            oldScale = targetScale;
        }

        // Spacing between rendered nodes: targetScale 20 gives 1 unit.
        onelen = targetScale * 0.05f;
        int datalength = mvo.nodeLists.Count;
        float bodylen = 0;

        Vector2 firstBodyPos = mvo.nodeLists[0].pos;
        // Each frame the tail point closes one fifth of its gap to the first data node, so tail
        // growth or loss moves smoothly.
        float firstNextlen = Vector2.Distance(curTailPos, firstBodyPos);
        float firstsp = firstNextlen / 5;
        curTailPos = Vector2.MoveTowards(curTailPos, firstBodyPos, firstsp);

        distTempList.Clear();

        // Only nodes before the head's target index are used, and the segment into that index ends
        // at the head's live position. Zero-length segments are skipped. Afterwards tempList runs
        // tail point, nodes, head, and distTempList[k] is the length from tempList[k] to
        // tempList[k + 1]; renderSnakebody depends on that pairing.
        for (int i = 0; i < snake_head_tween.indx; i++)
        {
            if (i < datalength - 1 && Vector2.Distance(mvo.nodeLists[i].pos, mvo.nodeLists[i + 1].pos) == 0)
            {
                continue;
            }
            if (i + 1 < datalength)
            {
                Vector2 curPos = mvo.nodeLists[i].pos;
                Vector2 nextPos = mvo.nodeLists[i + 1].pos;
                if (i + 1 == snake_head_tween.indx)
                {
                    nextPos = snake_head_tween.transform.localPosition;
                }
                float nextlen = Vector2.Distance(curPos, nextPos);
                bodylen += nextlen;
                distTempList.Add(nextlen);
                tempList.Add(mvo.nodeLists[i].pos);
            }

        }
        tempList.Insert(0, curTailPos);
        float firsrttlen = Vector2.Distance(curTailPos, firstBodyPos);
        bodylen += firsrttlen;//尾
        distTempList.Insert(0, firsrttlen);
        tempList.Add(snake_head_tween.transform.localPosition);
        if (tempList.Count > 1)
        {
            renderSnakebody(tempList, onelen, bodylen, isscale);
        }
    }

    public void removeNode(int removecount)
    {
        if (snake_head_tween != null)
        {
            snake_head_tween.removeNode(removecount);
        }
    }

    /// <summary>
    /// The tail has its own pooled node. It is created once and drawn at the eased tail point at z
    /// 800.
    /// </summary>
    private void renderSnakeTail(int skinid, float rota)
    {
        if (tailnode == null)
        {
            tailnode = SnakeNodePool.Instance().getSnakeNodeFromPool(m_snake_node_layer);
            tailnode.gameObject.SetActive(true);
        }
        if (isWudiing == true)
        {
            tailnode.setalpha = 0.38f;
        }
        else
        {
            tailnode.setalpha = 1;
        }
        tailnode.nextAngle = rota;
        tailnode.skinId = skinid.ToString();
        tailnode.m_scale_layer.transform.localScale = new Vector3(targetScale, targetScale, targetScale);
        tailnode.transform.localPosition = new Vector3(curTailPos.x, curTailPos.y, 800);
    }

    private List<int> bodySkinData = new List<int>();

    private void renderSnakebody(List<Vector2> nodedatalist, float onelen, float bodylen, bool isScale)
    {
        // The node count is body length over spacing, rounded up, so 10.2 / 1 gives 11. Placement
        // walks back from the head: index is the end point of the current segment, and length is
        // the part of that segment still unused.
        int sectiorn = Mathf.CeilToInt(bodylen / onelen);
        int index = nodedatalist.Count - 1;
        Vector2 dir;
        dir = new Vector2();
        float angle = 0;
        float length = 0;
        Vector2 tailvector = Vector2.zero;
        Vector2 curpos = Vector2.zero;
        if (snake_head_tween != null)
        {
            tailvector = new Vector2(snake_head_tween.transform.localPosition.x, snake_head_tween.transform.localPosition.y);
        }

        SnakeNodeItem createnode = null;
        for (int i = 0; i < sectiorn; i++)
        {
            bool isBreak = false;
            // When under one spacing is left here and the next segment is shorter than the rest of
            // the gap, that whole segment is used up and the same node number is retried. Short
            // segments are crossed without placing a node.
            if (index > 0 && length < onelen && length != 0)
            {
                float tmpdist = distTempList[index - 1];
                if (tmpdist < onelen - length)
                {
                    index--;
                    i--;
                    length += tmpdist;
                    isBreak = true;
                }
            }
            if (isBreak) {
                continue;
            }
            if (i < snakeNodeLists.Count)
            {
                createnode = snakeNodeLists[i];
            }
            else
            {
                createnode = SnakeNodePool.Instance().getSnakeNodeFromPool(m_snake_node_layer); 
                if (this.isWudiing == true)
                {
                    createnode.setalpha = 0.38f;
                }
                else
                {
                    createnode.setalpha = 1;
                }

                snakeNodeLists.Add(createnode);
                if (!isScale)
                {
                    createnode.m_scale_layer.transform.localScale = new Vector3(targetScale, targetScale, targetScale);
                }
                if (snakeNodeLists.Count == 1)
                {
                    createnode.skinId = headSkinId.ToString();
                }
                else
                {
                    // The first node created gets the head skin, and the rest cycle the body list.
                    // With three skins, nodes 1, 2, 3 and 4 use entries 0, 1, 2 and 0.
                    // bodySkinData must not be empty, or the modulo throws.
                    int tindexs = (i - 1) % (bodySkinData.Count);
                    int bodyskin = bodySkinData[tindexs];
                    createnode.skinId = bodyskin.ToString();
                }
                createnode.setFirstAngle(angle);
            }
            Vector3 selfpos = Vector3.zero;
            // Start of a new segment: the node sits the leftover distance back from the segment's
            // end point. With spacing 1 and 0.3 left over, it sits 0.7 back, and the segment
            // length minus 0.7 remains. Node 0 sits on the head itself.
            if (length <= onelen && index > 0)
            {
                dir = nodedatalist[index] - nodedatalist[index - 1];
                dir.Normalize();
                angle = (Mathf.Atan2(dir.y, dir.x)) * Mathf.Rad2Deg + 90;
                float distoffset = onelen - length;
                length = distTempList[index - 1];
                if (i == 0)
                {
                    selfpos = tailvector;
                }
                else
                {
                    selfpos = nodedatalist[index] - (dir * distoffset);
                    length -= distoffset;
                }
                index--;
            }
            else
            {
                // Still inside the segment: one spacing back from the previous node.
                selfpos = curpos - (dir * onelen);
                length -= onelen;
            }
            // Z grows by 0.01 per node away from the head, so each node gets its own depth.
            createnode.trans.localPosition = new Vector3(selfpos.x, selfpos.y, i * node_z_deep);
            curpos.x = selfpos.x;
            curpos.y = selfpos.y;
            createnode.nextAngle = angle;
            if (isScale)
            {
                createnode.m_scale_layer.transform.localScale = new Vector3(targetScale, targetScale, targetScale);
            }
        }

        // Nodes past the new count go back to the pool and are trimmed from the end of the list.
        for (int i = sectiorn; i < snakeNodeLists.Count; i++)
        {
            SnakeNodePool.Instance().putBackToSnakeFoodPool(snakeNodeLists[i]);
        }
        int removecount = snakeNodeLists.Count - sectiorn;
        for (int i = 0; i < removecount; i++) {
            snakeNodeLists.RemoveAt(snakeNodeLists.Count - 1);
        }


        int tailskinindex = 0;
        if (sectiorn > 0) {
            // The tail continues the body skin cycle with the next entry and takes the last node's
            // angle.
            tailskinindex = (sectiorn - 1) % (bodySkinData.Count);
            renderSnakeTail(bodySkinData[tailskinindex], angle);
        }
    }

    private void setPos()
    {
        if (mvo == null)
        {
            return;
        }
        if (snake_head_tween == null)
        {
            return;
        }
        m_follow_snake.transform.localPosition = snake_head_tween.transform.localPosition;

        // The country label shows only for snakes with r above 12.
        if (mvo.r > 12f)
        {
            m_go_ip.SetActive(true);
        }
        else {
            m_go_ip.SetActive(false);
        }
        
        var temppos1 = m_go_ip.transform.localPosition;
        m_go_ip.transform.localPosition = new Vector3(temppos1.x, scale_r, temppos1.z);
        var temppos2 = m_txt_nick.transform.localPosition;
        m_txt_nick.transform.localPosition = new Vector3(temppos2.x, -scale_r, temppos2.z);
    }


    public void setTweenAlpha(float time)
    {
        // isDie stops Update. Each body node starts its own fade, while the tail goes back to the
        // pool and is hidden at once. The string checks skip objects whose ToString gives "null".
        isDie = true;
        for (int i = 0; i < snakeNodeLists.Count; i++)
        {
            snakeNodeLists[i].snakeDie(time);
        }
        if (tailnode != null && tailnode.ToString() != "null")
        {
            SnakeNodePool.Instance().putBackToSnakeFoodPool(tailnode);
            tailnode.gameObject.SetActive(false);
            tailnode = null;
        }
        if (m_follow_snake != null && m_follow_snake.ToString() != "null")
        {
            m_follow_snake.gameObject.SetActive(false);
        }
    }

    private void setWudi()
    {
        for(int i = 0; i < snakeNodeLists.Count;i++){
            SnakeNodeItem node = snakeNodeLists[i];
            node.setFuHuo(true);
        }
    }

    private void stopFuHuo()
    {
        for (int i = 0; i < snakeNodeLists.Count; i++)
        {
            SnakeNodeItem node = snakeNodeLists[i];
            node.setFuHuo(false);
        }
    }
}
