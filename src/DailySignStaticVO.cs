using System.Collections.Generic;

/// <summary>
/// The reward of one day of the monthly sign-in.
/// </summary>
public class DailySignStaticVO {

	public int day;
	public RewardDropVO reward;

	public static DailySignStaticVO Parse(Dictionary<string, string> row) {
		DailySignStaticVO vo = new DailySignStaticVO();
		vo.day = int.Parse(row["day"]);
		vo.reward = SignCountStaticVO.ParseReward(row["reward"]);
		return vo;
	}
}
