/*
 * Receives string messages from native iOS and Android code and re-broadcasts them as
 * Common.facade notifications. Some handlers pass the string on as the body, while others use it
 * only to pick a notification or ignore it.
 */
using UnityEngine;
public class MsgToUnity : MonoBehaviour
{
    /// <summary>
    /// 视频上传图片的结果
    /// </summary>
    /// <param name="code">1成功 -1失败</param>
    private void AndroidUploadPhotoResult(string code)
    {
        Common.facade.SendNotification("vv_photo_upload_back", code);
    }
    private void IOSUploadPhotoResult(string code)
    {
        Common.facade.SendNotification("vv_photo_upload_back", code);
    }


    /// <summary>
    /// 改变网络的状态
    /// </summary>
    /// <param name="state">1可用 -1不可用</param>
    private void IOSNetState(string state)
    {

    }

    /// <summary>
    /// 上传语音的结果
    /// </summary>
    private void IOSUploadVoiceResult(string code)
    {

    }

    /// <summary>
    /// 上传游戏的进度
    /// </summary>
    private void UploadApkProgress(string progress)
    {
        Common.facade.SendNotification("gm_upload_apk_progress", progress);
    }

    /// <summary>
    /// 判断文件是否存在
    /// </summary>
    private void IsApkFileExist(string isexist)
    {
        Common.facade.SendNotification("gm_show_upload_apk", isexist);
    }

    /// <summary>
    /// sd卡不支持
    /// </summary>
    private void SDNotSupport(string notok)
    {
        // The argument is not used; the notification name alone carries the result.
        Common.facade.SendNotification("gm_sd_not_support_apk");
    }

    public void hasMicPermission(string result)
    {
        // The result argument is ignored, so every call reports the permission as granted.
        Common.facade.SendNotification("gm_has_permission");
    }


    public void checkAudio(string result)
    {
        // Only the exact, case-sensitive string "true" counts as granted. Anything else, including
        // "True", sends the not-permitted notification.
        if (result.Equals("true"))
        {
            Common.facade.SendNotification("gm_has_permission");
        }
        else
        {
            Common.facade.SendNotification("gm_has_not_permission");
        }
    }
}
