/// <summary>
/// One line of a battle's results.
/// </summary>
public class SnakeOverVO {

	public int rank;
	public long roleId;
	public string nick = string.Empty;
	public int maxLen;
	public int killnum;
	public long exp;
	public long coin;
	public int picId;
	public int sex;
	public string diyPicId = string.Empty;
	public int avatar_k = -1;

	public SnakeOverVO() {
	}

	/// <summary>
	/// A picId of -1 (no head) is kept; other ids become head pictures, as in the other lists.
	/// </summary>
	public static SnakeOverVO Parse(StBattleEndInfo st, int touhuanId) {
		SnakeOverVO vo = new SnakeOverVO();
		vo.rank = st.rank;
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
		vo.maxLen = st.maxLength;
		vo.killnum = st.killNum;
		vo.exp = st.exp;
		vo.coin = st.coin;
		vo.picId = st.picId == -1 ? -1 : StaticDataModel.changeIdToPicId(st.picId);
		vo.sex = st.sex;
		vo.diyPicId = st.cosDiyPicId;
		vo.avatar_k = StaticDataModel.changeKuangIdToPicId(touhuanId);
		return vo;
	}
}
