/*
 * Holds one avatar's state; Parse takes an id, attaches its static ball record and leaves
 * ownership, star and store fields for callers such as RoleVO.ParseHead to fill.
 */
using UnityEngine;

public class AvatarVO {

    public int id;
    public BallSaticVO local;
    public bool isGet;
    public int lastDay;
    public int lastCount;
    public int gettype;//0-正常;1-转换碎片;2-可合成;
    public int jindu;
    public bool isShowJindu;
    public bool isHeCheng;
    public bool isGetBase;
    public int maxGetStar;
    public bool isCurSelect = false;
    public int storeIdx;

    public AvatarVO() {
    }

    
    public static AvatarVO Parse( int id) {
        AvatarVO vo = new AvatarVO();
        vo.id = id;
        // The dictionary indexer throws KeyNotFoundException for an id with no static record, so
        // only known ids may be passed.
        vo.local = StaticDataModel.mStaticBallDic[vo.id];
        vo.isGet = false;
        vo.isHeCheng = false;
        vo.isCurSelect = false;
        return vo;
    }
}
