using UnityEngine;
using Xunit;

// Static tables, the standalone room's cells and StoreModel's reply branches.
[Collection("Game")]
public class StaticDataTests
{
	static void Start()
	{
		PlayerLoop.Reset();
		AppFacade.DestroyInstance();
		Common.facade = AppFacade.Instance();
	}

	[Fact]
	public void MalformedCsvRowsAreSkipped()
	{
		int n = StaticDataModel.LoadCsv("robot", "id,name,city,country_id\r\n91,Ann,Oslo,no\r\nx,Bad,Oslo,no\r\n92,Short\r\n\r\n93,\"Li, \"\"Jr\"\"\",Rome,it\r\n");
		Assert.Equal(2, n);
		Assert.Equal("Oslo", StaticDataModel.mRobotStaticDic[91].city);
		Assert.Equal("Li, \"Jr\"", StaticDataModel.mRobotStaticDic[93].name);
		Assert.False(StaticDataModel.mRobotStaticDic.ContainsKey(92));
		StaticDataModel.mRobotStaticDic.Remove(91);
		StaticDataModel.mRobotStaticDic.Remove(93);
	}

	[Fact]
	public void SkinSheetGivesEachSkinItsRect()
	{
		SkinSpriteJsonVO sheet = SkinSpriteJsonVO.Parse("{\"frames\":{\"10001\":{\"x\":64,\"y\":0,\"w\":32,\"h\":30,\"off_x\":0.25,\"off_y\":0,\"sourceW\":32}}}");
		SkinNodeSpriteVO node = sheet.skinNodeDic["10001"];
		Assert.Equal(new[] { 64f, 0f, 32f, 30f, 0.25f, 32f }, new[] { node.x, node.y, node.w, node.h, node.off_x, node.sourceW });
	}

	[Fact]
	public void LoadAllCsvFillsTheTablesThenTellsInfoModel()
	{
		Start();
		Common.res = new GameObject("start").AddComponent<AssetsManager>();
		Common.res.isEditorTest = true;
		Recorder r = new Recorder("csvs_load_succ", "GM_FILE_LOAD_ERR");
		new StaticDataModel().LoadAllCsv();
		PlayerLoop.Frames(2);
		Assert.Equal("csvs_load_succ", Assert.Single(r.Got).Type);
		Assert.True(StaticDataModel.mRobotStaticDic.Count >= StandaloneRoomVO.RoomBobotNum);
		Assert.Equal(4, StaticDataModel.mStaticBallDic[10004].picId);
		Assert.Equal(4, StaticDataModel.changeIdToPicId(10004));
		Assert.Equal(-1, StaticDataModel.changeKuangIdToPicId(-1));
		Assert.Equal(100, StaticDataModel.mStaticSeasonDic[2].score);
		Assert.Equal(2, StaticDataModel.mStaticSignCountDic[7].rewards.Count);
		Assert.Contains("{0}", StaticDataModel.mStaticShareDescDic[6]);
	}

	[Fact]
	public void StandaloneCellsKeepTheirFood()
	{
		Start();
		StandaloneSnakeBattleViewWinMediator room = new GameObject("room").AddComponent<StandaloneSnakeBattleViewWinMediator>();
		room.initRoomScreens();
		Assert.Equal(StandaloneRoomVO.ScreenCellSideNum * StandaloneRoomVO.ScreenCellSideNum, room.screenCellList.Count);
		Assert.Equal(24, room.getScreenCellIdByPos(-2500, 1200));
		Assert.Equal(room.screenCellList.Count - 1, room.getScreenIdByPos(StandaloneRoomVO.halfRoomWidth, StandaloneRoomVO.halfRoomWidth));

		room.bornANewFood(new Vector2(-2500, 1200), 3);
		StandaloneScreenVO cell = room.getScreenCellByPos(-2500, 1200);
		SnakeFoodVO food = Assert.Single(cell.foodList);
		Assert.Equal(85, food.r);
		Assert.Equal(1, room.curFoodNum);
		cell.foodNeedUpdateDic.Clear();
		cell.removeScreen();
		Assert.Same(food, cell.foodNeedUpdateDic[food.id]);
		cell.eatFood(food, 0);
		Assert.Empty(cell.foodList);
		Assert.Empty(cell.foodNeedUpdateDic);
		Assert.Equal(0, room.curFoodNum);
	}
}
