/*
 * Holds the background and touch objects as inspector references and has no behaviour of its own.
 */
using UnityEngine;

public class MoveController : MonoBehaviour {
    public GameObject m_s_bg;
    public GameObject m_s_touch;
}
