/*
 * Converts a mail list record into a list row; state keeps the raw isOpen value, which MailState
 * names, and the creation time is parsed from a string.
 */
using UnityEngine;

public class MailVO {

    public long id;
    public string title = string.Empty;
    public long time;
    public int state;
    public bool has_attachment;
    public bool isDelSelect;
    public bool isGet;

    public MailVO() {
    }

    public static MailVO Parse(StMailList st) {
        // long.Parse throws if createTime is not integer text; any nonzero attachment or receive
        // flag counts as true.
        return new MailVO() {
            id = st.id,
            title = st.title,
            state = st.isOpen,
            has_attachment = st.isAttachment == 0 ? false : true,
            time = long.Parse(st.createTime),
            isGet = st.isReceive == 0 ? false : true,
	    };
    }

    /// <summary>
    /// Values match the state field, and onGetMailInfoBack sets OPENED when a mail's detail
    /// arrives.
    /// </summary>
    public enum MailState {
        UNOPEN = 0,
        OPENED = 1,
    }
}
