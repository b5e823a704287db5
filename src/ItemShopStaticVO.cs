using System.Collections.Generic;

/// <summary>
/// One item of the item shop; type 12 is the flower, 13 the small horn.
/// </summary>
public class ItemShopStaticVO {

	public int id;
	public int type;
	public int costType;//0-点券 1-金币
	public int price;
	public string name = string.Empty;
	public string desc = string.Empty;

	public static ItemShopStaticVO Parse(Dictionary<string, string> row) {
		ItemShopStaticVO vo = new ItemShopStaticVO();
		vo.id = int.Parse(row["id"]);
		vo.type = int.Parse(row["type"]);
		vo.costType = int.Parse(row["costType"]);
		vo.price = int.Parse(row["price"]);
		vo.name = row["name"];
		vo.desc = row["desc"];
		return vo;
	}
}
