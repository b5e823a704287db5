// Stand-in for the EasyFont plug-in's EasyFontTextMesh: keeps its text (nothing is drawn).
using UnityEngine;

public class EasyFontTextMesh : MonoBehaviour
{
	public string Text { get; set; } = "";
}
