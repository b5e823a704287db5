/*
 * Holds the local player's role data. Parse(StRole) builds a new role, resolves the head id and
 * experience bounds from static tables, and calls ParseHead to build one AvatarVO per static ball
 * entry marked with what the player owns. Parse(RoleVO, StRoleInfo) refreshes an existing role in
 * place and leaves the avatar list alone. The two comparers order avatars by sortId or by
 * ownership and lastDay, and the instance Parse returns the player's own copy of an avatar when
 * one exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoleVO  {

    public long roleId = -1;//玩家id
    public string nick = string.Empty;//玩家昵称
    public int sex;//性别
    public int headId;//头像id
    public int avatar_k_id = -1;
    public int avatar_k = -1;
    public string diyHeadId = string.Empty;//自定义头像id
    public int picId;//形象id
    public int lv;//等级
    public long exp, baseExp, maxExp;
    public long coin;//金币
    public int rmb;//点券
    public int battleNum;//血
    public List<AvatarVO> headAvatarList = new List<AvatarVO>();//头像列表
    public int ipState;//双倍卡
    public int isfirstPay;//是否已经充值过
    public int lbnum;//喇叭的数量
    public int pingbiState;
    public int topRank;//历史最高排名
    public int maxLength;//历史最大长度
    public int killnum;//消灭生物数量
    public int sunkillnum;//消灭主角数量
    public int winNum;//冠军次数
    public int deadNum;//死亡次数
    public int flowernum;
    public int jifen;//赛季积分
    public int duanwei;//赛季段位
    public int maxdanLength;
    public bool isBindAcc;//true account;false device;


    public RoleVO() {
        
    }

    public static RoleVO Parse(StRole st) {
        RoleVO vo = new RoleVO();

        vo.roleId = st.roleid;
        vo.nick = st.nickname;
        vo.sex = st.sex;
        // -1 is kept as is; any other value is mapped to a picture id.
        if (st.diyPicId == -1) {
            vo.headId = -1;
        } else {
            vo.headId = StaticDataModel.changeIdToPicId(st.diyPicId);
        }
        vo.diyHeadId = st.cosDiyPicId;
        vo.picId = st.picId;
        vo.battleNum = st.battleNum;

        // ParseHead removes matched entries from st.headPicId, so the server record's list is
        // shorter after this call.
        ParseHead(vo, st.headPicId);

        vo.lv = st.lv;
        vo.exp = st.exp;
        vo.ipState = st.ipState;

        // maxExp is the next level's table value and baseExp the current level's; for example at
        // lv 3 with entries 3→100 and 4→250, baseExp is 100 and maxExp 250. A level with no entry
        // gives -1.
        if (StaticDataModel.mStaticRoleExpDic.ContainsKey(st.lv + 1)) {
            vo.maxExp = StaticDataModel.mStaticRoleExpDic[st.lv + 1];
        } else {
            vo.maxExp = -1;
        }
        if (StaticDataModel.mStaticRoleExpDic.ContainsKey(st.lv)) {
            vo.baseExp = StaticDataModel.mStaticRoleExpDic[st.lv];
        } else {
            vo.baseExp = -1;
        }
        vo.coin = st.coin;
        vo.rmb = st.rmb;
        vo.isfirstPay = st.fristflag;
        vo.lbnum = st.radio;
        vo.pingbiState = st.pingbiState;
        vo.isBindAcc = st.state == 0 ? false : true;
        vo.topRank = st.topRank;
        vo.maxLength = st.maxLength;
        vo.killnum = st.killNum;
        vo.sunkillnum = st.sumKillNum;
        vo.winNum = st.championSum;
        vo.deadNum = st.deadSum;
        return vo;
    }

    /// <summary>
    /// Collects the base ids of all owned avatars first, then creates a fresh AvatarVO for every id
    /// in the static ball table and marks ownership, base ownership, highest owned star and item
    /// day and count on each.
    /// </summary>
    public static RoleVO ParseHead(RoleVO vo, List<StItem> headIds) {
        List<int> base_list = new List<int>();
        for (int i = 0; i < headIds.Count; i++) {
            int id = headIds[i].id;
            // AvatarVO.Parse throws for an id missing from the static table, so every owned id
            // must exist there.
            AvatarVO a = AvatarVO.Parse(id);
            if (!base_list.Contains(a.local.baseId)) {
                base_list.Add(a.local.baseId);
            }
        }

        vo.headAvatarList.Clear();
        List<StItem> owned_list = new List<StItem>();
        foreach (int key in StaticDataModel.mStaticBallDic.Keys) {
            AvatarVO a = AvatarVO.Parse(key);
            if (base_list.Contains(a.local.baseId)) {
                // Set when any owned avatar shares this one's base id, even if this exact id is
                // not owned.
                a.isGetBase = true;
            }
            bool isHas = false;
            int hasindex = -1;
            // Scans the owned ids for this avatar's family star and for an exact id
            // match.
            for (int j = 0; j < headIds.Count; j++) {
                AvatarVO aa = AvatarVO.Parse(headIds[j].id);
                // Because the loop breaks on an exact match, owned entries listed after that match
                // do not raise maxGetStar.
                if (aa.local.baseId == a.local.baseId && aa.local.star > a.maxGetStar) {
                    a.maxGetStar = aa.local.star;
                }
                if (headIds[j].id == key) {
                    a.isGet = true;
                    isHas = true;
                    // lastDay and lastCount come from the owned item's day and num fields.
                    a.lastDay = headIds[j].day;
                    a.lastCount = headIds[j].num;
                    hasindex = j;
                    break;
                }
            }
            if (isHas) {
                // Matched entries are removed from the caller's list once all avatars are scanned.
                owned_list.Add(headIds[hasindex]);
            }
            vo.headAvatarList.Add(a);

        }
        // Removal is done after the scan so headIds does not change while it is indexed; a
        // duplicated id matches only its first occurrence, so later copies stay in headIds.
        for (int k = 0; k < owned_list.Count; k++) {
            headIds.Remove(owned_list[k]);
        }
        // Highest sortId first.
        vo.headAvatarList.Sort(sortIdDesc);
        return vo;
    }

    /// <summary>
    /// Updates the given role in place; unlike Parse(StRole), it also sets flowers, season score
    /// and tier and the frame ids, and it does not rebuild headAvatarList.
    /// </summary>
    public static RoleVO Parse(RoleVO vo, StRoleInfo st) {

        vo.roleId = st.roleid;
        vo.nick = st.nickname;
        vo.sex = st.sex;
        if (st.diyPicId == -1) {
            vo.headId = -1;
        } else {
            vo.headId = StaticDataModel.changeIdToPicId(st.diyPicId);
        }
        vo.diyHeadId = st.cosDiyPicId;
        vo.picId = st.picId;

        vo.lv = st.lv;
        vo.exp = st.exp;
        if (StaticDataModel.mStaticRoleExpDic.ContainsKey(st.lv + 1)) {
            vo.maxExp = StaticDataModel.mStaticRoleExpDic[st.lv + 1];
        } else {
            vo.maxExp = -1;
        }
        if (StaticDataModel.mStaticRoleExpDic.ContainsKey(st.lv)) {
            vo.baseExp = StaticDataModel.mStaticRoleExpDic[st.lv];
        } else {
            vo.baseExp = -1;
        }

        vo.coin = st.coin;
        vo.rmb = st.rmb;
        vo.ipState = st.ipState;
        vo.battleNum = st.battleNum;
        vo.isBindAcc = st.state == 0 ? false : true;
        vo.isfirstPay = st.fristflag;
        vo.lbnum = st.radio;
        vo.pingbiState = st.pingbiState;
        vo.topRank = st.topRank;
        vo.maxLength = st.maxLength;
        vo.killnum = st.killNum;
        vo.sunkillnum = st.sumKillNum;
        vo.winNum = st.championSum;
        vo.deadNum = st.deadSum;
        vo.flowernum = st.Flower;
        vo.jifen = st.jifen;
        vo.duanwei = st.duanwei;
        vo.avatar_k_id = st.touhuanId;
        vo.avatar_k = StaticDataModel.changeKuangIdToPicId(st.touhuanId);

        return vo;
    }

    /// <summary>
    /// Descending by static sortId; for example sortIds 5 and 2 return -1, so 5 comes first, and
    /// equal values return 0.
    /// </summary>
    public static int sortIdDesc(AvatarVO a, AvatarVO b) {
        if (a.local.sortId > b.local.sortId) {
            return -1;
        } else if (a.local.sortId < b.local.sortId) {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Owned avatars come before unowned ones; among owned ones a lastDay of -1 goes after any
    /// other value and other lastDays sort ascending, for example 2 against 7 returns -1; when
    /// neither is owned, or both have -1, sortIdDesc decides.
    /// </summary>
    public static int sortLastDay(AvatarVO a, AvatarVO b) {
        if (!a.isGet && !b.isGet) {
            return sortIdDesc(a, b); ;
        } else if (a.isGet && b.isGet) {
            if (a.lastDay == -1 && b.lastDay == -1) {
                return sortIdDesc(a, b);
            } else if (a.lastDay == -1 && b.lastDay != -1) {
                return 1;
            } else if (a.lastDay != -1 && b.lastDay == -1) {
                return -1;
            } else {
                if (a.lastDay < b.lastDay) {
                    return -1;
                } else {
                    return 1;
                }                
            }
        } else if (a.isGet && !b.isGet) {
            return -1;
        } else if (!a.isGet && b.isGet) {
            return 1;
        }
        return sortIdDesc(a, b);
    }

    /// <summary>
    /// Returns null for an id not in the static table; otherwise it returns the matching entry from
    /// headAvatarList, or a fresh AvatarVO with nothing owned when the list has none.
    /// </summary>
    public AvatarVO Parse(int id) {
        if (!StaticDataModel.mStaticBallDic.ContainsKey(id)) {
            return null;
        }
        AvatarVO ball = AvatarVO.Parse(id);
        for (int i = 0; i < headAvatarList.Count; i++) {
            if (headAvatarList[i].id == ball.id) {
                ball = headAvatarList[i];
                break;
            }
        }
        return ball;
    }

}
