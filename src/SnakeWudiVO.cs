/// <summary>
/// A snake's born protection: state 0 is protected, anything else has ended it.
/// </summary>
public class SnakeWudiVO {

	public short snakeId;
	public short state;

	public static SnakeWudiVO Parse(StSnakeWudi st) {
		SnakeWudiVO vo = new SnakeWudiVO();
		vo.snakeId = st.snakeId;
		vo.state = st.state;
		return vo;
	}
}
