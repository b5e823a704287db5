// Stand-in for NGUI's controls: UIButton, UIToggle, UIToggledObjects, UIInput, UISlider (values and their callbacks).
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	/// <summary>
	/// A plain field here: in NGUI, isEnabled also reads and sets the enabled state of the object's
	/// collider.
	/// </summary>
	public bool isEnabled = true;

	/// <summary>
	/// NGUI sets UIButton.current while these callbacks run; this stub has no such field.
	/// </summary>
	void OnClick() { if (isEnabled) EventDelegate.Execute(onClick); }
}

// Toggles of one non-zero group: turning one on turns the others off; the one that is on stays on when clicked.
public class UIToggle : MonoBehaviour
{
	static readonly List<UIToggle> list = new List<UIToggle>();
	public static UIToggle current;
	public int group;
	public bool startsActive;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	[System.NonSerialized] bool mIsActive, mStarted;

	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set { if (!mStarted) startsActive = value; else if (group == 0 || value) Set(value); }
	}

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }
	// As NGUI: the starting state is announced through onChange once started.
	void Start() { if (mStarted) return; mIsActive = !startsActive; mStarted = true; Set(startsActive); }
	void OnClick() { if (enabled) value = !value; }

	void Set(bool state)
	{
		if (!mStarted) { mIsActive = startsActive = state; return; }
		if (mIsActive == state) return;
		if (group != 0 && state)
			foreach (UIToggle t in list.ToArray()) if (t != this && t.group == group) t.Set(false);
		mIsActive = state;
		UIToggle old = current;
		current = this;
		EventDelegate.Execute(onChange);
		current = old;
	}
}

public class UIToggledObjects : MonoBehaviour
{
	public List<GameObject> activate = new List<GameObject>();

	void Awake() { EventDelegate.Add(GetComponent<UIToggle>().onChange, Toggle); }
	void Toggle() { if (enabled) foreach (GameObject go in activate) if (go != null) go.SetActive(UIToggle.current.value); }
}

public class UIInput : MonoBehaviour
{
	public static UIInput current;
	public List<EventDelegate> onChange = new List<EventDelegate>(), onSubmit = new List<EventDelegate>();
	string mValue = "";

	public string value
	{
		get { return mValue; }
		set { value = value ?? ""; if (mValue == value) return; mValue = value; Raise(onChange); }
	}

	public void Submit() { Raise(onSubmit); }

	void Raise(List<EventDelegate> list)
	{
		UIInput old = current;
		current = this;
		try { EventDelegate.Execute(list); } finally { current = old; }
	}
}

public class UISlider : MonoBehaviour
{
	float mValue;
	public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}
