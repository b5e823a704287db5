/// <summary>
/// One item of the item shop's list.
/// </summary>
public class StoreDJVO {

	public int id;
	public ItemShopStaticVO local;

	public static StoreDJVO Parse(ItemShopStaticVO local) {
		StoreDJVO vo = new StoreDJVO();
		vo.id = local.id;
		vo.local = local;
		return vo;
	}
}
