// Stand-in for NGUI's layouts: UIGrid and UITable lay out their active children.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }
	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200f, cellHeight = 200f;
	public int maxPerLine;
	public bool sorted, repositionNow, needPlayAnim;
	public int playAnimNum;

	void Start() { Reposition(); }
	void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }

	// Active children in order (by name when sorted).
	public static List<Transform> ActiveChildren(Transform t, bool sorted)
	{
		var list = new List<Transform>();
		for (int i = 0; i < t.childCount; i++) if (t.GetChild(i).gameObject.activeSelf) list.Add(t.GetChild(i));
		if (sorted) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		return list;
	}

	public void Reposition()
	{
		int x = 0, y = 0;
		foreach (Transform t in ActiveChildren(transform, sorted))
		{
			float z = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(cellWidth * x, -cellHeight * y, z) : new Vector3(cellWidth * y, -cellHeight * x, z);
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
		}
	}
}

// Rows of `columns` cells (0: one row), each cell as large as the child's widget plus padding.
public class UITable : MonoBehaviour
{
	public int columns;
	public Vector2 padding;
	public bool sorted, repositionNow;

	void Start() { Reposition(); }
	void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }

	public void Reposition()
	{
		float x = 0, y = 0, rowH = 0;
		int col = 0;
		foreach (Transform t in UIGrid.ActiveChildren(transform, sorted))
		{
			// Only the child's own widget sizes its cell here, whereas NGUI measures the bounds of
			// all widgets under the child.
			UIWidget w = t.GetComponent<UIWidget>();
			float cw = (w != null ? w.width : 0) + padding.x * 2, ch = (w != null ? w.height : 0) + padding.y * 2;
			t.localPosition = new Vector3(x + padding.x, -y - padding.y, t.localPosition.z);
			x += cw; rowH = Mathf.Max(rowH, ch);
			if (++col >= columns && columns > 0) { col = 0; x = 0; y += rowH; rowH = 0; }
		}
	}
}
