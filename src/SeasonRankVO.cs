/*
 * Builds season ranking rows from either a regular ranking record or an increase-ranking record.
 * Both overloads copy the player fields, attach the static season record for the record's title,
 * take the next title's score as the score still to reach, and map the frame id to a picture id.
 * Only the increase overload fills addcount.
 */
using UnityEngine;

public class SeasonRankVO  {

    public long roleId;
    public string nick = string.Empty;
    public int rank;
    public int roomType;
    public int state;
    public int picId;
    public string diyPicId = string.Empty;
    public int jifen;
    public int seasonId;
    public int sex;
    public SeasonStaticVO localvo = new SeasonStaticVO();
    public int nextjifen;
    public int addcount;
    public int avatar_k = -1;


    public SeasonRankVO() {
    }

    public static SeasonRankVO Parse(StSeasonRank st, int touhuanId) {
        SeasonRankVO vo = new SeasonRankVO();
        vo.roleId = st.roleId;
        vo.rank = st.rank;
        vo.nick = st.nickname;
        vo.roomType = st.roomType;
        vo.state = st.state;
        // picId takes diyPicId and diyPicId takes cosDiyPicId.
        vo.picId = st.diyPicId;
        vo.diyPicId = st.cosDiyPicId;
        vo.jifen = st.score;
        vo.seasonId = st.title;
        vo.sex = st.sex;
        // Throws if the title has no static entry, whereas the next title is checked with
        // ContainsKey before use.
        vo.localvo = StaticDataModel.mStaticSeasonDic[st.title];
        // The next tier is title + 1; for example title 3 gives the score stored for title 4, or
        // -1 when title 4 is absent.
        if (StaticDataModel.mStaticSeasonDic.ContainsKey(st.title + 1)) {
            vo.nextjifen = StaticDataModel.mStaticSeasonDic[st.title + 1].score;
        } else {
            vo.nextjifen = -1;
        }
        vo.addcount = 0;
        vo.avatar_k = StaticDataModel.changeKuangIdToPicId(touhuanId);
        return vo;
    }

    public static SeasonRankVO Parse(StIncreaseRank st, int touhuanId) {
        SeasonRankVO vo = new SeasonRankVO();
        vo.roleId = st.roleId;
        vo.rank = st.rank;
        vo.nick = st.nickname;
        vo.roomType = st.roomType;
        vo.state = st.state;
        vo.picId = st.diyPicId;
        vo.diyPicId = st.cosDiyPicId;
        vo.jifen = st.score;
        vo.seasonId = st.title;
        vo.sex = st.sex;
        // The only field the regular overload lacks; there addcount is 0.
        vo.addcount = st.count;
        vo.localvo = StaticDataModel.mStaticSeasonDic[st.title];
        if (StaticDataModel.mStaticSeasonDic.ContainsKey(st.title + 1)) {
            vo.nextjifen = StaticDataModel.mStaticSeasonDic[st.title + 1].score;
        } else {
            vo.nextjifen = -1;
        }
        vo.avatar_k = StaticDataModel.changeKuangIdToPicId(touhuanId);
        return vo;
    }
}
