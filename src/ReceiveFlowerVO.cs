/*
 * Records who sent flowers and how many from a flower state reply, copying role id, nickname and
 * count.
 */
using UnityEngine;

public class ReceiveFlowerVO {

    public long roleId;
    public string nick = string.Empty;
    public int num;

    public ReceiveFlowerVO() {

    }

    public static ReceiveFlowerVO Parse(GS2CFlowerStateBack gs2c) {
        ReceiveFlowerVO vo = new ReceiveFlowerVO();
        vo.roleId = gs2c.roleId;
        vo.nick = gs2c.nickname;
        vo.num = gs2c.count;
        return vo;
    }
}
