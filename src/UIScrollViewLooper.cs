/*
 * Recycles a fixed pool of element objects to show a long list in an NGUI scroll view. Data is
 * added with AddElementVO, then StartLoop creates up to loopElementNum elements in lines of the
 * grid's maxPerLine and binds each one to its data object. When the data outnumbers the pool, each
 * Update turns the panel position into a line index and moves whole lines from one end of the pool
 * to the other. The moved lines are bound to the next data and passed to elementUpdateCall. mlist
 * holds the pool in display order, and mLeftIndex and mRightIndex hold the data lines it covers.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(UIPanel))]
public class UIScrollViewLooper : MonoBehaviour
{
    public delegate void ElementUpdateHandler(GameObject go);
    /// <summary>
    /// Pool size in elements, rounded up to whole lines in StartLoop.
    /// </summary>
    public int loopElementNum = 8;
    /// <summary>
    /// Set by StartLoop to ceil(loopElementNum / maxPerLine); for example, 8 elements with 3 per
    /// line gives 3 lines.
    /// </summary>
    public int loopVolume = 0;//实际显示出来的行数
   
    public string elementPrefabName = string.Empty;
    /// <summary>
    /// All data objects in display order; an element's data index is its line times maxPerLine plus
    /// its slot in the line.
    /// </summary>
    private List<object> mAllVOList = new List<object>();
    private List<TranPostion> mTranPosList = new List<TranPostion>();

    public UIScrollView m_scrollview;
    public UIGrid m_element_grid;
    private UIPanel m_scroll_panel;
    /// <summary>
    /// Called after an element's vo is set, both at creation and on recycling, so the handler can
    /// redraw the element from vo.
    /// </summary>
    public ElementUpdateHandler elementUpdateCall;
    public List<GameObject> elementsList = new List<GameObject>();
    /// <summary>
    /// Pool in display order: the first maxPerLine entries form the line at mLeftIndex and the last
    /// ones the line at mRightIndex. Recycling keeps this order by moving entries between front and
    /// back.
    /// </summary>
    private List<GameObject> mlist = new List<GameObject>();
    private int mTotalVolume = 0;//总行数
    /// <summary>
    /// Data line shown by the first pooled line; Update keeps it one behind the line at the top of
    /// the view.
    /// </summary>
    private int mLeftIndex;
    private int mRightIndex;
    private int pid = 0;
    private bool ifRemove;
    /// <summary>
    /// Panel position and clip offset at Awake; scroll positions and line jumps are measured from
    /// these.
    /// </summary>
    protected Vector3 mAwakePos = Vector3.zero;
    protected Vector2 mAwakeClipOffset = Vector2.zero;

    /// <summary>
    /// Position saved by Clear and restored by ScrollToPos.
    /// </summary>
    private Vector3 lastlocalPosition = Vector3.zero;
    private Vector2 lastClipOffset = Vector2.zero;

    void Awake()
    {
        m_scroll_panel = GetComponent<UIPanel>();
        // Replaces any inspector value with the UIScrollView on this object.
        m_scrollview = GetComponent<UIScrollView>();
        mAwakePos = m_scroll_panel.transform.localPosition;
        mAwakeClipOffset = m_scroll_panel.clipOffset;
        // Applies the saved position; until Clear or clearLoopPos sets it, the fields still hold
        // their initial zero vectors.
        ScrollToPos();
        m_scrollview.restrictWithinPanel = false;
    }

    private void Start()
    {
        
    }

    public int getCurPageIndex
    {
        get
        {
            return mLeftIndex;
        }
    }

	void Update () {
        float temp = 0;
        if (m_element_grid.arrangement == UIGrid.Arrangement.Vertical)
        {
            // The panel moves up as content scrolls down, so y / cellHeight counts scrolled lines;
            // in the other layout the panel moves left, hence the negation.
            temp = m_scroll_panel.transform.localPosition.y / m_element_grid.cellHeight;
        }
        else
        {
            temp = (-m_scroll_panel.transform.localPosition.x) / m_element_grid.cellWidth;
        }
        pid = Mathf.RoundToInt(temp);
        // Recycling runs only when a pool exists and the data does not all fit in it.
        if (mlist.Count > 0 && mAllVOList.Count > mlist.Count)
        {

            if(pid<=0 || pid>mTotalVolume-loopVolume+1)
            {
                m_scrollview.restrictWithinPanel = true;
            }else
            {
                m_scrollview.restrictWithinPanel = false;
            }
            // When scrolled forward, the first pooled line moves behind the last until mLeftIndex
            // reaches pid - 1, or until no next data line exists. Example: pid 3 with mLeftIndex 0
            // runs leftLoop twice.
            while (pid - mLeftIndex > 1)
            {
                int nextId = (mRightIndex + 1) * m_element_grid.maxPerLine;
                if(nextId<mAllVOList.Count&&nextId>=0)
                {
                    leftLoop(nextId);
                }
                else
                {
                    break;
                }
               
            }
            while (pid - mLeftIndex < 1)
            {
                int nextId = (mLeftIndex - 1) * m_element_grid.maxPerLine;
                if (nextId < mAllVOList.Count && nextId >= 0)
                {
                    rightLoop(nextId);
                }
                else
                {
                    break;
                }
               
            }
        }
        
	}

    /// <summary>
    /// Recycles the front line of the pool as the data line after mRightIndex, whose first data
    /// index is nextId.
    /// </summary>
    private void leftLoop(int nextId)
    {
        List<GameObject> temp = new List<GameObject>();
        int curmax = m_element_grid.maxPerLine;
        int maxnum = mAllVOList.Count%m_element_grid.maxPerLine;
        maxnum = maxnum!=0 ? maxnum : m_element_grid.maxPerLine;
        // Here the new line is the last data line, so only its item count is moved. Example: 10
        // items at 3 per line make 4 lines; with mRightIndex 2, maxnum is 1 and one element moves.
        if(mRightIndex + 2 == mTotalVolume)
        {
            curmax = maxnum;
        }
        for (int i = 0; i < curmax; i++)
        {

            GameObject lastItem = mlist[i];
            UIScrollViewLooperElement element = lastItem.GetComponent<UIScrollViewLooperElement>();
            int curId = nextId + i;
            // Elements without data are hidden instead of bound.
            if (curId >= 0 && curId < mAllVOList.Count)
            {
                element.vo = mAllVOList[curId];
                if (elementUpdateCall != null)
                {
                    elementUpdateCall(lastItem);
                }
                if(!element.gameObject.activeInHierarchy)
                {
                    element.gameObject.SetActive(true);
                }
            }
            else
            {
                element.vo = null;
                element.gameObject.SetActive(false);
            }
            // Each moved element goes one cell past the element in the same slot of the current
            // last line: below it in vertical layout, to its right otherwise.
            int index2 = (mlist.Count - m_element_grid.maxPerLine) + i;
            if(m_element_grid.arrangement == UIGrid.Arrangement.Vertical)
            {
                lastItem.transform.localPosition = mlist[index2].transform.localPosition + new Vector3(0, -m_element_grid.cellHeight, 0);

            }else
            {
                lastItem.transform.localPosition = mlist[index2].transform.localPosition + new Vector3(m_element_grid.cellWidth, 0, 0);

            }
            temp.Add(lastItem);
        }
        // Removing index 0 each time takes exactly the moved elements, which sat at the front in
        // this order, and appends them in the same order.
        for (int i = 0; i < temp.Count; i++)
        {
            mlist.RemoveAt(0);
            mlist.Add(temp[i]);
        }
        mLeftIndex += 1;
        mRightIndex += 1;
    }

    /// <summary>
    /// Recycles the back of the pool as the data line before mLeftIndex, whose first data index is
    /// nextId.
    /// </summary>
    private void rightLoop(int nextId)
    {
        List<GameObject> temp = new List<GameObject>();
        int curmax = m_element_grid.maxPerLine;
        int maxnum = mAllVOList.Count % m_element_grid.maxPerLine;
        maxnum = maxnum != 0 ? maxnum : m_element_grid.maxPerLine;
        // When the last pooled line is the short last data line, only its maxnum elements are
        // taken from the back.
        if(mRightIndex + 1 == mTotalVolume)
        {
            curmax = maxnum;
        }
        for (int i = 0; i < curmax; i++)
        {
            int lastElementIndex = (mlist.Count-curmax)+i;
            GameObject lastItem = mlist[lastElementIndex];
            UIScrollViewLooperElement element = lastItem.GetComponent<UIScrollViewLooperElement>();
            int curId = nextId + i;
            if (curId>=0 && curId < mAllVOList.Count)
            {
                element.vo = mAllVOList[curId];
                if (elementUpdateCall != null)
                {
                    elementUpdateCall(lastItem);
                }
                if(!element.gameObject.activeInHierarchy)
                {
                    element.gameObject.SetActive(true);
                }
            }
            else
            {
                element.vo = null;
                element.gameObject.SetActive(false);
            }
            // For a short line, minusNum shifts the reference slot so each moved element lines up
            // with an element of the current first line. It is placed one cell above that element
            // in vertical layout, or to its left otherwise.
            int minusNum = m_element_grid.maxPerLine - curmax;
            if(m_element_grid.arrangement == UIGrid.Arrangement.Vertical)
            {
                lastItem.transform.localPosition = mlist[i+minusNum].transform.localPosition - new Vector3(0, -m_element_grid.cellHeight, 0);

            }else
            {
                lastItem.transform.localPosition = mlist[i+minusNum].transform.localPosition - new Vector3(m_element_grid.cellWidth, 0, 0);

            }
            temp.Add(lastItem);
        }
        // Each insert at the front shifts the list by one, so Count - curmax + i still points at
        // the next element to move, and the moved elements end up at the front in order.
        for (int i = 0; i < temp.Count; i++)
        {
            int lastElementIndex = (mlist.Count-curmax)+i;
            mlist.RemoveAt(lastElementIndex);
            mlist.Insert(i, temp[i]);
        }
        mLeftIndex -= 1;
        mRightIndex -= 1;
    }

    /// <summary>
    /// 添加元素的vo数据
    /// </summary>
    /// <param name="vo">Vo.</param>
    public void AddElementVO(object vo)
    {
        mAllVOList.Add(vo);
    }

    /// <summary>
    /// Removes the first data object equal to vo, rebuilds the whole pool and jumps back to the
    /// former first pooled line. If vo is not in the list, the pool is rebuilt unchanged.
    /// </summary>
    public void RemoveElementVO(object vo)
    {
        int id = mLeftIndex;
        ElementUpdateHandler updateCall = elementUpdateCall;
        mAllVOList.Remove(vo);
        object[] arr = new object[mAllVOList.Count];
        mAllVOList.CopyTo(arr);
        // Clear also drops elementUpdateCall, so it is kept here and set again before StartLoop
        // runs.
        Clear();
        elementUpdateCall = updateCall;
        for (int i = 0; i < arr.Length; i++)
        {
            AddElementVO(arr[i]);    
        }
        ifRemove = true;
        StartLoop();
        // Clear reset the panel, so the saved line index is applied again here; it is a line
        // number, not a data index.
        MoveToIdxNow(id);
    }

    /// <summary>
    /// 刷新当前的loop的显示对象
    /// </summary>
    public void refreshLooperVO()
    {
        // Empties only the data list; pooled elements and the vo bound to them are left as they
        // are.
        mAllVOList.Clear();
    }

    /// <summary>
    /// Jumps without animation to a line index. The panel moves by index cells and the clip offset
    /// moves the same amount the other way, so the clipped area stays put on screen. Example: index
    /// 2 with cellHeight 100 gives panel y +200 and clip y -200.
    /// </summary>
    public void MoveToIdxNow(int index)
    {
        if(m_element_grid.arrangement == UIGrid.Arrangement.Vertical)
        {
            float yy = index * m_element_grid.cellHeight;
            m_scroll_panel.transform.localPosition = mAwakePos + new Vector3(0, yy, 0);
            m_scroll_panel.clipOffset = mAwakeClipOffset + new Vector2(0,-yy);
        }
        else
        {
            float xx = index * m_element_grid.cellWidth;
            m_scroll_panel.transform.localPosition = mAwakePos + new Vector3(-xx, 0, 0);
            m_scroll_panel.clipOffset = mAwakeClipOffset + new Vector2(xx, 0);
        }
        
    }

    /// <summary>
    /// Builds the pool from the current data, so data and elementPrefabName must be set first.
    /// StartLoop destroys no existing objects; only Clear does that.
    /// </summary>
    public void StartLoop()
    {
        if (string.IsNullOrEmpty(elementPrefabName))
        {
            throw new System.Exception("元素的prefab名未设定");
        }
        mlist.Clear();
        elementsList.Clear();
        // Disabled so UIGrid does not re-lay out the children placed by hand below.
        m_element_grid.enabled = false;

        int tmp = 0;
        if(m_element_grid.maxPerLine==0)
        {
            // Keeps the line counts below from dividing by zero.
            m_element_grid.maxPerLine = 1;
        }
        // Example: loopElementNum 8, maxPerLine 3 and 10 items give loopVolume 3, mTotalVolume 4
        // and maxnum 1, and three full lines of 3 are created.
        loopVolume = Mathf.CeilToInt(loopElementNum*1f/m_element_grid.maxPerLine);
        int totalVolume = Mathf.Min(loopVolume, Mathf.CeilToInt(mAllVOList.Count*1f/m_element_grid.maxPerLine));
        mTotalVolume = Mathf.CeilToInt(mAllVOList.Count * 1f / m_element_grid.maxPerLine);
        int maxnum = mAllVOList.Count % m_element_grid.maxPerLine;
        maxnum = maxnum != 0 ? maxnum : m_element_grid.maxPerLine;
        for (int j = 0; j < totalVolume; j++)
        {
            // Only the last data line can be short, and it is reached here only when the whole
            // list fits in the pool.
            int curmax = j == (mTotalVolume-1) ? maxnum : m_element_grid.maxPerLine;
            for (int i = 0; i < curmax; i++)
            {

                // In the default layout, lines are columns with items stacked downward; in
                // vertical arrangement, lines are rows with items side by side.
                Vector3 pos = new Vector3(m_element_grid.cellWidth*j, -m_element_grid.cellHeight*i, 0);
                if (m_element_grid.arrangement == UIGrid.Arrangement.Vertical)
                {
                    pos = new Vector3(m_element_grid.cellWidth * i , -m_element_grid.cellHeight * j, 0);
                }
                Vector3 finalPos = Vector3.zero;
                // Animated elements start one panel width to the right and tween into place, with
                // each later line delayed by a further 0.05 s.
                if(m_element_grid.needPlayAnim && j < m_element_grid.playAnimNum)
                {
                    finalPos = pos;
                    pos = new Vector3(pos.x + m_scroll_panel.width,pos.y);
                }
                GameObject t = Common.res.AddChildLocal(m_element_grid.gameObject, elementPrefabName, pos);
                t.AddComponent<UIDragScrollView>();
                if (m_element_grid.needPlayAnim && j < m_element_grid.playAnimNum)
                {
                    TweenPosition tw = TweenPosition.Begin(t,0.2f, finalPos);
                    tw.delay = j * 0.05f;
                }
                
                UIScrollViewLooperElement element = t.GetComponent<UIScrollViewLooperElement>();
                if (element == null)
                {
                    throw new System.Exception("loop element没有挂载UIDraggableLooperElement脚本");
                }
                if (tmp >= 0 && tmp < mAllVOList.Count)
                {
                    element.vo = mAllVOList[tmp];
                    if (elementUpdateCall != null)
                    {
                        elementUpdateCall(t);
                    }
                }
                else
                {
                    element.vo = null;
                    element.gameObject.SetActive(false);
                }
                mlist.Add(t);
                elementsList.Add(t);
                tmp++;
            }
            m_element_grid.needPlayAnim = false;
        }
        // When everything fits, Update never recycles, so the normal bounds stay on.
        if (mAllVOList.Count <= mlist.Count)
        {
          m_scrollview.restrictWithinPanel = true;
        }
        mLeftIndex = 0;
        // Set from the pool size even when fewer lines were created.
        mRightIndex = loopVolume - 1;
        
    }

    private void setLoopPos()
    {
        lastlocalPosition = m_scroll_panel.transform.localPosition;
        lastClipOffset = m_scroll_panel.clipOffset;
    }

    /// <summary>
    /// Makes a later ScrollToPos return to the Awake position instead of the one Clear saved.
    /// </summary>
    public void clearLoopPos()
    {
        lastlocalPosition = mAwakePos;
        lastClipOffset = mAwakeClipOffset;
    }



    /// <summary>
    /// Saves the current scroll position for ScrollToPos, then drops all data, pool entries and the
    /// update callback. It also returns the panel to its Awake position and destroys every child of
    /// the grid.
    /// </summary>
    public void Clear()
    {
        setLoopPos();
        this.elementUpdateCall = null;
        mlist.Clear();
        mAllVOList.Clear();
        mTranPosList.Clear();
        elementsList.Clear();
        mLeftIndex = 0;
        mRightIndex = 0;
        ResetPosition();
        MyTools.DestroyChildren(m_element_grid.gameObject);
    }
    public void ResetPosition()
    {
        m_scroll_panel.transform.localPosition = mAwakePos;
        m_scroll_panel.clipOffset = mAwakeClipOffset;
        // Stopping SpringPanel keeps a running spring from pulling the panel away from the reset
        // position.
        DisableSpring();
    }
    public void ScrollToPos()
    {
        m_scroll_panel.transform.localPosition = lastlocalPosition;
        m_scroll_panel.clipOffset = lastClipOffset;
    }
    public void DisableSpring()
    {
        var sp = GetComponent<SpringPanel>();
        if (sp != null) sp.enabled = false;
    }
    
    private class TranPostion
    {
        public Transform tran;
        public Vector3 pos;
        public TranPostion(Transform t, Vector3 p)
        {
            tran = t;
            pos = p;
        }
    }
}
