/*
 * Base for the game's UI windows: subclasses override OnShow, which takes an optional data object,
 * and OnHide, and carry name, type and hidden-state fields.
 */
using UnityEngine;

public abstract class GWindow : MonoBehaviour {

	public string preWin = string.Empty;

	public string winName = string.Empty;

	public bool isHidden = true;

	public GWinType winType = GWinType.Win;

	protected GWindow() {
    
	}
    
	public virtual void OnShow(System.Object data = null) {
    }

    public virtual void OnHide() {
    }

    public enum GWinType {
		Popup,			// 窗口弹框		UI/Common/xx
		Win,			// 全屏窗口		UI/xxx/xxWin
		MainUI,			// 主ui窗口		UI/Main/MainUIWin
		MyCouponWindow,
    }
}
