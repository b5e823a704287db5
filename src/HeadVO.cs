/*
 * Plain holder for a head entry's ids, custom picture id and selection flag.
 */
using UnityEngine;

public class HeadVO {
    public int id;
    public int pidId;
    public bool isSelect;
    public string diypicId = string.Empty;

    public HeadVO() {
    }
}
