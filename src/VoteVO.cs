/*
 * Converts a vote list record into a list row with id, title, voted and ended flags and the voted
 * content; State names the raw state values.
 */
using UnityEngine;

public class VoteVO  {

    public long id;
    public string title = string.Empty;

    public bool isVoted;
    public bool isOver;

    public string voteedContent = string.Empty;

    public VoteVO() {
    }

    public static VoteVO Parse(StVote st) {
        return new VoteVO() {
            id = st.id,
            title = st.title,
            isVoted = st.state == 0 ? false : true,
            isOver = st.closeState == 0 ? true : false,
            voteedContent = st.voteContent,
            
        };
    }
    public enum State {
        //未投票
        UNVOTED = 0,
        //已投票
        VOTED = 1
    }
}
