using System;
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork.Interfaces;

/// <summary>
/// The window manager (Common.ui). A window is named by its prefab path, loaded once through
/// AssetsManager and reused: hiding calls OnHide and deactivates it. One full window at a time sits
/// on root_layer, with the NavigationWin top bar on nav_layer above it unless the window is in
/// noNavWins; pop-ups stack on pop_layer or the layer a caller names; tips, the network modal and
/// the pre-load window are on top. A shown window that is an INoticeResponder gets the facade's
/// notices until it is hidden.
/// </summary>
public class UIManager : MonoBehaviour
{
	public Camera mCamera;

	public GameObject root_layer;

	public GameObject mBattleRoot;

	public GameObject snake_node_pool_layer;

	public GameObject nav_layer;

	public GameObject pop_layer;

	public GameObject left_flower_Layer;

	public GameObject left_follow_Layer;

	public GameObject sysTopLayer;

	public GameObject topTweenLayer;

	public GameObject tips_layer;

	public GameObject modal_layer;

	private const string NET_MODAL_WIN = "UI/Common/NetModalWin";

	private const string PRE_LOAD_WIN = "UI/Common/PreLoadWin";

	private const string MODAL = "UI/Common/Modal";

	// 没有顶栏的全屏窗口
	private static readonly string[] noNavWins = new string[] {
		UIWinName.LOGIN_WIN,
		UIWinName.SNAKE_BATTLE_VIEW_WIN,
		UIWinName.BATTLE_OVER_WIN,
		UIWinName.STANDALONE_SNAKE_BATTLE_VIEW_WIN,
	};

	private Dictionary<string, GWindow> winCache = new Dictionary<string, GWindow>();

	private List<GWindow> popList = new List<GWindow>();

	private List<GWindow> sysPopList = new List<GWindow>();

	private List<GWindow> tipList = new List<GWindow>();

	private GWindow curWin;

	private GWindow navWin;

	private GWindow netModalWin;

	private PreLoadWin preLoadWin;

	private string lastWinName = string.Empty;

	/// <summary>
	/// The full window shown when the last recorded switch happened (after a reconnect, the one to
	/// go back to).
	/// </summary>
	public string LastWinName {
		get {
			return lastWinName;
		}
	}

	// The camera's size as the scene sets it; battles zoom from it and restore it.
	void Start()
	{
		Common.mCameraScale = mCamera.orthographicSize;
	}

	public UILabel PreLoadInfo {
		get {
			return preLoadWin.m_txt_info;
		}
	}

	/// <summary>
	/// Replaces the full window. isRecord keeps the window left as the new one's preWin (WinBack)
	/// and as LastWinName; isCloseAllPop first closes the open pop-ups (not the system ones).
	/// Switching to the shown window shows it again with the new data.
	/// </summary>
	public void SwitchWin(string winName, object data = null, bool isRecord = true, bool isCloseAllPop = false)
	{
		if (string.IsNullOrEmpty(winName))
		{
			return;
		}
		if (isCloseAllPop)
		{
			for (int i = popList.Count - 1; i >= 0; i--)
			{
				closeWin(popList, popList[i]);
			}
		}
		string from = curWin != null ? curWin.winName : string.Empty;
		hideWin(curWin);
		// The top bar is shown before the window, whose OnShow may already talk to it.
		if (Array.IndexOf(noNavWins, winName) < 0)
		{
			navWin = loadWin(UIWinName.NAVIGATION_WIN, nav_layer);
			showWin(navWin, null);
		}
		else
		{
			hideWin(navWin);
		}
		curWin = loadWin(winName, root_layer);
		curWin.winType = winName == UIWinName.MAIN_UI_WIN ? GWindow.GWinType.MainUI : GWindow.GWinType.Win;
		if (isRecord && from != string.Empty)
		{
			lastWinName = from;
			if (from != winName)
			{
				curWin.preWin = from;
			}
		}
		showWin(curWin, data);
		OpenWindowNeedToDO();
	}

	/// <summary>
	/// Back: closes the top pop-up if one is open, otherwise returns to the window that opened the
	/// current one.
	/// </summary>
	public void WinBack(object data = null)
	{
		if (popList.Count > 0)
		{
			closeWin(popList, popList[popList.Count - 1]);
		}
		else if (curWin != null)
		{
			SwitchWin(curWin.preWin == string.Empty ? UIWinName.MAIN_UI_WIN : curWin.preWin, data, false);
		}
	}

	/// <summary>
	/// Mutes or unmutes the background music by the player's setting for the kind of window shown.
	/// </summary>
	public void OpenWindowNeedToDO()
	{
		bool play = Common.isInBattleWin ? Common.audio.isPlayBattleBGM : Common.audio.isPlayMainBGM;
		Common.audio.muteBGM(!play);
	}

	/// <summary>
	/// isModal puts the UI/Common/Modal backdrop under the pop-up.
	/// </summary>
	public void OpenPopUpWindow(string winName, object data = null, bool isModal = false)
	{
		openPop(popList, winName, pop_layer, data, 0, isModal);
	}

	/// <summary>
	/// A null layer is pop_layer.
	/// </summary>
	public void OpenPopUpWindow(string winName, GameObject layer)
	{
		OpenPopUpWindow(winName, layer, null, false);
	}

