// Stand-in for NGUI's events: EventDelegate, UIEventListener, UICamera (events reach objects by message, as in NGUI).
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();
	readonly Callback mCallback;

	public EventDelegate(Callback call) { mCallback = call; }
	public void Execute() { if (mCallback != null) mCallback(); }

	// Adding the same callback twice keeps one, as in NGUI.
	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		foreach (EventDelegate d in list) if (d != null && d.mCallback == callback) return d;
		var ed = new EventDelegate(callback);
		list.Add(ed);
		return ed;
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list != null) foreach (EventDelegate d in list.ToArray()) if (d != null) d.Execute();
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public VoidDelegate onClick;
	public BoolDelegate onPress;
	public VectorDelegate onDrag;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

	public static UIEventListener Get(GameObject go)
	{
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}
}

public class UICamera : MonoBehaviour
{
	// The object the current touch is on (the host console's press sets it).
	public static GameObject hoveredObject;

	// No widget has screen geometry here, so a screen point never lands on one.
	public static bool Raycast(Vector3 inPos) { return false; }

	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj);
	}
}
