/*
 * Builds and holds one shared table that maps integer message codes to IRemoteMessage decoder
 * instances. The table lives in a static field and is filled the first time messageDic is read, so
 * callers need not call registerDecoder first. Calling registerDecoder directly replaces the whole
 * table with new instances. Each code maps to one object that is created when the table is built
 * and returned for every lookup of that code, so any state an instance keeps carries over between
 * uses.
 */
using System.Collections.Generic;


public class RemoteDecoders
{

	/// <summary>
	/// Null until the first read of messageDic or the first call of registerDecoder. After that it
	/// points at the most recently built table.
	/// </summary>
	static Dictionary<int, IRemoteMessage> mMessageDic;

	/// <summary>
	/// Every member is static, so an instance holds nothing and the table is reached through the
	/// class itself.
	/// </summary>
	public RemoteDecoders ()
	{
	}

	/// <summary>
	/// The null check runs registerDecoder on first use, and every later read returns the same
	/// dictionary object until registerDecoder runs again. A code with no entry, such as 6 or 14,
	/// throws KeyNotFoundException through the indexer, so a caller that may meet unknown codes
	/// needs TryGetValue or ContainsKey.
	/// </summary>
	public static Dictionary<int, IRemoteMessage> messageDic {
		get {
			if (mMessageDic == null) {
				registerDecoder ();				
			}
			return mMessageDic;
		}
	}

