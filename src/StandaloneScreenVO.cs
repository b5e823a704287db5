using System.Collections.Generic;

/// <summary>
/// One cell of the standalone room. It keeps the food lying in it; food gets an item on screen
/// only while the cell is near the player's head (foodNeedUpdateDic holds the food still to show).
/// </summary>
public class StandaloneScreenVO {

	public int id;
	public int centerX;
	public int centerY;
	public int minX;
	public int maxX;
	public int minY;
	public int maxY;
	public StandaloneSnakeBattleViewWinMediator mcontrol;
	public List<SnakeFoodVO> foodList = new List<SnakeFoodVO>();
	public Dictionary<short, SnakeFoodVO> foodNeedUpdateDic = new Dictionary<short, SnakeFoodVO>();

	/// <summary>
	/// Gives the food not yet on screen its items.
	/// </summary>
	public void screenShowFood() {
		mcontrol.ShowScreenFood(this);
	}

	/// <summary>
	/// The cell left the player's view: its food items go back to the pool, and the food waits to
	/// be shown again.
	/// </summary>
	public void removeScreen() {
		for (int i = 0; i < foodList.Count; i++) {
			SnakeFoodVO food = foodList[i];
			mcontrol.removeScreen(food.id);
			foodNeedUpdateDic[food.id] = food;
		}
	}

	/// <summary>
	/// A snake ate the food: it leaves the cell, and the battle takes its item away.
	/// </summary>
	public void eatFood(SnakeFoodVO food, short snakeId) {
		foodList.Remove(food);
		foodNeedUpdateDic.Remove(food.id);
		mcontrol.eatFood(food.id, snakeId);
	}
}
