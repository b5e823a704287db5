using UnityEngine;

public class UmengManager : MonoBehaviour {

	private bool isPause = true;
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (transform.gameObject);
		Umeng.Analytics.onResume (Umeng.Analytics.AppKey, Umeng.Analytics.ChannelId);
	}

	void OnApplicationPause()
	{
		// Alternates pause and resume on each callback. It starts true because Start has already
		// reported a resume.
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