	/// <summary>
	/// Creates a fresh dictionary and fills it with one decoder per code. Codes are sparse and
	/// grouped in blocks, for example 0 to 108, 200 to 221 and 5000 to 5007. Entries are set with
	/// the indexer rather than Add, so writing the same code twice keeps the later decoder instead
	/// of throwing.
	/// </summary>
	public static void registerDecoder ()
	{
		// This assignment must come before the writes below, because they go through the
		// messageDic property. Without it the property would see a null field and call
		// registerDecoder again, recursing without end. Code still holding the previous dictionary
		// keeps it, since the field is replaced rather than cleared.
		mMessageDic = new Dictionary<int, IRemoteMessage> ();

		// Each line creates a new decoder object, so the table owns exactly one instance per code,
		// and the number is the key a caller looks up.
		messageDic [0] = new RDPingBack ();
		messageDic [1] = new RDLoginBack ();
		messageDic [2] = new RDCreateRoleBack ();
		messageDic [3] = new RDNewUserPush ();
		messageDic [4] = new RDBindRoleBack ();
		messageDic [5] = new RDRoleInfoBack ();
		messageDic [7] = new RDBeginPlayBack ();
		messageDic [8] = new RDChangePicBack ();
		messageDic [9] = new RDGetRankBack ();
		messageDic [10] = new RDGetOtherRoleBack ();
		messageDic [11] = new RDGetServerIdBack ();
		messageDic [12] = new RDGetNicknameBack ();
		messageDic [13] = new RDJoinBattleBack ();
		messageDic [16] = new RDChangePassword ();
		messageDic [27] = new RDQuitGameBack ();
		messageDic [28] = new RDSessionExpire ();
		messageDic [29] = new RDRefreshRoleInfoBack ();
		messageDic [31] = new RDRefreshCharacterBack ();
		messageDic [32] = new RDGetShareBack ();
		messageDic [34] = new RDGetShareCoinBack ();
		messageDic [35] = new RDChangeSexBack ();
		messageDic [36] = new RDChangeDiyPicIdBack ();
		messageDic [37] = new RDChangeNickNameBack ();
		messageDic [38] = new RDChangeCosDiyPicIdBack ();
		messageDic [39] = new RDGetPingbiListBack ();
		messageDic [40] = new RDPingbiListOptionBack ();
		messageDic [41] = new RDGetNewPingbiListBack ();
		messageDic [100] = new RDSetAddrBack ();
		messageDic [107] = new RDGameEnd ();
		messageDic [108] = new RDPlayerDead ();

		// Keys 200 to 221 skip 205 to 215, so lookups there find nothing.
		messageDic [200] = new RDGetDoubleFriendABack ();
		messageDic [201] = new RDGetFriendBack ();
		messageDic [202] = new RDGetFansBack ();
		messageDic [203] = new RDGetChourenBack ();
		messageDic [204] = new RDGuanzhuBack ();
		messageDic [216] = new RDGetNewDoubleFriendABack ();
		messageDic [217] = new RDGetNewFriendBack ();
		messageDic [218] = new RDGetNewFansBack ();
		messageDic [219] = new RDGetNewChourenBack ();
		messageDic [220] = new RDDeleteGuanzhuBack ();
		messageDic [221] = new RDSendGuanzhuInfo ();

		messageDic [301] = new RDBuyPicBack ();
		messageDic [302] = new RDSellItemBack ();
		messageDic [400] = new RDChangeIpStateBack ();
		messageDic [500] = new RDSelectRoleBack ();
		messageDic [501] = new RDSelectRoleByIdBack ();
		messageDic [600] = new RDChatBack ();
		messageDic [601] = new RDChatListBack ();
		messageDic [602] = new RDGetChatCountBack ();
		messageDic [603] = new RDSendPrivateChatBack ();

		messageDic [997] = new RDProdutionListBack ();
		messageDic [998] = new RDIAPVerifyOrderBack ();
		messageDic [999] = new RDThirdOrderBack ();

		messageDic [1000] = new RDPushRoomInfo (); 
		messageDic [1001] = new RDEnterRoomBack ();
		messageDic [1002] = new RDResendEnterRoom ();
		messageDic [1006] = new RDWatchGame ();
		messageDic [1007] = new RDWatcherNum ();
		messageDic [1008] = new RDReconectBack ();

		messageDic [1101] = new RDGetItemPackageBack ();
		messageDic [1102] = new RDEvoLutionBack ();
		messageDic [1103] = new RDGetHechengItemBack ();
		messageDic [1104] = new RDComposeSkin ();

		messageDic [1301] = new RDBuyCoinBack ();
		messageDic [1302] = new RDGetMagicBoxBack ();
		messageDic [1303] = new RDBuyMagicBoxBack ();
		messageDic [1305] = new RDGetFristRewardBack ();

		messageDic [1401] = new RDGetValidationBack ();
		messageDic [1402] = new RDSubmitValidationBack ();
		messageDic [1403] = new RDSubmitPasswordBack ();
		messageDic [1404] = new RDBindValidationBack ();
		messageDic [1405] = new RDRegisterValidationBack ();
		messageDic [1408] = new RDGetRemoveBindCodeBack ();
		messageDic [1409] = new RDSendRemoveBindCodeBack ();
		messageDic [1410] = new RDSendNewAccountIdBack ();
		messageDic [1411] = new RDSendNewAccountIdCodeBack ();
		messageDic [1412] = new RDBind4399AccountBack ();
		messageDic [1413] = new RDLoginSignBack ();

		messageDic [1501] = new RDGetSignBack ();
		messageDic [1502] = new RDGetSignRewardBack ();
		messageDic [1503] = new RDGetNewSignBack ();
		messageDic [1504] = new RDGetNewSignRewardBack ();
		messageDic [1505] = new RDRetroactiveSignBack ();
		messageDic [1506] = new RDGetSignCountInfoBack ();
		messageDic [1507] = new RDGetSignCountRewardBack ();

		messageDic [1601] = new RDSendSmallRadioInfo ();
		messageDic [1602] = new RDBuyRadioBack ();
		messageDic [1603] = new RDSendPicRadioInfo ();
		messageDic [1604] = new RDSendSystemRadioInfo ();
		messageDic [1605] = new RDSendSystemNoticeInfoBack ();

		messageDic [1701] = new RDGetMailListBack ();
		messageDic [1702] = new RDGetMailInfoBack ();
		messageDic [1703] = new RDGetAttachmentBack ();
		messageDic [1704] = new RDDeleteMailBack ();

		messageDic [1802] = new RDDianzanBack ();
		messageDic [1803] = new RDSendFlowerBack ();
		messageDic [1804] = new RDGetFlowerFromBack ();
		messageDic [1805] = new RDGetSendFlowerRankBack ();
		messageDic [1806] = new RDBuyFlowerBack ();
		messageDic [1807] = new RDFlowerStateBack ();

		messageDic [1901] = new RDGetTSTCode ();
		messageDic [1902] = new RDUploadSuccess ();
		messageDic [1903] = new RDDeleteDiyPicIdBack ();
		messageDic [1904] = new RDGetReplacePhotoWallBack ();

		messageDic [2001] = new RDGetSeasonInfoBack ();
		messageDic [2002] = new RDGetSeasonRankBack ();
		messageDic [2003] = new RDGetDailyRankBack ();
		messageDic [2004] = new RDGetWeekRankBack ();
		messageDic [2005] = new RDGetDianzanRankBack ();

		messageDic [2301] = new RDGetNewPicListBack ();
		messageDic [2302] = new RDBuyItemShopBack ();

		messageDic [2601] = new RDSendFeedbackBack ();
		messageDic [2602] = new RDGetVoteInterfaceBack ();
		messageDic [2603] = new RDVoteResultBack ();
		messageDic [2604] = new RDGetVoteInfoBack ();
		messageDic [2605] = new RDDoubleFriendPingbiBack ();

		messageDic [3000] = new RDGameInitBack ();
		messageDic [3001] = new RDVersionBack ();

		messageDic [4003] = new RDPlatfromLoginBack ();
		messageDic [4004] = new RDPlatfromCreateRoleBack ();

		// Keys 5000 to 5007 skip 5003 and 5004.
		messageDic [5000] = new RDSnakeBeginPlayBack ();
		messageDic [5001] = new RDSnakeNewUserPush ();
		messageDic [5002] = new RDSnakeFrameUpdate ();
		messageDic [5005] = new RDSnakeMyKillNum ();
		messageDic [5006] = new RDSnakeBornWudi ();
		messageDic [5007] = new RDDanjiRecordBack ();

		messageDic [6001] = new RDGetTouhuanListBack ();
		messageDic [6002] = new RDChangeTouhuanBack ();
	}
}
