using System.Collections.Generic;

/// <summary>
/// The rewards for reaching a count of sign-in days.
/// </summary>
public class SignCountStaticVO {

	public int day;
	public List<RewardDropVO> rewards = new List<RewardDropVO>();

	/// <summary>
	/// rewards holds "type:id:num" entries separated by '|'.
	/// </summary>
	public static SignCountStaticVO Parse(Dictionary<string, string> row) {
		SignCountStaticVO vo = new SignCountStaticVO();
		vo.day = int.Parse(row["day"]);
		foreach (string s in row["rewards"].Split('|')) {
			vo.rewards.Add(ParseReward(s));
		}
		return vo;
	}

	/// <summary>
	/// Reads one "type:id:num" reward; a num of -1 means permanent.
	/// </summary>
	public static RewardDropVO ParseReward(string s) {
		string[] p = s.Split(':');
		RewardDropVO vo = new RewardDropVO();
		vo.type = int.Parse(p[0]);
		vo.id = int.Parse(p[1]);
		vo.num = int.Parse(p[2]);
		return vo;
	}
}
