/*
 * Builds another player's profile from the server reply. It copies the stats, maps head and frame
 * ids to picture ids through the static data model, turns integer flags into booleans and converts
 * each photo-wall record into a PhotoVO.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoleInfoVO {

    public long roleId;//玩家id
    public string nick = string.Empty;//玩家昵称
    public int picId;//头像id
    public string diyPicId = string.Empty;//自定义头像id
    public int lv;//等级
    public string country_id = string.Empty;//区域ID
    public string city = string.Empty;//地域文字
    public int playcount;//比赛场次
    public int winCount;//大赛冠军数
    public int killMax;//单场最大击杀
    public int maxWeight;//最大击杀重量
    public int killSum;//最大击杀数量
    public bool isFollow;//是否被关注
    public bool isLiXin;//是否离线
    public int roomType;
    public int fanNum;
    public int followNum;
    public bool isGuanZ;
    public int sex;
    public List<PhotoVO> photoLists = new List<PhotoVO>();//照片墙
    /// <summary>
    /// Stays -1 until Parse copies the raw friendState into it.
    /// </summary>
    public int hf =  -1;
    public int avatar_k = -1;
    public int zannum;
    public int zanstate;
    public int isPingbi;

    public RoleInfoVO() {
    }

    public static RoleInfoVO Parse(GS2CGetOtherRoleBack st) {
        RoleInfoVO vo = new RoleInfoVO();
        vo.roleId = st.roleId;
        vo.nick = st.nickname;
        // A picId of -1 is kept as is, so callers can still test for -1; any other id is mapped to
        // a picture id.
        if (st.picId == -1) {
            vo.picId = st.picId;
        } else {
            vo.picId = StaticDataModel.changeIdToPicId(st.picId);
        }
        vo.diyPicId = st.diyPicId;
        vo.lv = st.lv;
        vo.playcount = st.battleSum;
        vo.winCount = st.championSum;
        vo.killMax = st.devourMax;
        vo.maxWeight = st.weightMax;
        vo.killSum = st.devourSum;
        // Any nonzero guanzhuState counts as followed.
        vo.isFollow = st.guanzhuState == 0 ? false : true;
        // The meaning is inverted: online 0 sets isLiXin true.
        vo.isLiXin = st.online == 0 ? true : false;
        vo.roomType = st.roomType;
        vo.fanNum = st.fanNum;
        vo.followNum = st.followNum;
        vo.sex = st.sex;
        vo.city = st.city;
        vo.country_id = st.country;
        // isGuanZ is true only when roomType is exactly 5.
        vo.isGuanZ = st.roomType == 5 ? true : false;

        vo.zannum = st.dianzanCount;
        vo.zanstate = st.dianzanState;
        vo.isPingbi = st.isBlackList;
        


        vo.photoLists.Clear();
        for (int i = 0; i < st.diyPics.Count; i++) {
            PhotoVO p = PhotoVO.Parse(st.diyPics[i]);
            vo.photoLists.Add(p);
        }

        vo.hf = st.friendState;
        // The frame id is converted to a picture id before storing.
        vo.avatar_k = StaticDataModel.changeKuangIdToPicId(st.mytouhuanId);
        return vo;
    }
}
