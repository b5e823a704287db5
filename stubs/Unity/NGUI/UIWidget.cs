// Stand-in for NGUI's widgets: UIRect, UIWidget, UILabel, UISprite, UITexture (nothing is drawn; values are kept).
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, TopRight, Center }
	public Color color = Color.white;
	public Pivot rawPivot = Pivot.Center;
	public int depth, width = 100, height = 100;
	public override float alpha { get { return color.a; } set { color.a = value; } }

	// NGUI's base behaviour: whole-pixel position, unit scale.
	public virtual void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition, s = transform.localScale;
		transform.localPosition = new Vector3((float)Math.Round(p.x), (float)Math.Round(p.y), (float)Math.Round(p.z));
		transform.localScale = new Vector3(s.x < 0 ? -1f : 1f, s.y < 0 ? -1f : 1f, 1f);
	}
}

public class UILabel : UIWidget
{
	public string text = "";
	public int fontSize = 16;

	// Size of the text without colour markup: one line a '\n', wide characters a full fontSize, others half.
	public Vector2 printedSize
	{
		get
		{
			string[] lines = Regex.Replace(text ?? "", @"\[(?:[0-9a-fA-F]{6}|-)\]", "").Split('\n');
			float w = 0;
			foreach (string l in lines)
			{
				float lw = 0;
				foreach (char c in l) lw += c < 0x2E80 ? fontSize / 2f : fontSize;
				w = Mathf.Max(w, lw);
			}
			return new Vector2(w, lines.Length * fontSize);
		}
	}
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UITexture : UIWidget
{
	public Texture mainTexture;

	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		if (mainTexture != null) { width = mainTexture.width; height = mainTexture.height; }
	}
}
