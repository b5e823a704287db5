/*
 * Converts a magic box record into a reward entry; isShow is true only for type 0, and isFirst
 * stays false.
 */
using UnityEngine;

public class RewardDropVO {

    public int type;
    public int id;
    public int num;
    public bool isShow = false;
    public bool isFirst = false;

    public RewardDropVO() {
    }

    public static RewardDropVO Parse(StMagicBoxInfo st) {
        RewardDropVO vo = new RewardDropVO();
        vo.type = st.type;
        vo.id = st.id;
        vo.num = st.num;
        if (vo.type == 0) {
            vo.isShow = true;
        } else {
            vo.isShow = false;
        }
        return vo;
    }
}
