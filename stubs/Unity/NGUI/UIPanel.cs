// Stand-in for NGUI's panels and scrolling: UIPanel, UIScrollView, UIDragScrollView, SpringPanel.
using UnityEngine;

public class UIPanel : UIRect
{
	public enum RenderQueue { Automatic, StartAt }
	public int depth, sortingOrder, startingRenderQueue = 3000;
	public RenderQueue renderQueue = RenderQueue.Automatic;
	public Vector2 clipOffset;
	public Vector4 baseClipRegion;
	float mAlpha = 1f;
	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

	// Unclipped panels see the whole screen, as in NGUI.
	public Vector4 finalClipRegion
	{
		get
		{
			Vector4 r = baseClipRegion;
			if (r.z <= 0 || r.w <= 0) { r.z = Screen.width; r.w = Screen.height; }
			return new Vector4(r.x + clipOffset.x, r.y + clipOffset.y, r.z, r.w);
		}
	}
	public float width { get { return finalClipRegion.z; } }
}

// The panel moves by its transform while its clip offset moves the other way, so the clipped area stays put.
[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
	public bool restrictWithinPanel = true;
	UIPanel mPanel;
	Vector3 startPos;
	Vector2 startClip;

	public UIPanel panel { get { if (mPanel == null) mPanel = GetComponent<UIPanel>(); return mPanel; } }

	void Awake() { startPos = transform.localPosition; if (panel != null) startClip = panel.clipOffset; }

	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		if (panel != null) panel.clipOffset -= new Vector2(relative.x, relative.y);
	}

	public void ResetPos()
	{
		SpringPanel sp = GetComponent<SpringPanel>();
		if (sp != null) sp.enabled = false;
		transform.localPosition = startPos;
		if (panel != null) panel.clipOffset = startClip;
	}
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;

	void OnDrag(Vector2 delta)
	{
		if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
		// NGUI's scroll view turns a drag into movement with momentum; here the raw screen delta
		// moves the panel at once.
		if (scrollView != null) scrollView.MoveRelative(delta);
	}
}

public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	public float strength = 10f;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>() ?? go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Vector3 before = transform.localPosition, after = before;
		int ms = Mathf.RoundToInt(Mathf.Min(Time.deltaTime, 1f) * 1000f);
		for (int i = 0; i < ms; i++) after = Vector3.Lerp(after, target, 0.001f * strength);
		if ((target - after).sqrMagnitude < 0.01f) { after = target; enabled = false; }
		transform.localPosition = after;
		UIPanel p = GetComponent<UIPanel>();
		if (p != null) p.clipOffset -= new Vector2(after.x - before.x, after.y - before.y);
	}
}
