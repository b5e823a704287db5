/*
 * Base component each pooled element needs; vo holds its bound data.
 */
using UnityEngine;

public class UIScrollViewLooperElement : MonoBehaviour {
    //自身持有的vo数据对象
    public virtual object vo
    {
        get;
        set;
    }
}
