using UnityEngine;

public class UmengManager : MonoBehaviour {

	private bool isPause = false;
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (transform.gameObject);
		Umeng.Analytics.onResume (Umeng.Analytics.AppKey, Umeng.Analytics.ChannelId);
	}

	void OnApplicationPause()
	{
		// Alternates pause and resume on each callback. It starts false because the engine's first
		// callback at startup reports a not-paused state.
		if (isPause) {
			Umeng.Analytics.onPause ();
		} else {
			Umeng.Analytics.onResume(Umeng.Analytics.AppKey,Umeng.Analytics.ChannelId);
		}
		isPause = !isPause;
	}
	void OnApplicationQuit()
	{
		Umeng.Analytics.onKillProcess ();
	}
}