	public void OpenPopUpWindow(string winName, GameObject layer, object data, bool isModal)
	{
		openPop(popList, winName, layer, data, 0, isModal);
	}

	/// <summary>
	/// A system pop-up stays open when a window switch closes the pop-ups. depth lifts its inner
	/// panels when it is first loaded.
	/// </summary>
	public void OpenSysPopupWin(string winName, GameObject layer, object data, int depth, bool isModal = false)
	{
		openPop(sysPopList, winName, layer, data, depth, isModal);
	}

	public void ClosePopUpWin(GameObject go)
	{
		closeWin(popList, popList.Find(w => w.gameObject == go));
	}

	public void ClosePopUpWinByName(string winName)
	{
		closeWin(popList, popList.Find(w => w.winName == winName));
	}

	public void CloseSysPopupWin(string winName)
	{
		closeWin(sysPopList, sysPopList.Find(w => w.winName == winName));
	}

	/// <summary>
	/// A tip is a new copy each time, on top of everything; CloseTips removes them all.
	/// </summary>
	public void ShowTips(string winName, object data)
	{
		GWindow tip = Common.res.popWinAddChildLocal(tips_layer, winName).GetComponent<GWindow>();
		tip.name = shortName(winName);
		tip.winName = winName;
		tip.winType = GWindow.GWinType.Popup;
		tipList.Add(tip);
		showWin(tip, data);
	}

	public void CloseTips()
	{
		foreach (GWindow tip in tipList)
		{
			if (tip != null)
			{
				hideWin(tip);
				Destroy(tip.gameObject);
			}
		}
		tipList.Clear();
	}

	/// <summary>
	/// isTimeOut arms NetModalWin's 60 s time-out. A modal already shown is left as it is.
	/// </summary>
	public void ShowNetWorkModal(bool isTimeOut)
	{
		netModalWin = loadWin(NET_MODAL_WIN, modal_layer);
		if (netModalWin.isHidden)
		{
			showWin(netModalWin, isTimeOut);
		}
	}

	public void HideNetWorkModal()
	{
		hideWin(netModalWin);
	}

	public void ShowPreLoadWin()
	{
		if (preLoadWin == null)
		{
			preLoadWin = Common.res.popWinAddChildLocal(modal_layer, PRE_LOAD_WIN).GetComponent<PreLoadWin>();
			preLoadWin.name = shortName(PRE_LOAD_WIN);
		}
	}

	public void HidePreLoadWin()
	{
		if (preLoadWin != null)
		{
			Destroy(preLoadWin.gameObject);
			preLoadWin = null;
		}
	}

	private void openPop(List<GWindow> list, string winName, GameObject layer, object data, int depth, bool isModal)
	{
		bool isNew = !winCache.ContainsKey(winName);
		GWindow win = loadWin(winName, layer == null ? pop_layer : layer);
		win.winType = GWindow.GWinType.Popup;
		if (isNew && depth != 0)
		{
			MyTools.AdjustPanelsDepth(win.gameObject, depth);
		}
		Transform modal = win.transform.Find("Modal");
		if (modal != null)
		{
			modal.gameObject.SetActive(isModal);
		}
		else if (isModal)
		{
			Common.res.AddChildLocal(win.gameObject, MODAL).name = "Modal";
		}
		if (!list.Contains(win))
		{
			list.Add(win);
		}
		showWin(win, data);
	}

	private void closeWin(List<GWindow> list, GWindow win)
	{
		if (win != null)
		{
			list.Remove(win);
			hideWin(win);
		}
	}

	/// <summary>
	/// The cached window of that name, moved to the given layer, or a new one loaded there.
	/// </summary>
	private GWindow loadWin(string winName, GameObject layer)
	{
		GWindow win;
		if (winCache.TryGetValue(winName, out win) && win != null)
		{
			if (win.transform.parent != layer.transform)
			{
				win.transform.parent = layer.transform;
			}
			win.transform.SetAsLastSibling();
			return win;
		}
		win = Common.res.popWinAddChildLocal(layer, winName).GetComponent<GWindow>();
		win.name = shortName(winName);
		win.winName = winName;
		winCache[winName] = win;
		return win;
	}

	/// <summary>
	/// The scene name of a window: the last part of its path, e.g. LoginWin.
	/// </summary>
	private static string shortName(string winName)
	{
		return winName.Substring(winName.LastIndexOf('/') + 1);
	}

	private void showWin(GWindow win, object data)
	{
		if (win.isHidden)
		{
			win.isHidden = false;
			win.gameObject.SetActive(true);
			INoticeResponder responder = win as INoticeResponder;
			if (responder != null)
			{
				Common.facade.RegisterResponder(responder);
			}
		}
		win.OnShow(data);
	}

	private void hideWin(GWindow win)
	{
		if (win == null || win.isHidden)
		{
			return;
		}
		win.isHidden = true;
		INoticeResponder responder = win as INoticeResponder;
		if (responder != null)
		{
			Common.facade.RemoveResponder(responder);
		}
		win.OnHide();
		win.gameObject.SetActive(false);
	}
}
