/*
 * Converts a vote detail reply into a VoteInfoVO with one VoteOptVO per option, in reply order,
 * marking the option the player already picked.
 */
using UnityEngine;
using System.Collections.Generic;

public class VoteInfoVO {

    public long id;
    public string title = string.Empty;
    public string content = string.Empty;

    public bool isVoted;
    public int lastVote = -1;
    public bool isOver;


    public List<VoteOptVO> optlist = new List<VoteOptVO>();


    public VoteInfoVO() {
    }

    public static VoteInfoVO Parse(GS2CGetVoteInfoBack st) {
        VoteInfoVO vo = new VoteInfoVO();
        vo.id = st.id;
        vo.title = st.title;
        vo.content = st.content;
        // Any nonzero state counts as voted, while isOver is true only when closeState is 0.
        vo.isVoted = st.state == 0 ? false : true;
        vo.isOver = st.closeState == 0 ? true : false;
        vo.lastVote = st.result;
        vo.optlist.Clear();
        for (int i = 0; i < st.optionContent.Count; i++) {
            bool isselect = false;
            StOption so = st.optionContent[i];
            // An option is marked only when state equals VOTED (1) and its index equals result;
            // for example result 2 marks the option whose index is 2, and an unvoted reply marks
            // none.
            if (st.state == (int)VoteVO.State.VOTED && so.index == st.result) {
                isselect = true;
            }
            VoteOptVO vo1 = VoteOptVO.Parse(so, isselect);
            vo.optlist.Add(vo1);
        }
        return vo;
    }
}

/// <summary>
/// One option of a vote: its index, text, selection flag and vote count.
/// </summary>
public class VoteOptVO {

    public int index;
    public string content = string.Empty;
    public bool isSelect;
    public int votenum;

    public VoteOptVO() {
    }

    public static VoteOptVO Parse(StOption st,bool isselect) {
        VoteOptVO vo = new VoteOptVO();
        vo.index = st.index;
        vo.content = st.content;
        vo.isSelect = isselect;
        // votenum takes the option's result field.
        vo.votenum = st.result;
        return vo;
    }
}
