/*
 * Holds the mail list, vote list and feedback counters on the client, registering itself as a
 * responder when constructed. Each Do...Ask method sends a request to the game server, and the
 * reply arrives as a remote notice that NotifyHandler routes to an on...Back handler. Handlers
 * change state only when ErrorCode is 0 and then broadcast an mv_ notification for the views.
 * Delete and attachment requests remember their ids in lastsendIds and lastmailId, since those
 * reply handlers read no ids from the reply.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

public class MailModel : Model, INoticeResponder {

    public const string NAME = "MailModel";
    
    private List<MailVO> mMailList = new List<MailVO>();//邮件列表
    private List<VoteVO> mVoteList = new List<VoteVO>();//更多列表
    /// <summary>
    /// Filled from the list reply's mailState field, not from the number of mails.
    /// </summary>
    private int mMaxCount;
    /// <summary>
    /// Feedback limit and remaining feedback count; both come from the list reply and the remaining
    /// count is also replaced by each feedback reply.
    /// </summary>
    private int mMaxYJFKNum;
    private int mCurLeftYJFKNum;
    /// <summary>
    /// Ids from the latest delete request; a successful delete reply removes these mails from
    /// mMailList and then empties the list.
    /// </summary>
    public List<long> lastsendIds = new List<long>();
    /// <summary>
    /// Id from the latest attachment request, sent along with the attachment success notification.
    /// </summary>
    private long lastmailId = 0L;
    
    public MailModel()  {

        // Registers this model with the facade as a responder for the notice types returned by
        // NotificationList.
        Common.facade.RegisterResponder(this);
    }

    public List<MailVO> mailList {
        get { return mMailList; }
    }

    public List<VoteVO> voteList {
        get { return mVoteList; }
    }

    public int maxCount {
        get {
            return mMaxCount;
        }
    }

    public int maxYJFKNum {
        get {
            return mMaxYJFKNum;
        }
    }

    public int curLeftYJFKNum {
        get {
            return mCurLeftYJFKNum;
        }
    }

    /// <summary>
    /// Returns the notice types NotifyHandler handles; a new reply type has to be added both here
    /// and to the switch.
    /// </summary>
    public IList<string> NotificationList() {
        return _noticeList;
    }

    IList<string> _noticeList = new string[]{
                "remote_notice_GetMailListBack",
                "remote_notice_GetMailInfoBack",
                "remote_notice_GetAttachmentBack",
                "remote_notice_DeleteMailBack",
                "remote_notice_SendFeedbackBack",
                "remote_notice_GetVoteInterfaceBack",
                "remote_notice_VoteResultBack",
                "remote_notice_GetVoteInfoBack",
    };

    /// <summary>
    /// Each body is cast to RemoteMessageVO before dispatch; notice types not matched fall to
    /// default and are ignored.
    /// </summary>
    public void NotifyHandler (INotification note) {
        switch (note.Type) {
            case "remote_notice_GetMailListBack":
                onGetMailListBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetMailInfoBack":
                onGetMailInfoBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetAttachmentBack":
                onGetAttachmentBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_DeleteMailBack":
                onDeleteMailBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SendFeedbackBack":
                onSendFeedbackBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetVoteInterfaceBack":
                onGetVoteInterfaceBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_VoteResultBack":
                onVoteResultBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetVoteInfoBack":
                onGetVoteInfoBack(note.Body as RemoteMessageVO);
                break;
            default:
                break;
        }
    }

    private void onGetVoteInfoBack(RemoteMessageVO data) {
        GS2CGetVoteInfoBack gs2c = data.MsgData as GS2CGetVoteInfoBack;
        // A nonzero ErrorCode sends no notification at all.
        if (data.ErrorCode == 0) {
            // The parsed detail is passed as the notification body and is not stored in the model.
            VoteInfoVO vo = VoteInfoVO.Parse(gs2c);
            Common.facade.SendNotification("mv_get_vote_info_succ", vo);
        }
    }

    //获取投票详情请求
    public void DoGetVoteInfoAsk(long id) {
        Common.gServer.SendMsg(new C2GSGetVoteInfoAsk(id), false);
    }

    private void onSendFeedbackBack(RemoteMessageVO data) {
        GS2CSendFeedbackBack gs2c = data.MsgData as GS2CSendFeedbackBack;
        if (data.ErrorCode == 0) {
            // The reply's count replaces the remaining feedback count shown by curLeftYJFKNum.
            mCurLeftYJFKNum = gs2c.count;
            Common.facade.SendNotification("mv_send_feed_back_succ");
        }
    }

    //发送意见反馈消息
    public void DoSendFeedbackAsk(string content) {
        Common.gServer.SendMsg(new C2GSSendFeedbackAsk(content), false);
    }

    private void onGetVoteInterfaceBack(RemoteMessageVO data) {
        GS2CGetVoteInterfaceBack gs2c = data.MsgData as GS2CGetVoteInterfaceBack;
        if (data.ErrorCode == 0) {
            // The whole vote list is rebuilt from the reply, one VoteVO per entry.
            mVoteList.Clear();
            for (int i = 0; i < gs2c.voteInfo.Count; i++) {
                VoteVO vo = VoteVO.Parse(gs2c.voteInfo[i]);
                mVoteList.Add(vo);
            }
            Common.facade.SendNotification("mv_get_vote_interface_succ");
        }
    }

    //获取更多列表
    public void DoGetVoteInterfaceAsk() {
        Common.gServer.SendMsg(new C2GSGetVoteInterfaceAsk(), false);
    }

    //投票成功
    private void onVoteResultBack(RemoteMessageVO data) {
        // Only success is broadcast; the vote list and vote details are not updated here.
        if (data.ErrorCode == 0) {
            Common.facade.SendNotification("mv_vote_result_succ");
        }
    }

    public void DoVoteResultAsk(int index, long id) {
        Common.gServer.SendMsg(new C2GSVoteResultAsk(index, id), false);
    }

    private void onDeleteMailBack(RemoteMessageVO data) {
        GS2CDeleteMailBack gs2c = data.MsgData as GS2CDeleteMailBack;
        if (data.ErrorCode == 0) {
            // Matches are gathered first and removed afterwards, because removing from mMailList
            // while indexing it would skip the entry after each removal.
            List<MailVO> templist = new List<MailVO>();
            for (int i = 0; i < mMailList.Count; i++) {
                MailVO vo = mMailList[i];
                if (lastsendIds.Contains(vo.id)) {
                    templist.Add(vo);
                }
            }
            for (int i = 0; i < templist.Count;i++ ) {
                mMailList.Remove(templist[i]);
            }
            templist.Clear();
            // lastsendIds is emptied only on success; after a failure it keeps its ids until the
            // next delete request replaces it.
            lastsendIds.Clear();
            Common.facade.SendNotification("mv_delete_mail_succ");
        } else {
            Common.facade.SendNotification("mv_delete_mail_fail");
        }
    }

    public void DoDeleteMailAsk(List<long> ids) {
        Common.gServer.SendMsg(new C2GSDeleteMailAsk(ids), false);
        // The caller's list object itself is stored, so changes the caller makes to it before the
        // reply change which mails are removed.
        lastsendIds = ids;
    }

    private void onGetAttachmentBack(RemoteMessageVO data) {
        GS2CGetAttachmentBack gs2c = data.MsgData as GS2CGetAttachmentBack;
        if (data.ErrorCode == 0) {
            // The id sent is the one from the most recent DoGetAttachmentAsk call.
            Common.facade.SendNotification("mv_get_attachment_succ", lastmailId);
        }
    }

    public void DoGetAttachmentAsk(long id) {
        // Remembered before sending so the reply handler can report which mail it was.
        lastmailId = id;
        Common.gServer.SendMsg(new C2GSGetAttachmentAsk(id), false);
    }

    private void onGetMailInfoBack(RemoteMessageVO data) {
        GS2CGetMailInfoBack gs2c = data.MsgData as GS2CGetMailInfoBack;
        if (data.ErrorCode == 0) {
            // Marks the matching list row as opened; if the mail is not in the list, only the
            // detail notification is sent.
            for (int i = 0; i < mMailList.Count;i++ ) {
                MailVO vo = mMailList[i];
                if (vo.id == gs2c.mailInfo.id) {
                    vo.state = (int)MailVO.MailState.OPENED;
                    break;
                }
            }
            MailInfoVO vo1 = MailInfoVO.Parse(gs2c.mailInfo);
            Common.facade.SendNotification("mv_get_mail_info_succ", vo1);
        }
    }

    public void DoGetMailInfoAsk(long id) {
        Common.gServer.SendMsg(new C2GSGetMailInfoAsk(id), false);
    }

    private void onGetMailListBack(RemoteMessageVO data) {
        GS2CGetMailListBack gs2c = data.MsgData as GS2CGetMailListBack;
        if (data.ErrorCode == 0) {
            // A successful list reply overwrites all three counters and rebuilds the mail list
            // from scratch.
            mMaxYJFKNum = gs2c.maxNum;
            mCurLeftYJFKNum = gs2c.num;
            mMaxCount = gs2c.mailState;
            mMailList.Clear();
            for (int i = 0; i < gs2c.mailList.Count; i++) {
                MailVO vo = MailVO.Parse(gs2c.mailList[i]);
                mMailList.Add(vo);
            }
            Common.facade.SendNotification("mv_get_mail_list_succ");
        }
    }

    //region Ask
    public void DoGetMailListAsk() {
        Common.gServer.SendMsg(new C2GSGetMailListAsk(), false);
    }

    //endregion
}
