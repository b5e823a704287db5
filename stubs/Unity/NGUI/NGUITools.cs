// Stand-in for NGUI's NGUITools (the helpers the game calls).
using UnityEngine;

public static class NGUITools
{
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
		{
			T c = t.GetComponent<T>();
			if (c != null) return c;
		}
		return null;
	}

	// Sound is silent here.
	public static void PlaySound(AudioClip clip) { }
}
