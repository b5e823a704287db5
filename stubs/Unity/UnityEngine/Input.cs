// Stand-in for Unity's Input (UnityEngine): the touch state that the host console sets; no keyboard here.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { Space = 32 }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
		public int tapCount;
	}

	public static class Input
	{
		static readonly List<Touch> touchList = new List<Touch>();

		public static LocationService location = new LocationService();
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static bool GetKeyDown(KeyCode key) { return false; }

		// Set by the host: a touch for this frame (Began/Moved/Ended...); after each frame Began/Moved become Stationary and Ended/Canceled go.
		public static void SetTouch(int fingerId, Vector2 position, TouchPhase phase)
		{
			int i = touchList.FindIndex(t => t.fingerId == fingerId);
			Touch old = i < 0 ? new Touch { position = position } : touchList[i];
			Touch n = new Touch { fingerId = fingerId, position = position, deltaPosition = position - old.position, phase = phase, tapCount = 1 };
			if (i < 0) touchList.Add(n); else touchList[i] = n;
		}
		public static void ClearTouches() { touchList.Clear(); }

		internal static void EndFrame()
		{
			touchList.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < touchList.Count; i++)
			{
				Touch t = touchList[i];
				t.phase = TouchPhase.Stationary;
				t.deltaPosition = Vector2.zero;
				touchList[i] = t;
			}
		}
	}

	public enum LocationServiceStatus { Stopped, Initializing, Failed }
	public struct LocationInfo { public float latitude, longitude; }

	// No location device here: the user has it switched off.
	public class LocationService
	{
		public bool isEnabledByUser { get { return false; } }
		public LocationServiceStatus status { get; private set; }
		public LocationInfo lastData { get { return new LocationInfo(); } }
		public void Start(float desiredAccuracyInMeters, float updateDistanceInMeters) { status = LocationServiceStatus.Failed; }
		public void Stop() { status = LocationServiceStatus.Stopped; }
	}
}
