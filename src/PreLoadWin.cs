/*
 * Component holding a single label reference and no behaviour of its own.
 */
using UnityEngine;
using Ionic.Zlib;
using Game.FrameWork.Interfaces;

public class PreLoadWin : MonoBehaviour {
	public UILabel m_txt_info;

	public PreLoadWin() {
	}
}
