/*
 * Turns each reply frame into a notice. GameServer.Update looks the msgId up in
 * RemoteDecoders.messageDic and calls Execute with the frame's reader, which ReadFrame has already
 * moved past the msgId, error code and state ints. A decoder built on RemoteDecoder<T> makes a new
 * T and lets RemoteCodec.ReadStruct fill its slots from the remaining bytes, while a decoder on
 * plain RemoteDecoder reads nothing. Either way the result goes out through Common.facade under a
 * notice name taken from the decoder's own class name.
 */
using PokeSockets;

/// <summary>
/// Decodes a reply into a RemoteMessageVO (MsgData null for a reply with no body class) and sends
/// it as the notice RemoteNotification.Xxx of decoder RDXxx; a reply with an error code may come
/// with an empty body.
/// </summary>
public class RemoteDecoder : IRemoteMessage
{
	/// <summary>
	/// Set once in the constructor and reused for every reply this decoder instance handles.
	/// </summary>
	private string notice;

	public RemoteDecoder()
	{
		// Substring(2) drops the first two characters of the runtime class name, so RDGameEnd
		// sends "remote_notice_GameEnd". Renaming a decoder class renames its notice.
		notice = "remote_notice_" + GetType().Name.Substring(2);
	}

	/// <summary>
	/// Null means there is no body class: Execute then skips ReadStruct, and the listener gets the
	/// reader at the start of the body to read it itself.
	/// </summary>
	protected virtual IRemoteStruct CreateStruct()
	{
		return null;
	}

	public void Execute(int msgId, int errorCode, GBinaryReader reader)
	{
		// A new struct is needed for each reply because ReadStruct replaces each tag in the slot
		// array with the value it reads. A reused instance would hold values instead of tags at
		// its slots.
		IRemoteStruct st = CreateStruct();
		// With an empty body, as an error reply may have, the struct is still sent, but its slots
		// keep their tag strings such as "int". A listener therefore has to check ErrorCode before
		// reading them.
		if (st != null && reader.Remaining > 0) {
			RemoteCodec.ReadStruct(reader, st);
		}
		// The error code is passed on as received; nothing here branches on it.
		RemoteMessageVO vo = new RemoteMessageVO(msgId, errorCode, st);
		// Because it is attached after ReadStruct, the reader sits just past the struct's bytes,
		// so any trailing body bytes are still there for the listener.
		vo.reader = reader;
		// Called from GameServer.Update, so this runs on Unity's main thread, one reply after
		// another in arrival order.
		Common.facade.SendNotification(notice, vo);
	}
}

/// <summary>
/// The new() constraint is what lets CreateStruct build a T for each reply; each subclass below
/// only names its body class.
/// </summary>
public class RemoteDecoder<T> : RemoteDecoder where T : IRemoteStruct, new()
{
	protected override IRemoteStruct CreateStruct()
	{
		return new T();
	}
}

