/// <summary>
/// A player of the online battle; picId is the ball id that gives the skins.
/// </summary>
public class SnakePlayerVO {

	public long roleId;
	public string nick = string.Empty;
	public string country = string.Empty;
	public string addr = string.Empty;
	public int picId;

	public static SnakePlayerVO Parse(StSnakePlayer st) {
		SnakePlayerVO vo = new SnakePlayerVO();
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
		vo.country = st.country;
		vo.addr = st.addr;
		vo.picId = st.picId;
		return vo;
	}
}
