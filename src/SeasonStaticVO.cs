using System.Collections.Generic;

/// <summary>
/// One season tier: score is the points needed to reach it, rank its title, icon its prefab id.
/// </summary>
public class SeasonStaticVO {

	public int id;
	public int score;
	public int icon;
	public string rank = string.Empty;
	public string desc = string.Empty;

	public static SeasonStaticVO Parse(Dictionary<string, string> row) {
		SeasonStaticVO vo = new SeasonStaticVO();
		vo.id = int.Parse(row["id"]);
		vo.score = int.Parse(row["score"]);
		vo.icon = int.Parse(row["icon"]);
		vo.rank = row["rank"];
		vo.desc = row["desc"];
		return vo;
	}
}
