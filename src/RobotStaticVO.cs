using System.Collections.Generic;

/// <summary>
/// A robot of the standalone battle: its name and the place shown under it.
/// </summary>
public class RobotStaticVO {

	public int id;
	public string name = string.Empty;
	public string city = string.Empty;
	public string country_id = string.Empty;

	public static RobotStaticVO Parse(Dictionary<string, string> row) {
		RobotStaticVO vo = new RobotStaticVO();
		vo.id = int.Parse(row["id"]);
		vo.name = row["name"];
		vo.city = row["city"];
		vo.country_id = row["country_id"];
		return vo;
	}
}
