/// <summary>
/// Holds one string constant per notification name, each valued "remote_notice_" followed by the
/// constant's own name; for example, PingBack is "remote_notice_PingBack". Most names match a
/// decoder class in RemoteDecoders with the leading RD removed. They are listed broadly in the
/// numeric order of the codes those decoders are registered under. Because they are const, the
/// strings are copied into every assembly that uses them when it is compiled, so changing a value
/// means rebuilding those callers as well.
/// </summary>
public class RemoteNotification
{
	/// <summary>
	/// Codes 0 to 108 in RemoteDecoders. Code 6 has no decoder there, so no name sits between
	/// RoleInfoBack (5) and BeginPlayBack (7).
	/// </summary>
	public const string PingBack = "remote_notice_PingBack";
	public const string LoginBack = "remote_notice_LoginBack";
	public const string CreateRoleBack = "remote_notice_CreateRoleBack";
	public const string NewUserPush = "remote_notice_NewUserPush";
	public const string BindRoleBack = "remote_notice_BindRoleBack";
	public const string RoleInfoBack = "remote_notice_RoleInfoBack";
	public const string BeginPlayBack = "remote_notice_BeginPlayBack";
	public const string ChangePicBack = "remote_notice_ChangePicBack";
	public const string GetRankBack = "remote_notice_GetRankBack";
	public const string GetOtherRoleBack = "remote_notice_GetOtherRoleBack";
	public const string GetServerIdBack = "remote_notice_GetServerIdBack";
	public const string GetNicknameBack = "remote_notice_GetNicknameBack";
	public const string JoinBattleBack = "remote_notice_JoinBattleBack";
	public const string ChangePassword = "remote_notice_ChangePassword";
	public const string QuitGameBack = "remote_notice_QuitGameBack";
	public const string SessionExpire = "remote_notice_SessionExpire";
	public const string RefreshRoleInfoBack = "remote_notice_RefreshRoleInfoBack";
	public const string RefreshCharacterBack = "remote_notice_RefreshCharacterBack";
	public const string GetShareBack = "remote_notice_GetShareBack";
	public const string GetShareCoinBack = "remote_notice_GetShareCoinBack";
	public const string ChangeSexBack = "remote_notice_ChangeSexBack";
	public const string ChangeDiyPicIdBack = "remote_notice_ChangeDiyPicIdBack";
	public const string ChangeNickNameBack = "remote_notice_ChangeNickNameBack";
	public const string ChangeCosDiyPicIdBack = "remote_notice_ChangeCosDiyPicIdBack";
	public const string GetPingbiListBack = "remote_notice_GetPingbiListBack";
	public const string PingbiListOptionBack = "remote_notice_PingbiListOptionBack";
	public const string GetNewPingbiListBack = "remote_notice_GetNewPingbiListBack";
	public const string SetAddrBack = "remote_notice_SetAddrBack";
	/// <summary>
	/// GameEnd and PlayerDead, codes 107 and 108, carry no Back suffix, matching their decoder
	/// classes RDGameEnd and RDPlayerDead.
	/// </summary>
	public const string GameEnd = "remote_notice_GameEnd";
	public const string PlayerDead = "remote_notice_PlayerDead";
	/// <summary>
	/// Codes 200 to 204 come first, then their counterparts 216 to 219, then 220 and 221.
	/// </summary>
	public const string GetDoubleFriendABack = "remote_notice_GetDoubleFriendABack";
	public const string GetFriendBack = "remote_notice_GetFriendBack";
	public const string GetFansBack = "remote_notice_GetFansBack";
	public const string GetChourenBack = "remote_notice_GetChourenBack";
	public const string GuanzhuBack = "remote_notice_GuanzhuBack";
	public const string GetNewDoubleFriendABack = "remote_notice_GetNewDoubleFriendABack";
	public const string GetNewFriendBack = "remote_notice_GetNewFriendBack";
	public const string GetNewFansBack = "remote_notice_GetNewFansBack";
	public const string GetNewChourenBack = "remote_notice_GetNewChourenBack";
	public const string DeleteGuanzhuBack = "remote_notice_DeleteGuanzhuBack";
	public const string SendGuanzhuInfo = "remote_notice_SendGuanzhuInfo";
	/// <summary>
	/// Codes 301 and 302, followed by 400, 500 and 501.
	/// </summary>
	public const string BuyPicBack = "remote_notice_BuyPicBack";
	public const string SellItemBack = "remote_notice_SellItemBack";
	public const string ChangeIpStateBack = "remote_notice_ChangeIpStateBack";
	public const string SelectRoleBack = "remote_notice_SelectRoleBack";
	public const string SelectRoleByIdBack = "remote_notice_SelectRoleByIdBack";
	/// <summary>
	/// Codes 600 to 603.
	/// </summary>
	public const string ChatBack = "remote_notice_ChatBack";
	public const string ChatListBack = "remote_notice_ChatListBack";
	public const string GetChatCountBack = "remote_notice_GetChatCountBack";
	public const string SendPrivateChatBack = "remote_notice_SendPrivateChatBack";
	/// <summary>
	/// Codes 997 to 999, the highest codes below the 1000 block.
	/// </summary>
	public const string ProdutionListBack = "remote_notice_ProdutionListBack";
	public const string IAPVerifyOrderBack = "remote_notice_IAPVerifyOrderBack";
	public const string ThirdOrderBack = "remote_notice_ThirdOrderBack";
	/// <summary>
	/// Codes 1000, 1001, 1002, 1006, 1007 and 1008, in that order.
	/// </summary>
	public const string PushRoomInfo = "remote_notice_PushRoomInfo";
	public const string EnterRoomBack = "remote_notice_EnterRoomBack";
	public const string ResendEnterRoom = "remote_notice_ResendEnterRoom";
	public const string WatchGame = "remote_notice_WatchGame";
	public const string WatcherNum = "remote_notice_WatcherNum";
	public const string ReconectBack = "remote_notice_ReconectBack";
	/// <summary>
	/// Codes 1101 to 1104.
	/// </summary>
	public const string GetItemPackageBack = "remote_notice_GetItemPackageBack";
	public const string EvoLutionBack = "remote_notice_EvoLutionBack";
	public const string GetHechengItemBack = "remote_notice_GetHechengItemBack";
	public const string ComposeSkin = "remote_notice_ComposeSkin";
	/// <summary>
	/// Codes 1301, 1302, 1303 and 1305. Code 1304 has neither a decoder nor a name.
	/// </summary>
	public const string BuyCoinBack = "remote_notice_BuyCoinBack";
	public const string GetMagicBoxBack = "remote_notice_GetMagicBoxBack";
	public const string BuyMagicBoxBack = "remote_notice_BuyMagicBoxBack";
	public const string GetFristRewardBack = "remote_notice_GetFristRewardBack";
	/// <summary>
	/// Codes 1401 to 1405, then 1408 to 1413.
	/// </summary>
	public const string GetValidationBack = "remote_notice_GetValidationBack";
	public const string SubmitValidationBack = "remote_notice_SubmitValidationBack";
	public const string SubmitPasswordBack = "remote_notice_SubmitPasswordBack";
	public const string BindValidationBack = "remote_notice_BindValidationBack";
	public const string RegisterValidationBack = "remote_notice_RegisterValidationBack";
	public const string GetRemoveBindCodeBack = "remote_notice_GetRemoveBindCodeBack";
	public const string SendRemoveBindCodeBack = "remote_notice_SendRemoveBindCodeBack";
	public const string SendNewAccountIdBack = "remote_notice_SendNewAccountIdBack";
	public const string SendNewAccountIdCodeBack = "remote_notice_SendNewAccountIdCodeBack";
	public const string Bind4399AccountBack = "remote_notice_Bind4399AccountBack";
	public const string LoginSignBack = "remote_notice_LoginSignBack";
	/// <summary>
	/// Codes 1501 to 1507, seven in a row with no gap.
	/// </summary>
	public const string GetSignBack = "remote_notice_GetSignBack";
	public const string GetSignRewardBack = "remote_notice_GetSignRewardBack";
	public const string GetNewSignBack = "remote_notice_GetNewSignBack";
	public const string GetNewSignRewardBack = "remote_notice_GetNewSignRewardBack";
	public const string RetroactiveSignBack = "remote_notice_RetroactiveSignBack";
	public const string GetSignCountInfoBack = "remote_notice_GetSignCountInfoBack";
	public const string GetSignCountRewardBack = "remote_notice_GetSignCountRewardBack";
	/// <summary>
	/// Codes 1601 to 1605.
	/// </summary>
	public const string SendSmallRadioInfo = "remote_notice_SendSmallRadioInfo";
	public const string BuyRadioBack = "remote_notice_BuyRadioBack";
	public const string SendPicRadioInfo = "remote_notice_SendPicRadioInfo";
	public const string SendSystemRadioInfo = "remote_notice_SendSystemRadioInfo";
	public const string SendSystemNoticeInfoBack = "remote_notice_SendSystemNoticeInfoBack";
	/// <summary>
	/// Codes 1701 to 1704.
	/// </summary>
	public const string GetMailListBack = "remote_notice_GetMailListBack";
	public const string GetMailInfoBack = "remote_notice_GetMailInfoBack";
	public const string GetAttachmentBack = "remote_notice_GetAttachmentBack";
	public const string DeleteMailBack = "remote_notice_DeleteMailBack";
	/// <summary>
	/// Codes 1802 to 1807. Code 1801 has no decoder and no name.
	/// </summary>
	public const string DianzanBack = "remote_notice_DianzanBack";
	public const string SendFlowerBack = "remote_notice_SendFlowerBack";
	public const string GetFlowerFromBack = "remote_notice_GetFlowerFromBack";
	public const string GetSendFlowerRankBack = "remote_notice_GetSendFlowerRankBack";
	public const string BuyFlowerBack = "remote_notice_BuyFlowerBack";
	public const string FlowerStateBack = "remote_notice_FlowerStateBack";
	/// <summary>
	/// Codes 1901 to 1904. GetTSTCode and UploadSuccess have no Back suffix, and neither do their
	/// decoder classes.
	/// </summary>
	public const string GetTSTCode = "remote_notice_GetTSTCode";
	public const string UploadSuccess = "remote_notice_UploadSuccess";
	public const string DeleteDiyPicIdBack = "remote_notice_DeleteDiyPicIdBack";
	public const string GetReplacePhotoWallBack = "remote_notice_GetReplacePhotoWallBack";
	/// <summary>
	/// Codes 2001 to 2005.
	/// </summary>
	public const string GetSeasonInfoBack = "remote_notice_GetSeasonInfoBack";
	public const string GetSeasonRankBack = "remote_notice_GetSeasonRankBack";
	public const string GetDailyRankBack = "remote_notice_GetDailyRankBack";
	public const string GetWeekRankBack = "remote_notice_GetWeekRankBack";
	public const string GetDianzanRankBack = "remote_notice_GetDianzanRankBack";
	/// <summary>
	/// Codes 2301 and 2302, then 2601 to 2605.
	/// </summary>
	public const string GetNewPicListBack = "remote_notice_GetNewPicListBack";
	public const string BuyItemShopBack = "remote_notice_BuyItemShopBack";
	public const string SendFeedbackBack = "remote_notice_SendFeedbackBack";
	public const string GetVoteInterfaceBack = "remote_notice_GetVoteInterfaceBack";
	public const string VoteResultBack = "remote_notice_VoteResultBack";
	public const string GetVoteInfoBack = "remote_notice_GetVoteInfoBack";
	public const string DoubleFriendPingbiBack = "remote_notice_DoubleFriendPingbiBack";
	/// <summary>
	/// Codes 3000 and 3001, then 4003 and 4004.
	/// </summary>
	public const string GameInitBack = "remote_notice_GameInitBack";
	public const string VersionBack = "remote_notice_VersionBack";
	public const string PlatfromLoginBack = "remote_notice_PlatfromLoginBack";
	public const string PlatfromCreateRoleBack = "remote_notice_PlatfromCreateRoleBack";
	/// <summary>
	/// Codes 5000, 5001, 5002, 5005 and 5006. Code 5007 is registered with them in RemoteDecoders,
	/// but its name DanjiRecordBack sits at the end of this class.
	/// </summary>
	public const string SnakeBeginPlayBack = "remote_notice_SnakeBeginPlayBack";
	public const string SnakeNewUserPush = "remote_notice_SnakeNewUserPush";
	public const string SnakeFrameUpdate = "remote_notice_SnakeFrameUpdate";
	public const string SnakeMyKillNum = "remote_notice_SnakeMyKillNum";
	public const string SnakeBornWudi = "remote_notice_SnakeBornWudi";
	/// <summary>
	/// SnakeWatherNum and SendFlowerBroadCast have no handler registered under a
	/// matching name in RemoteDecoders; WatcherNum is the name used for code 1007.
	/// </summary>
	public const string SnakeWatherNum = "remote_notice_SnakeWatherNum";
	/// <summary>
	/// Codes 6001 and 6002.
	/// </summary>
	public const string GetTouhuanListBack = "remote_notice_GetTouhuanListBack";
	public const string ChangeTouhuanBack = "remote_notice_ChangeTouhuanBack";
	public const string SendFlowerBroadCast = "remote_notice_SendFlowerBroadCast";
	/// <summary>
	/// Code 5007. It is listed after the 6000 block here, although it is registered with the 5000
	/// block.
	/// </summary>
	public const string DanjiRecordBack = "remote_notice_DanjiRecordBack";
}
