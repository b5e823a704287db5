/*
 * A lazily created singleton registers with the facade as a responder for the eleven notice names
 * in _noticeList and routes each one to UI, network or update handling. Send and receive notices
 * show and hide a network modal. A timeout closes the server connection and signals a reconnect.
 * Errors show a confirm box whose button tears down the facade, this instance, resources and the
 * server before reloading scene 0. Update notices run through popups and calls into an Android
 * Java class. A player-state bitmask is split into per-feature flags on ClientSocketState, and
 * each group is followed by its own notification.
 */
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using PokeSockets;
using System.Collections;
using UnityEngine;

/// <summary>
/// 游戏总管理类
/// </summary>
public class GameManager : INoticeResponder
{

    private StaticDataModel mStaticDataModel;
    /// <summary>
    /// Private so that instances come only from Instance(); registering here means the first
    /// Instance() call starts notice delivery to this object.
    /// </summary>
    private GameManager()
    {
        Common.facade.RegisterResponder(this);
        mStaticDataModel = Common.facade.RetrieveModel("StaticDataModel") as StaticDataModel;
    }

    private static GameManager _instance = null;
    public static GameManager Instance()
    {
        if (_instance == null)
        {
            _instance = new GameManager();
        }
        return _instance;
    }

    /// <summary>
    /// Unregisters before dropping the reference and detaches the game server's event handler; the
    /// next Instance() builds a new manager that registers again.
    /// </summary>
    public static void DestroyInstance()
    {
        Common.facade.RemoveResponder(_instance);
        _instance = null;
        Common.gServer.gameEventHanlder = null;
    }

