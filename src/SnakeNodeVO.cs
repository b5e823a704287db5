using UnityEngine;

/// <summary>
/// One point of a snake's body (a class, so callers move it in place through pos).
/// </summary>
public class SnakeNodeVO {

	public short snakeId;
	public Vector2 pos = Vector2.zero;

	public SnakeNodeVO() {
	}

	public static SnakeNodeVO Parse(StSnakeNode st) {
		SnakeNodeVO vo = new SnakeNodeVO();
		vo.snakeId = st.snakeId;
		vo.pos = new Vector2(st.x, st.y);
		return vo;
	}
}
