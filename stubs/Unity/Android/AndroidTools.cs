// Stand-in for the game's Java helper com.mm.she.AndroidTools: clipboard and web page calls do nothing; the photo picker
// shows nothing and reports the upload of the given file id through MsgToUnity, as the native side does.
using System.Text.Json;
using com.unity3d.player;

namespace com.mm.she
{
	internal static class AndroidTools
	{
		public static void openPhoto(string appId, string bucket, string sign, string fileId, int quality, int width)
		{
			var data = new { download_url = "http://127.0.0.1/" + bucket + "/" + fileId, fileid = fileId };
			UnityPlayer.UnitySendMessage("MsgToUnity", "AndroidUploadPhotoResult", JsonSerializer.Serialize(new { code = 0, message = "SUCCESS", data }));
		}
	}
}