    /// <summary>
    /// Returned by NotificationList; each entry has a matching case in NotifyHandler, where names
    /// are compared exactly, including case.
    /// </summary>
    private IList<string> _noticeList = new string[] { "pre_load_succ", "game_server_recive", "game_server_send", "game_playerinfo_state_change", "client_force_update", "network_error", "game_server_timeout", "gm_show_upload_apk", "gm_sd_not_support_apk", "gm_upload_apk_progress", "GM_FILE_LOAD_ERR" };

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            // Marks preload as done, hides the preload window, then loads the static CSV data;
            // chooseUpdateBack sends this same notice to continue startup.
            case "pre_load_succ":
                Common.is_pre_load_succ = true;
                Common.ui.HidePreLoadWin();
                //static data loading
                mStaticDataModel.LoadAllCsv();
                break;
            case "game_server_send":
                Common.ui.ShowNetWorkModal(true);
                break;
            case "game_server_recive":
                Common.ui.HideNetWorkModal();
                break;
            case "game_server_timeout":
                gameServerTimeOut();
                break;
            case "game_playerinfo_state_change":
                // The body must be a boxed int, or this cast throws.
                onGamePlayerInfoStateChange((int)note.Body);
                break;
            case "client_force_update":
                onForceUpdate();
                break;
            case "network_error":
                // A null body falls back to the localized default text; otherwise the body is
                // shown through an as-cast to string.
                if (note.Body == null)
                {
                    Confirm.ShowConfirm(restartGame, Lang.Get("notwork_err_tip"), Lang.Get("notwork_err_tip_btn"));
                }
                else
                {
                    Confirm.ShowConfirm(restartGame, note.Body as string, Lang.Get("notwork_err_tip_btn"));
                }
                break;
            case "gm_show_upload_apk":
                onShowUploadApk(note.Body as string);
                break;
            case "gm_sd_not_support_apk":
                onSdkNotSupport();
                break;
            case "gm_upload_apk_progress":
                onApkProgress();
                break;
            case "GM_FILE_LOAD_ERR":
                onFileLoadErr();
                break;
            default:
                break;
        }
    }
    private void onFileLoadErr() {
        // Deletes the CSV files before offering a restart.
        MyTools.deleteCSVFile();
        Confirm.ShowConfirm(restartGame, Lang.Get("m_loadcsv_file_fail"), Lang.Get("notwork_err_tip_btn"));
    }
    private void onApkProgress()
    {
        // Opens the update popup on the first progress notice only; later progress notices do
        // nothing.
        if (isFrist)
        {
            isFrist = false;
            Common.ui.OpenPopUpWindow("UI/Common/UpdateAPK", null, true);
        }
    }

    private bool isFrist = true;

    private void onSdkNotSupport()
    {
        MyTools.openView();
    }

    private void onShowUploadApk(string isexist)
    {
        // Only the exact string "true" takes this branch, which starts the update at once with
        // isNeedDownloadAPK set to "false". Any other value, including null, shows the download
        // prompt instead.
        if (isexist == "true")
        {
            isNeedDownloadAPK = "false";
            callDownloadApk(1);
        }
        else
        {
            isNeedDownloadAPK = "true";
            // The prompt reports through callDownloadApk: 1 proceeds to toUploadApk, and any other
            // value quits the application.
            APKLoad.ShowApkLoad(callDownloadApk, Common.downloadName, Common.downloadSize);
        }
    }

    private string isNeedDownloadAPK = string.Empty;
    private void callDownloadApk(int isOk)
    {
        if (isOk == 1)
        {
            toUploadApk();
        }
        else
        {
            Application.Quit();
        }
    }

    private void toUploadApk()
    {
        using (AndroidJavaObject manager = new AndroidJavaObject("com.mm.she.UpdateApkManager"))
        {
            // Passes the URL, the file name and the "true"/"false" string flag to the Java method;
            // the Java object is disposed when the using block ends.
            manager.Call("upToDateAPK", new object[] { Common.downloadUrl, Common.downloadName, isNeedDownloadAPK });
        }
    }

    private void gameServerTimeOut()
    {
        Common.ui.HideNetWorkModal();
        // The socket is closed and its connecting and sending flags are cleared before
        // game_no_conention goes out, so listeners see a reset server state with auto-reconnect
        // on.
        Common.gServer.Close();
        Common.gServer.isConnecting = false;
        Common.gServer.isSending = false;
        Common.IsAutoReconnect = true;
        Common.facade.SendNotification("game_no_conention");
    }

    private void restartGame()
    {

        UnityEngine.Debug.Log("restart");
        // Teardown runs in this order: facade, this manager, loaded resources, the server
        // connection, the server's GameObject and the login flag. Scene 0 is reloaded last.
        AppFacade.DestroyInstance();
        DestroyInstance();
        Common.res.UnloadAll();
        Common.gServer.Close();
        MyTools.Destroy(Common.gServer.gameObject);
        Common.gServer = null;
        Common.isLoginSucc = false;
        Application.LoadLevel(0);
    }

    private void onForceUpdate()
    {
        // A value of 2 shows a choice popup whose decline lets startup continue; any other value
        // shows the update popup and passes the value along.
        if (Common.isShowUpdate == 2)
        {
            UpdateChoosePop.UploadChooseAlert(chooseUpdateBack, Common.client_force_update);
        }
        else
        {
            UpdatePop.ShowUpdatePop(clientforceUpdate, Common.client_force_update, Common.isShowUpdate);
        }
    }

    private void chooseUpdateBack(int isOk)
    {
        bool IsJieping = true;
        if (isOk == 1)
        {
            IsJieping = false;
            checkFileExit();
            if (IsJieping)
            {
                Application.Quit();
            }
        }
        else
        {
            // Declining re-sends pre_load_succ, so loading carries on as if no update had been
            // offered.
            Common.facade.SendNotification("pre_load_succ");
        }
    }

    private void clientforceUpdate(int isOk) {
        bool IsJieping = true;
        if (isOk == 1)
        {
            IsJieping = false;
            checkFileExit();
        }
        // Declining quits; accepting hands off to checkFileExit.
        if (IsJieping)
        {
            Application.Quit();
        }
    }

    private void checkFileExit() {
        using (AndroidJavaObject manager = new AndroidJavaObject("com.mm.she.UpdateApkManager"))
        {
            // Asks the Java side about the file named by Common.downloadName; the Call overload
            // used here returns nothing.
            manager.Call("isExistfile", new object[] { Common.downloadName });
        }
    }

    //客户端拉数据，状态改为同步协议
    private void onGamePlayerInfoStateChange(int state)
    {
        /*
         * LOCAL_HEAD_INFO = 1,0-头像
         * LOCAL_KUANG_INFO = 2,1-头像框
         * LOCAL_FRIEND_INFO = 4,2-关注列表
         *  8 3-粉丝列表
         *  16  4-仇人
         *  32  5-新通知
         *  64  6-世界聊天
         *  128  7-成就
         *  256  8-护粉
         *  512  9-团队
         *  1024  10-团队留言
         *  2048  11-物品
         *  4096  12-国战团队奖励
         *  8192  13-公会频道聊天内容
         *  16384  14-未查看的邮件
         *  32768  15-私聊内容
         *  65536  16-世界宝箱列表
         *  131072  17-花钱修改昵称
         *  262144 18-更新可见称号列表
         *  524288 19-更新系统公告列表
         * 
        */

        ClientSocketState.gm_player_head_update = MyTools.BitFieldValue(state, 0);
        Common.facade.SendNotification("gm_player_head_update");

        ClientSocketState.gm_player_kuang_update = MyTools.BitFieldValue(state, 1);
        Common.facade.SendNotification("gm_player_kuang_update");

        // Each index follows the table above, where index n pairs with value 2 to the power n; for
        // example, state 6 (2 + 4) pairs with indices 1 and 2, the frame and follow-list entries.
        // Every notification below is sent on each call whatever bits are set, so listeners must
        // read the ClientSocketState flags.
        ClientSocketState.gm_player_follow_update = MyTools.BitFieldValue(state, 2);
        ClientSocketState.gm_player_fans_update = MyTools.BitFieldValue(state, 3);
        ClientSocketState.gm_player_chouren_update = MyTools.BitFieldValue(state, 4);
        ClientSocketState.gm_player_hufen_update = MyTools.BitFieldValue(state, 8);
        // One friend notice covers four bits: follow (2), fans (3), index 4 and index 8.
        Common.facade.SendNotification("gm_player_friend_update");

        ClientSocketState.gm_player_notice_update = MyTools.BitFieldValue(state, 5);
        Common.facade.SendNotification("gm_player_notice_update");

        ClientSocketState.gm_player_world_talk_update = MyTools.BitFieldValue(state, 6);
        ClientSocketState.gm_player_guild_talk_update = MyTools.BitFieldValue(state, 13);
        ClientSocketState.gm_player_pm_talk_update = MyTools.BitFieldValue(state, 15);
        Common.facade.SendNotification("gm_player_talk_update");

        ClientSocketState.gm_player_achievement_update = MyTools.BitFieldValue(state, 7);
        ClientSocketState.gm_player_change_nick_update = MyTools.BitFieldValue(state, 17);
        Common.facade.SendNotification("gm_player_achievement_update");

        ClientSocketState.gm_player_team_update = MyTools.BitFieldValue(state, 9);
        ClientSocketState.gm_player_msg_update = MyTools.BitFieldValue(state, 10);
        ClientSocketState.gm_player_change_leader_update = MyTools.BitFieldValue(state, 22);
        Common.facade.SendNotification("gm_player_team_update");

        ClientSocketState.gm_player_item_update = MyTools.BitFieldValue(state, 11);
        Common.facade.SendNotification("gm_player_item_update");

        ClientSocketState.gm_player_gs_reward_update = MyTools.BitFieldValue(state, 12);
        Common.facade.SendNotification("gm_player_gs_reward_update");

        ClientSocketState.gm_player_mail_update = MyTools.BitFieldValue(state, 14);
        ClientSocketState.gm_player_vote_update = MyTools.BitFieldValue(state, 21);
        Common.facade.SendNotification("gm_player_mail_update");

        ClientSocketState.gm_player_chest_update = MyTools.BitFieldValue(state, 16);
        Common.facade.SendNotification("gm_player_chest_update");

        ClientSocketState.gm_player_season_update = MyTools.BitFieldValue(state, 18);
        Common.facade.SendNotification("gm_player_season_update");

        ClientSocketState.gm_player_sys_notice_update = MyTools.BitFieldValue(state, 19);
        Common.facade.SendNotification("gm_player_sys_notice_update");
    }
}
