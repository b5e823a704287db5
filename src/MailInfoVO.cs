/*
 * Converts a server mail detail record into a display object with title, content, received flag
 * and its attachments converted to reward drops.
 */
using UnityEngine;
using System.Collections.Generic;

public class MailInfoVO {

    public long id;
    public string title = string.Empty;
    public string content = string.Empty;
    public bool isGet;
    public List<RewardDropVO> list_attachment = new List<RewardDropVO>();

    public MailInfoVO() {
    }

    public static MailInfoVO Parse(StMailInfo st) {
        MailInfoVO vo = new MailInfoVO();
        vo.id = st.id;
        vo.title = st.title;
        vo.content = st.content;
        // Any nonzero isReceive counts as received.
        vo.isGet = st.isReceive == 0 ? false : true;
        vo.list_attachment.Clear();
        // Attachments keep the server order, one RewardDropVO per entry.
        for (int i = 0; i < st.attachment.Count; i++) {
            RewardDropVO r = RewardDropVO.Parse(st.attachment[i]);
            vo.list_attachment.Add(r);
        }
        return vo;
    }

}
