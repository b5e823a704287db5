/*
 * Builds flower ranking rows either from a server rank record or from an existing RankVO, and both
 * overloads store a 1-based rank from the 0-based index passed in.
 */
using UnityEngine;

public class FlowerRankVO {

    public long roleId;
    public string nick = string.Empty;
    public int picId;
    public int count;
    public int lv;
    public int sex;
    public string diyPicId = string.Empty;
    public int ranktype;
    public int avatar_k = -1;
    public int rank;

    public FlowerRankVO() {

    }

    public static FlowerRankVO Parse(StSendFlowerRank st, int touhuanId, int rank) {
        FlowerRankVO vo = new FlowerRankVO();
        vo.roleId = st.roleId;
        vo.nick = st.nickname;
        vo.picId = st.diyPicId;
        vo.diyPicId = st.cosDiyPicId;
        vo.count = st.count;
        vo.lv = st.lv;
        vo.sex = st.sex;
        vo.avatar_k = StaticDataModel.changeKuangIdToPicId(touhuanId);
        // The index is 0-based, so position 0 becomes rank 1.
        vo.rank = rank + 1;
        return vo;
    }

    /// <summary>
    /// Copies avatar_k as already converted in the RankVO and sets ranktype but not lv, while the
    /// server overload sets lv but leaves ranktype 0.
    /// </summary>
    public static FlowerRankVO Parse(RankVO rankvo, int rank) {
        FlowerRankVO vo = new FlowerRankVO();
        vo.roleId = rankvo.roleId;
        vo.nick = rankvo.nick;
        vo.picId = rankvo.picId;
        vo.diyPicId = rankvo.diyPicId;
        vo.count = rankvo.count;
        vo.sex = rankvo.sex;
        vo.ranktype = rankvo.ranktype;
        vo.avatar_k = rankvo.avatar_k;
        vo.rank = rank + 1;
        return vo;
    }
}
