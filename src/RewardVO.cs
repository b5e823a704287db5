/*
 * Copies a server reward record's id, type and count into a plain reward object.
 */
using UnityEngine;

public class RewardVO {

    public int id;
    public int type;
    public int num;

    public RewardVO() {
    }

    public static RewardVO Parse(StReward st) {
        RewardVO vo = new RewardVO();
        vo.id = st.id;
        vo.type = st.type;
        vo.num = st.num;
        return vo;
    }
}
