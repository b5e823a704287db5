using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 数学工具类
/// </summary>
public class MathUtility
{

    /// <summary>
    /// 数组交换数据
    /// </summary>
    /// <param name="tswap">数组</param>
    /// <param name="idx">被交换的索引</param>
    /// <param name="idxnext">要交换的索引</param>
    public static void ListSwap<T>(IList<T> tswap, int idx, int idxnext)
    {
       // An out-of-range index throws before either slot is written. Equal indices leave the list
       // unchanged.
       T t = tswap[idx];
       tswap[idx] = tswap[idxnext];
       tswap[idxnext] = t;
    }
}
