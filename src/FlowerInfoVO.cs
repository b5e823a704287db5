/*
 * Converts one flower-sending record into a display object, copying the sender's fields and
 * turning the frame id passed in into a picture id through the static data model.
 */
using UnityEngine;

public class FlowerInfoVO {

    public long roleId;
    public string nick = string.Empty;
    public int picId;
    public int count;
    public int lv;
    public int sex;
    public string diyPicId = string.Empty;
    public int roomType;
    public int state;
    public int avatar_k = -1;

    public FlowerInfoVO() {

    }

    public static FlowerInfoVO Parse(StSendFlowerInfo st, int touhuangId) {
        FlowerInfoVO vo = new FlowerInfoVO();
        vo.roleId = st.roleId;
        vo.nick = st.nickname;
        // picId takes the record's diyPicId and diyPicId takes cosDiyPicId; roomType and state are
        // not set by Parse and stay 0.
        vo.picId = st.diyPicId;
        vo.diyPicId = st.cosDiyPicId;
        vo.count = st.count;
        vo.lv = st.lv;
        vo.sex = st.sex;
        vo.avatar_k = StaticDataModel.changeKuangIdToPicId(touhuangId);
        return vo;
    }
}
