/// <summary>
/// The rules of the standalone (offline) room: a square of RoomWidth centred on 0 and cut into
/// ScreenCellSideNum x ScreenCellSideNum cells, RoomBobotNum robots, RoomTime seconds of play.
/// </summary>
public class StandaloneRoomVO {

	public static int RoomWidth = 6000;
	public static int ScreenCellSideNum = 6;
	public static int RoomBobotNum = 6;
	public static int RoomTime = 180;
	public static bool isRoomOver = false;

	public static int halfRoomWidth {
		get { return RoomWidth / 2; }
	}
}