/// <summary>
/// RDPingBack and the other decoders on plain RemoteDecoder send MsgData null, with the reader at
/// the start of the body.
/// </summary>
public class RDPingBack : RemoteDecoder {}
public class RDLoginBack : RemoteDecoder<GS2CLoginBack> {}
public class RDCreateRoleBack : RemoteDecoder<GS2CCreateRoleBack> {}
public class RDNewUserPush : RemoteDecoder {}
public class RDBindRoleBack : RemoteDecoder<GS2CBindRoleBack> {}
public class RDRoleInfoBack : RemoteDecoder<GS2CRoleInfoBack> {}
public class RDBeginPlayBack : RemoteDecoder {}
public class RDChangePicBack : RemoteDecoder<GS2CChangePicBack> {}
public class RDGetRankBack : RemoteDecoder<GS2CGetRankBack> {}
public class RDGetOtherRoleBack : RemoteDecoder<GS2CGetOtherRoleBack> {}
public class RDGetServerIdBack : RemoteDecoder<GS2CGetServerIdBack> {}
public class RDGetNicknameBack : RemoteDecoder<GS2CGetNicknameBack> {}
public class RDJoinBattleBack : RemoteDecoder {}
/// <summary>
/// The notice name follows the class name exactly, so this one is "remote_notice_ChangePassword",
/// with no Back suffix.
/// </summary>
public class RDChangePassword : RemoteDecoder<GS2CChangePassword> {}
public class RDQuitGameBack : RemoteDecoder {}
public class RDSessionExpire : RemoteDecoder<GS2CSessionExpire> {}
public class RDRefreshRoleInfoBack : RemoteDecoder<GS2CRefreshRoleInfoBack> {}
public class RDRefreshCharacterBack : RemoteDecoder<GS2CRefreshCharacterBack> {}
public class RDGetShareBack : RemoteDecoder<GS2CGetShareBack> {}
public class RDGetShareCoinBack : RemoteDecoder {}
public class RDChangeSexBack : RemoteDecoder<GS2CChangeSexBack> {}
public class RDChangeDiyPicIdBack : RemoteDecoder<GS2CChangeDiyPicIdBack> {}
public class RDChangeNickNameBack : RemoteDecoder<GS2CChangeNickNameBack> {}
public class RDChangeCosDiyPicIdBack : RemoteDecoder<GS2CChangeCosDiyPicIdBack> {}
public class RDGetPingbiListBack : RemoteDecoder<GS2CGetPingbiListBack> {}
public class RDPingbiListOptionBack : RemoteDecoder<GS2CPingbiListOptionBack> {}
public class RDGetNewPingbiListBack : RemoteDecoder<GS2CGetNewPingbiListBack> {}
public class RDSetAddrBack : RemoteDecoder<GS2CSetAddrBack> {}
/// <summary>
/// Their notices are "remote_notice_GameEnd" and "remote_notice_PlayerDead", each carrying a filled
/// body struct.
/// </summary>
public class RDGameEnd : RemoteDecoder<GS2CGameEnd> {}
public class RDPlayerDead : RemoteDecoder<GS2CPlayerDead> {}
public class RDGetDoubleFriendABack : RemoteDecoder<GS2CGetDoubleFriendABack> {}
public class RDGetFriendBack : RemoteDecoder<GS2CGetFriendBack> {}
public class RDGetFansBack : RemoteDecoder<GS2CGetFansBack> {}
public class RDGetChourenBack : RemoteDecoder<GS2CGetChourenBack> {}
public class RDGuanzhuBack : RemoteDecoder<GS2CGuanzhuBack> {}
public class RDGetNewDoubleFriendABack : RemoteDecoder<GS2CGetNewDoubleFriendABack> {}
public class RDGetNewFriendBack : RemoteDecoder<GS2CGetNewFriendBack> {}
public class RDGetNewFansBack : RemoteDecoder<GS2CGetNewFansBack> {}
public class RDGetNewChourenBack : RemoteDecoder<GS2CGetNewChourenBack> {}
public class RDDeleteGuanzhuBack : RemoteDecoder<GS2CDeleteGuanzhuBack> {}
public class RDSendGuanzhuInfo : RemoteDecoder<GS2CSendGuanzhuInfo> {}
public class RDBuyPicBack : RemoteDecoder<GS2CBuyPicBack> {}
public class RDSellItemBack : RemoteDecoder<GS2CSellItemBack> {}
public class RDChangeIpStateBack : RemoteDecoder<GS2CChangeIpStateBack> {}
public class RDSelectRoleBack : RemoteDecoder<GS2CSelectRoleBack> {}
public class RDSelectRoleByIdBack : RemoteDecoder<GS2CSelectRoleByIdBack> {}
public class RDChatBack : RemoteDecoder<GS2CChatBack> {}
public class RDChatListBack : RemoteDecoder<GS2CChatListBack> {}
public class RDGetChatCountBack : RemoteDecoder<GS2CGetChatCountBack> {}
public class RDSendPrivateChatBack : RemoteDecoder<GS2CSendPrivateChatBack> {}
/// <summary>
/// The spelling ProdutionList is part of the notice name, so listeners need that same spelling.
/// </summary>
public class RDProdutionListBack : RemoteDecoder<GS2CProdutionListBack> {}
public class RDIAPVerifyOrderBack : RemoteDecoder<GS2CIAPVerifyOrderBack> {}
public class RDThirdOrderBack : RemoteDecoder<GS2CThirdOrderBack> {}
public class RDPushRoomInfo : RemoteDecoder<GS2CPushRoomInfo> {}
public class RDEnterRoomBack : RemoteDecoder<GS2CEnterRoomBack> {}
public class RDResendEnterRoom : RemoteDecoder<GS2CResendEnterRoom> {}
public class RDWatchGame : RemoteDecoder<GS2CWatchGame> {}
public class RDWatcherNum : RemoteDecoder<GS2CWatcherNum> {}
/// <summary>
/// Bodyless, like RDJoinBattleBack and RDQuitGameBack: a reconnect reply's notice carries MsgData
/// null, and whatever body bytes came are left in the reader.
/// </summary>
public class RDReconectBack : RemoteDecoder {}
public class RDGetItemPackageBack : RemoteDecoder<GS2CGetItemPackageBack> {}
public class RDEvoLutionBack : RemoteDecoder<GS2CEvoLutionBack> {}
public class RDGetHechengItemBack : RemoteDecoder<GS2CGetHechengItemBack> {}
public class RDComposeSkin : RemoteDecoder<GS2CComposeSkin> {}
public class RDBuyCoinBack : RemoteDecoder<GS2CBuyCoinBack> {}
public class RDGetMagicBoxBack : RemoteDecoder<GS2CGetMagicBoxBack> {}
public class RDBuyMagicBoxBack : RemoteDecoder<GS2CBuyMagicBoxBack> {}
public class RDGetFristRewardBack : RemoteDecoder<GS2CGetFristRewardBack> {}
public class RDGetValidationBack : RemoteDecoder {}
public class RDSubmitValidationBack : RemoteDecoder<GS2CSubmitValidationBack> {}
public class RDSubmitPasswordBack : RemoteDecoder<GS2CSubmitPasswordBack> {}
public class RDBindValidationBack : RemoteDecoder<GS2CBindValidationBack> {}
public class RDRegisterValidationBack : RemoteDecoder<GS2CRegisterValidationBack> {}
public class RDGetRemoveBindCodeBack : RemoteDecoder<GS2CGetRemoveBindCodeBack> {}
public class RDSendRemoveBindCodeBack : RemoteDecoder<GS2CSendRemoveBindCodeBack> {}
public class RDSendNewAccountIdBack : RemoteDecoder<GS2CSendNewAccountIdBack> {}
public class RDSendNewAccountIdCodeBack : RemoteDecoder<GS2CSendNewAccountIdCodeBack> {}
public class RDBind4399AccountBack : RemoteDecoder<GS2CBind4399AccountBack> {}
public class RDLoginSignBack : RemoteDecoder<GS2CLoginSignBack> {}
/// <summary>
/// RDGetSignBack and RDGetSignRewardBack are bodyless, while their RDGetNewSign counterparts below
/// have body classes.
/// </summary>
public class RDGetSignBack : RemoteDecoder {}
public class RDGetSignRewardBack : RemoteDecoder {}
public class RDGetNewSignBack : RemoteDecoder<GS2CGetNewSignBack> {}
public class RDGetNewSignRewardBack : RemoteDecoder<GS2CGetNewSignRewardBack> {}
public class RDRetroactiveSignBack : RemoteDecoder<GS2CRetroactiveSignBack> {}
public class RDGetSignCountInfoBack : RemoteDecoder<GS2CGetSignCountInfoBack> {}
public class RDGetSignCountRewardBack : RemoteDecoder<GS2CGetSignCountRewardBack> {}
public class RDSendSmallRadioInfo : RemoteDecoder<GS2CSendSmallRadioInfo> {}
public class RDBuyRadioBack : RemoteDecoder<GS2CBuyRadioBack> {}
public class RDSendPicRadioInfo : RemoteDecoder<GS2CSendPicRadioInfo> {}
public class RDSendSystemRadioInfo : RemoteDecoder<GS2CSendSystemRadioInfo> {}
public class RDSendSystemNoticeInfoBack : RemoteDecoder<GS2CSendSystemNoticeInfoBack> {}
public class RDGetMailListBack : RemoteDecoder<GS2CGetMailListBack> {}
public class RDGetMailInfoBack : RemoteDecoder<GS2CGetMailInfoBack> {}
public class RDGetAttachmentBack : RemoteDecoder<GS2CGetAttachmentBack> {}
public class RDDeleteMailBack : RemoteDecoder<GS2CDeleteMailBack> {}
public class RDDianzanBack : RemoteDecoder<GS2CDianzanBack> {}
public class RDSendFlowerBack : RemoteDecoder<GS2CSendFlowerBack> {}
public class RDGetFlowerFromBack : RemoteDecoder<GS2CGetFlowerFromBack> {}
public class RDGetSendFlowerRankBack : RemoteDecoder<GS2CGetSendFlowerRankBack> {}
public class RDBuyFlowerBack : RemoteDecoder<GS2CBuyFlowerBack> {}
public class RDFlowerStateBack : RemoteDecoder<GS2CFlowerStateBack> {}
public class RDGetTSTCode : RemoteDecoder<GS2CGetTSTCode> {}
public class RDUploadSuccess : RemoteDecoder<GS2CUploadSuccess> {}
public class RDDeleteDiyPicIdBack : RemoteDecoder<GS2CDeleteDiyPicIdBack> {}
public class RDGetReplacePhotoWallBack : RemoteDecoder<GS2CGetReplacePhotoWallBack> {}
public class RDGetSeasonInfoBack : RemoteDecoder<GS2CGetSeasonInfoBack> {}
public class RDGetSeasonRankBack : RemoteDecoder<GS2CGetSeasonRankBack> {}
public class RDGetDailyRankBack : RemoteDecoder<GS2CGetDailyRankBack> {}
public class RDGetWeekRankBack : RemoteDecoder<GS2CGetWeekRankBack> {}
public class RDGetDianzanRankBack : RemoteDecoder<GS2CGetDianzanRankBack> {}
public class RDGetNewPicListBack : RemoteDecoder<GS2CGetNewPicListBack> {}
public class RDBuyItemShopBack : RemoteDecoder<GS2CBuyItemShopBack> {}
public class RDSendFeedbackBack : RemoteDecoder<GS2CSendFeedbackBack> {}
public class RDGetVoteInterfaceBack : RemoteDecoder<GS2CGetVoteInterfaceBack> {}
/// <summary>
/// Bodyless: a listener of this notice reads any result from vo.reader itself.
/// </summary>
public class RDVoteResultBack : RemoteDecoder {}
public class RDGetVoteInfoBack : RemoteDecoder<GS2CGetVoteInfoBack> {}
public class RDDoubleFriendPingbiBack : RemoteDecoder<GS2CDoubleFriendPingbiBack> {}
public class RDGameInitBack : RemoteDecoder<GS2CGameInitBack> {}
/// <summary>
/// These three also send MsgData null; only the msgId, error code and reader reach the listener.
/// </summary>
public class RDVersionBack : RemoteDecoder {}
public class RDPlatfromLoginBack : RemoteDecoder {}
public class RDPlatfromCreateRoleBack : RemoteDecoder {}
/// <summary>
/// The snake decoders feed the remote_notice_Snake* names of ListenNoticeDefine, and each frame
/// update is decoded into a new GS2CSnakeFrameUpdate.
/// </summary>
public class RDSnakeBeginPlayBack : RemoteDecoder<GS2CSnakeBeginPlayBack> {}
public class RDSnakeNewUserPush : RemoteDecoder<GS2CSnakeNewUserPush> {}
public class RDSnakeFrameUpdate : RemoteDecoder<GS2CSnakeFrameUpdate> {}
public class RDSnakeMyKillNum : RemoteDecoder<GS2CSnakeMyKillNum> {}
public class RDSnakeBornWudi : RemoteDecoder<GS2CSnakeBornWudi> {}
public class RDDanjiRecordBack : RemoteDecoder<GS2CDanjiRecordBack> {}
public class RDGetTouhuanListBack : RemoteDecoder<GS2CGetTouhuanListBack> {}
/// <summary>
/// A reply reaches its decoder only if messageDic maps its msgId to an instance; otherwise
/// GameServer.Update logs "no decoder for reply" and drops the frame.
/// </summary>
public class RDChangeTouhuanBack : RemoteDecoder<GS2CChangeTouhuanBack> {}
