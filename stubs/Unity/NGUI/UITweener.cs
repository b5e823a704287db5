// Stand-in for NGUI's tweens: UITweener, TweenAlpha, TweenPosition, TweenScale (linear, once, on game time).
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f, delay;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	public GameObject eventReceiver;
	public string callWhenFinished;
	bool mStarted;
	float mStartTime, mFactor;

	protected abstract void OnUpdate(float factor);

	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>() ?? go.AddComponent<T>();
		comp.mStarted = false;
		comp.mFactor = 0f;
		comp.duration = duration;
		comp.eventReceiver = null;
		comp.callWhenFinished = null;
		comp.enabled = true;
		return comp;
	}

	// A zero duration jumps to the end value at once.
	protected void Finish() { if (duration <= 0f) { OnUpdate(1f); enabled = false; } }

	void Update()
	{
		if (!mStarted) { mStarted = true; mStartTime = Time.time + delay; }
		if (Time.time < mStartTime) return;
		mFactor += duration > 0f ? Time.deltaTime / duration : 1f;
		if (mFactor < 1f) { OnUpdate(mFactor); return; }
		mFactor = 1f;
		OnUpdate(1f);
		enabled = false;
		// NGUI sets UITweener.current while these callbacks run; this stub has no such field.
		EventDelegate.Execute(onFinished);
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished);
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;

	protected override void OnUpdate(float f) { UIRect r = GetComponent<UIRect>(); if (r != null) r.alpha = Mathf.Lerp(from, to, f); }

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha c = Begin<TweenAlpha>(go, duration);
		UIRect r = go.GetComponent<UIRect>();
		c.from = r != null ? r.alpha : 1f;
		c.to = alpha;
		c.Finish();
		return c;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void OnUpdate(float f) { transform.localPosition = from * (1f - f) + to * f; }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition c = Begin<TweenPosition>(go, duration);
		c.from = go.transform.localPosition;
		c.to = pos;
		c.Finish();
		return c;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;

	protected override void OnUpdate(float f) { transform.localScale = from * (1f - f) + to * f; }

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale c = Begin<TweenScale>(go, duration);
		c.from = go.transform.localScale;
		c.to = scale;
		c.Finish();
		return c;
	}
}
