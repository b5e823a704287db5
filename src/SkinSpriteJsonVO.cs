using System.Collections.Generic;
using LitJson;

/// <summary>
/// The skin sheet's description: a JSON object whose "frames" map each skin name to its
/// SkinNodeSpriteVO.
/// </summary>
public class SkinSpriteJsonVO {

	public Dictionary<string, SkinNodeSpriteVO> skinNodeDic = new Dictionary<string, SkinNodeSpriteVO>();

	public static SkinSpriteJsonVO Parse(string text) {
		SkinSpriteJsonVO vo = new SkinSpriteJsonVO();
		JsonData frames = JsonMapper.ToObject(text)["frames"];
		foreach (string key in frames.Keys) {
			vo.skinNodeDic[key] = SkinNodeSpriteVO.Parse(frames[key]);
		}
		return vo;
	}
}
