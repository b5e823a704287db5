using LitJson;

/// <summary>
/// Where one skin sits in the skin sheet: its rectangle in pixels, the pivot offset from the
/// centre as a fraction of its size, and sourceW, used as the sprite's pixels per unit.
/// </summary>
public class SkinNodeSpriteVO {

	public float x;
	public float y;
	public float w;
	public float h;
	public float off_x;
	public float off_y;
	public float sourceW;

	public static SkinNodeSpriteVO Parse(JsonData d) {
		SkinNodeSpriteVO vo = new SkinNodeSpriteVO();
		vo.x = Num(d["x"]);
		vo.y = Num(d["y"]);
		vo.w = Num(d["w"]);
		vo.h = Num(d["h"]);
		vo.off_x = Num(d["off_x"]);
		vo.off_y = Num(d["off_y"]);
		vo.sourceW = Num(d["sourceW"]);
		return vo;
	}

	private static float Num(JsonData d) {
		if (d.IsDouble) {
			return (float)(double)d;
		}
		return d.IsLong ? (long)d : (int)d;
	}
}
