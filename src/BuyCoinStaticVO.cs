using System.Collections.Generic;

/// <summary>
/// One row of the coin shop: coinNum coins for rmbNum gems.
/// </summary>
public class BuyCoinStaticVO {

	public int id;
	public int rmbNum;
	public int coinNum;
	public int icon;

	public static BuyCoinStaticVO Parse(Dictionary<string, string> row) {
		BuyCoinStaticVO vo = new BuyCoinStaticVO();
		vo.id = int.Parse(row["id"]);
		vo.rmbNum = int.Parse(row["rmbNum"]);
		vo.coinNum = int.Parse(row["coinNum"]);
		vo.icon = int.Parse(row["icon"]);
		return vo;
	}
}
