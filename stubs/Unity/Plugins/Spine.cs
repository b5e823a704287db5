// Stand-in for the Spine runtime's assets (SkeletonDataAsset, AtlasAsset): they hold their data, nothing is animated.
using UnityEngine;

public class AtlasAsset : ScriptableObject
{
	public TextAsset atlasFile;
	public Material[] materials;
}

public class SkeletonDataAsset : ScriptableObject
{
	public AtlasAsset[] atlasAssets;
	public TextAsset skeletonJSON;
	public string[] fromAnimation, toAnimation;
	public float[] duration;
	public float scale = 1f;
}
