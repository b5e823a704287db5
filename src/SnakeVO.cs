using System.Collections.Generic;

/// <summary>
/// A snake of the online battle; nodeLists runs from the tail (0) to the head (last).
/// </summary>
public class SnakeVO {

	public long roleId;
	public short snakeId;
	public float r;
	public List<SnakeNodeVO> nodeLists = new List<SnakeNodeVO>();

	public SnakeVO() {
	}

	/// <summary>
	/// Refills vo from a full snake record; r comes in hundredths, as in the move records.
	/// </summary>
	public static SnakeVO Parse(SnakeVO vo, StSnake st) {
		vo.roleId = st.roleId;
		vo.snakeId = st.snakeId;
		vo.r = st.r * 0.01f;
		vo.nodeLists.Clear();
		for (int i = 0; i < st.nodeList.Count; i++) {
			vo.nodeLists.Add(SnakeNodeVO.Parse(st.nodeList[i]));
		}
		return vo;
	}
}
