using System.Collections.Generic;

/// <summary>
/// One row of the ball (avatar/skin) table: head picture, shop price and the battle skins.
/// </summary>
public class BallSaticVO {

	public int id;
	public int picId;//头像图片id
	public int baseId;//同系列的基础id
	public int star;
	public int sortId;
	public string name = string.Empty;
	public int time;//天数,-1永久
	public int costType;//0-点券 1-金币
	public int cost;
	public int headskin;
	public int tailskin;
	public List<int> node_skin_list = new List<int>();//身体皮肤,循环使用

	public BallSaticVO() {
	}

	/// <summary>
	/// nodeskins holds the body skin ids separated by '|'; an empty list is refused because the
	/// battles cycle through it by index.
	/// </summary>
	public static BallSaticVO Parse(Dictionary<string, string> row) {
		BallSaticVO vo = new BallSaticVO();
		vo.id = int.Parse(row["id"]);
		vo.picId = int.Parse(row["picId"]);
		vo.baseId = int.Parse(row["baseId"]);
		vo.star = int.Parse(row["star"]);
		vo.sortId = int.Parse(row["sortId"]);
		vo.name = row["name"];
		vo.time = int.Parse(row["time"]);
		vo.costType = int.Parse(row["costType"]);
		vo.cost = int.Parse(row["cost"]);
		vo.headskin = int.Parse(row["headskin"]);
		vo.tailskin = int.Parse(row["tailskin"]);
		foreach (string s in row["nodeskins"].Split('|')) {
			vo.node_skin_list.Add(int.Parse(s));
		}
		return vo;
	}
}
