/*
 * Converts the player's season summary into a view object, copying title, score, rank and count
 * and attaching the static season record for the title.
 */
using UnityEngine;

public class SeasonVO {

    public int id;
    public int jifen;
    public int rank;
    public int seasoncount;
    public SeasonStaticVO localvo = new SeasonStaticVO();

    public SeasonVO() {
    }

    public static SeasonVO Parse(StSeasonInfo st) {
        SeasonVO vo = new SeasonVO();
        vo.id = st.seasonTitle;
        vo.jifen = st.seasonScore;
        vo.rank = st.seasonRank;
        vo.seasoncount = st.seasonCount;
        // The indexer throws if seasonTitle has no entry in the static season table.
        vo.localvo = StaticDataModel.mStaticSeasonDic[vo.id];
        return vo;
    }
}
