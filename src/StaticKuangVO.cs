/*
 * Builds one head-frame record from a table row keyed by column name: id, picId, sortId, name and
 * desc.
 */
using System.Collections.Generic;

/// <summary>
/// One head frame: picId names its picture.
/// </summary>
public class StaticKuangVO {

	public int id;
	public int picId;
	public int sortId;
	public string name = string.Empty;
	public string desc = string.Empty;

	public static StaticKuangVO Parse(Dictionary<string, string> row) {
		StaticKuangVO vo = new StaticKuangVO();
		// A missing column throws KeyNotFoundException, and a non-numeric value throws
		// FormatException.
		vo.id = int.Parse(row["id"]);
		vo.picId = int.Parse(row["picId"]);
		vo.sortId = int.Parse(row["sortId"]);
		vo.name = row["name"];
		vo.desc = row["desc"];
		return vo;
	}
}
