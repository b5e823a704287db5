/*
 * Plain holder for a frame entry: id, ownership, selection and its static record.
 */
using UnityEngine;

public class KuangVO{

    public bool isSelect;
    public int id;
    public bool isHas;
    public StaticKuangVO local;

    public KuangVO() {
    }
}
