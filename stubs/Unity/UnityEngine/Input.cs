// Stand-in for Unity's Input (UnityEngine): touch, mouse and key state that the host console sets.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32, Mouse0 = 323 }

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
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static bool mouseHeld, mouseDown, mouseUp;

		public static LocationService location = new LocationService();
		public static Vector3 mousePosition;
		public static int touchCount { get { return touchList.Count; } }
		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		// Set by the host: a touch for this frame (Began/Moved/Ended...); after each frame Began/Moved become Stationary and Ended/Canceled go.
		public static void SetTouch(int fingerId, Vector2 position, TouchPhase phase)
		{
			int i = touchList.FindIndex(t => t.fingerId == fingerId);
			Touch old = i < 0 ? new Touch { position = position } : touchList[i];
			Touch n = new Touch { fingerId = fingerId, position = position, deltaPosition = position - old.position, phase = phase, tapCount = 1 };
			if (i < 0) touchList.Add(n); else touchList[i] = n;
		}
		public static void ClearTouches() { touchList.Clear(); }
		public static void SetMouse(Vector3 position, bool pressed)
		{
			mousePosition = position;
			mouseDown = pressed && !mouseHeld;
			mouseUp = !pressed && mouseHeld;
			mouseHeld = pressed;
		}
		public static void SetKeyDown(KeyCode key) { keysDown.Add(key); }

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
			keysDown.Clear();
			mouseDown = mouseUp = false;
		}
	}

	public enum LocationServiceStatus { Stopped, Initializing, Running, Failed }
	public struct LocationInfo { public float latitude, longitude, altitude; public double timestamp; }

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
