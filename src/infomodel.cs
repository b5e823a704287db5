using System;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Game.FrameWork.Core;
using System.Collections;
using UnityEngine;


public class InfoModel : Model, INoticeResponder{
	public const string NAME = "InfoModel";
	private RoleVO mSelfRoleVO = new RoleVO();
	private RoleInfoVO mRoleInfoVO = new RoleInfoVO();
	private List<SeasonVO> mSeasonList = new List<SeasonVO>();
	private List<DiyChangeHeadVO> mDiyHeadList = new List<DiyChangeHeadVO>();
	private List<FlowerRankVO> mFlowerRankList = new List<FlowerRankVO>();
	private List<FlowerInfoVO> mFlowerInfoList = new List<FlowerInfoVO>();
	private List<SeasonRankVO> mSeasonRankList = new List<SeasonRankVO>();
	private SeasonRankVO mSelfSeasonRank = new SeasonRankVO();
	private Dictionary<int,int> mHeadKuangDic = new Dictionary<int, int>();
	private int mAdWatchNum;
	private int mAdWatchMaxNum;
	private int mAdWatchRmb;
	private string mAdSign = String.Empty;
	public string uploadFileId = String.Empty;
	//重置密码验证码
	private string code = String.Empty;
	//需要重置密码的账号
	private string resetAccId = String.Empty;
	public Queue<ReceiveFlowerVO> flowerTipList = new Queue<ReceiveFlowerVO>();
	public long lastRoleId = 0;
	private int mLeftTime = 0;
	public float leftTimeTick = 0;
	private bool isSessionExpire = false;
	private IList<string> _noticeList =
		new string[] {
		"pre_load_succ",
		"csvs_load_succ",
		"game_no_conention",
		"remote_notice_BindRoleBack",
		"remote_notice_RoleInfoBack",
		"remote_notice_ChangePicBack",
		"remote_notice_LoginBack",
		"remote_notice_GetNicknameBack",
		"remote_notice_CreateRoleBack",
		"remote_notice_GetOtherRoleBack",
		"remote_notice_ChangePassword",
		"remote_notice_SessionExpire",
		"remote_notice_RefreshRoleInfoBack",
		"remote_notice_RefreshCharacterBack",
		"remote_notice_ChangeIpStateBack",
		"remote_notice_GetServerIdBack",
		"remote_notice_GetValidationBack",
		"remote_notice_SubmitValidationBack",
		"remote_notice_SubmitPasswordBack",
		"remote_notice_GetShareCoinBack",
		"remote_notice_BindValidationBack",
		"remote_notice_RegisterValidationBack",
		"remote_notice_ChangeSexBack",
		"remote_notice_ChangeDiyPicIdBack",
		"remote_notice_ChangeCosDiyPicIdBack",
		"remote_notice_ChangeNickNameBack",
		"remote_notice_GetTSTCode",
		"remote_notice_DeleteDiyPicIdBack",
		"remote_notice_DianzanBack",
		"remote_notice_UploadSuccess",
		"remote_notice_GetReplacePhotoWallBack",
		"gm_get_ip_succ",
		"gm_get_lbs_succ",
		"vv_img_del",
		"vv_img_down",
		"GM_NEED_GET_LBS",
		"remote_notice_GameInitBack",
		"remote_notice_DoubleFriendPingbiBack",
		"remote_notice_GetRemoveBindCodeBack",
		"remote_notice_SendRemoveBindCodeBack",
		"remote_notice_SendNewAccountIdBack",
		"remote_notice_SendNewAccountIdCodeBack",
		"remote_notice_SendFlowerBack",
		"remote_notice_GetFlowerFromBack",
		"remote_notice_GetSendFlowerRankBack",
		"remote_notice_BuyFlowerBack",
		"remote_notice_FlowerStateBack",
		"remote_notice_GetSeasonRankBack",
		"remote_notice_GetDailyRankBack",
		"remote_notice_GetWeekRankBack",
		"remote_notice_GetSeasonInfoBack",
		"mm_top_show_tip",
		"remote_notice_Bind4399AccountBack",
		"remote_notice_LoginSignBack",
		"remote_notice_ChangeTouhuanBack",
		"remote_notice_GetTouhuanListBack",
		"jj_ios_login_with_account_finished"
	};

	#region Getter和Setter
	public RoleVO selfRoleVO{
		get { return mSelfRoleVO; }
	}

	public RoleInfoVO roleInfoVOSelect{
		get{return mRoleInfoVO;}
	}

	public List<SeasonVO> seasonList{
		get{return mSeasonList;}
	}

	public List<DiyChangeHeadVO> diyHeadList {
		get {
			return mDiyHeadList;
		}
	}

	public List<FlowerRankVO> flowerRankList {
		get {
			return mFlowerRankList;
		}
	}

	public List<FlowerInfoVO> flowerInfoList {
		get {
			return mFlowerInfoList;
		}
	}

	public List<SeasonRankVO> seasonRankList{
		get{return mSeasonRankList;}
	}

	public SeasonRankVO selfSeasonRank{
		get{return mSelfSeasonRank;}
	}

	public Dictionary<int,int> headKuangDic{
		get{return mHeadKuangDic;}
	}
	public int adWatchNum{
		get{return mAdWatchNum;}
	}

	public int adWatchMaxNum{
		get{return mAdWatchMaxNum;}
	}

	public int adWatchRmb{
		get{return mAdWatchRmb;}
	}

	public string adSgin{
		get{return mAdSign;}
	}

	public int leftTime{
		get{return mLeftTime;}
	}


	#endregion

	public InfoModel():base(){
		Common.facade.RegisterResponder(this);
	}

	#region INoticeResponder成员
	public IList<string> NotificationList(){
		return _noticeList;
	}

	public void NotifyHandler(INotification note){
		switch (note.Type) {
		case "pre_load_succ":
			initGameData();
			break;
		case "csvs_load_succ":
			checkLogin();
			break;
		case "remote_notice_BindRoleBack":
			onBindRoleBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_RoleInfoBack":
			onRoleInfoBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_ChangePicBack":
			onChangePicBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_LoginBack":
			onLoginBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetNicknameBack":
			onGetNicknameBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_CreateRoleBack":
			onCreateRoleBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetOtherRoleBack":
			onGetOtherRoleBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_ChangePassword":
			onChangePassword(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_SessionExpire":
			onSessionExpire(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_RefreshRoleInfoBack":
			onRefreshRoleInfoBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_RefreshCharacterBack":
			onRefreshCharacterBack(note.Body as RemoteMessageVO);
			break;
		case "game_no_conention":
			onContention();
			break;
		case "remote_notice_ChangeIpStateBack":
			onChangeIpStateBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetServerIdBack":
			onGetServerIdBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetValidationBack":
			onGetValidationBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_SubmitValidationBack":
			onSubmitValidationBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_SubmitPasswordBack":
			onSubmitPasswordBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_BindValidationBack":
			onBindValidationBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_RegisterValidationBack":
			onRegisterValidationBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_ChangeSexBack":
			onChangeSexBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_ChangeDiyPicIdBack":
			onChangeDiyPicIdBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_ChangeNickNameBack":
			onChangeNickNameBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetTSTCode":
			onGetTSTCode(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_DeleteDiyPicIdBack":
			onDeleteDiyPicIdBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_ChangeCosDiyPicIdBack":
			onChangeCosDiyPicIdBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_DianzanBack":
			onDianzanBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_UploadSuccess":
			onUploadSuccess(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetReplacePhotoWallBack":
			onGetReplacePhotoWallBack(note.Body as RemoteMessageVO);
			break;
		case "gm_get_ip_succ":
			ongetIpSucc ();
			break;
		case "GM_NEED_GET_LBS":
			onNeedGetLbs ();
			break;
		case "gm_get_lbs_succ":
			onGetLbsSucc ();
			break;
		case "vv_img_del":
			onDel (note.Body as string);
			break;
		case "vv_img_down":
			onDown (note.Body as string);
			break;
		case "remote_notice_GameInitBack":
			onGameInitBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_DoubleFriendPingbiBack":
			onDoubleFriendPingbiBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetRemoveBindCodeBack":
			onGetRemoveBindCodeBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_SendRemoveBindCodeBack":
			onSendRemoveBindCodeBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_SendNewAccountIdBack":
			onSendNewAccountIdBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_SendNewAccountIdCodeBack":
			onSendNewAccountIdCodeBack (note.Body as RemoteMessageVO);
			break;
		case "remote_notice_SendFlowerBack":
			onSendFlowerBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetFlowerFromBack":
			onGetFlowerFromBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetSendFlowerRankBack":
			onGetSendFlowerRankBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_BuyFlowerBack":
			onBuyFlowerBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_FlowerStateBack":
			onFlowerStateBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetSeasonRankBack":
			onGetSeasonRankBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetDailyRankBack":
			onGetDailyRankBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetWeekRankBack":
			onGetWeekRankBack(note.Body as RemoteMessageVO);
			break;
		case "mm_top_show_tip":
			onMMTopShowTip();
			break;
		case "remote_notice_GetSeasonInfoBack":
			onSeasonInfoBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_Bind4399AccountBack":
			onBind4399AccountBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_LoginSignBack":
			onLoginSignBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_GetTouhuanListBack":
			onGetTouhuanListBack(note.Body as RemoteMessageVO);
			break;
		case "remote_notice_ChangeTouhuanBack":
			onChangeTouhuanBack(note.Body as RemoteMessageVO);
			break;
		case "jj_ios_login_with_account_finished":
			onJJIOSLoginFinish((int)note.Body);
			break;
		}
	}
	#endregion	

	private void onJJIOSLoginFinish(int rstcode){
		switch(rstcode){
		case JJSDKToUnity.BACK_ERR:
			//失败
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_back_err));  
			break;
		case JJSDKToUnity.JJ_ACCOUNT_SUCCESS:
			//成功
			onJJIOSLoginSucc(JJIOSAccountVO.isSendToServer);
			break;
		case JJSDKToUnity.TK_RESULT_LOGIN_PWD_ERROR:
			//密码错误
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_login_pwd_error));  
			break;
		case JJSDKToUnity.TK_RESULT_LOGIN_USER_FORBIDDEN:
			//被封号
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_login_user_forbidden));  
			break;
		case JJSDKToUnity.TK_RESULT_LOGIN_SMS_CODE_ERROR:
			//验证码错误
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_login_sms_code_error));  
			break;
		case JJSDKToUnity.TK_RESULT_LOGIN_VERIFYCODE_INVALID:
			//验证码无效
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_login_verifycode_invalid));  
			break;
		case JJSDKToUnity.TK_RESULT_LOGIN_LOGINNAME_ILLEGAL:
			//用户名非法
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_login_loginname_illegal));  
			break;
		case JJSDKToUnity.TK_RESULT_LOGIN_PWD_ILLEGAL:
			//密码非法
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_tk_result_usrreg_pwd_illegal));  
			break;
		default:
			//检查网络并重试
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get(Lang.jj_back_err));  
			break;
		}

		//login is not succ
		if(rstcode != JJSDKToUnity.JJ_ACCOUNT_SUCCESS){
			Common.ui.OpenPopUpWindow("UI/JJIOS/JJIOSLoginPop");
		}


		JJIOSAccountVO.isSendToServer = true;
	}

	private void onJJIOSLoginSucc(bool isneedsend = true){
		if(isneedsend){
			DoNewLoginAsk(JJIOSAccountVO.jj_account_uid.ToString(),string.Empty, loginType.jjAcc, 1, JJIOSAccountVO.jj_account_login_token,lastloginneedfirst);
		}

		JJIOSAccountVO.iosUserInfo();
	}

	private void onChangeTouhuanBack(RemoteMessageVO data){
		GS2CChangeTouhuanBack msg = data.MsgData as GS2CChangeTouhuanBack;
		if(data.ErrorCode == 0){
			Common.facade.SendNotification("mv_change_tou_huan_succ");
		}
	}

	public void DoChangeTouhuanAsk(int touhuanId){
		Common.gServer.SendMsg(new C2GSChangeTouhuanAsk(touhuanId));
	}

	private void onGetTouhuanListBack(RemoteMessageVO data){
		GS2CGetTouhuanListBack msg = data.MsgData as GS2CGetTouhuanListBack;
		if(data.ErrorCode == 0){
			mHeadKuangDic.Clear();
			for (int i = 0; i < msg.touhuanList.Count; i++) {
				int touhuanId = msg.touhuanList [i];
				mHeadKuangDic [touhuanId] = touhuanId;
			}
			Common.facade.SendNotification("mv_get_tou_huan_list_succ");
		}
	}

	public void DoGetTouhuanListAsk(){
		ClientSocketState.kuangState = 1;
		Common.gServer.SendMsg(new C2GSGetTouhuanListAsk());
	}

	private void onLoginSignBack(RemoteMessageVO data){
		GS2CLoginSignBack msg = data.MsgData as GS2CLoginSignBack;
	}

	public void DoLoginSignAsk(string loginsign){
		Common.gServer.SendMsg(new C2GSLoginSignAsk(loginsign),true);
	}

	private void onBind4399AccountBack(RemoteMessageVO data){
		GS2CBind4399AccountBack msg = data.MsgData as GS2CBind4399AccountBack;
		if(data.ErrorCode == 0){
			Common.facade.SendNotification("mv_bind_4399_account_succ");
		}
	}

	public void DoBind4399AccountAsk(string accountId,string pwd){
		Common.gServer.SendMsg(new C2GSBind4399AccountAsk(accountId,pwd));
	}

	private void onSeasonInfoBack(RemoteMessageVO data){
		GS2CGetSeasonInfoBack msg = data.MsgData as GS2CGetSeasonInfoBack;
		if(data.ErrorCode == 0){
			mSeasonList.Clear();
			for(int i=0;i<msg.seasonInfo.Count;i++) {
				mSeasonList.Add(SeasonVO.Parse(msg.seasonInfo[i]));
			}
			Common.facade.SendNotification("mv_get_season_info_succ");
		}
	}

	public void DoSeasonInfoAsk(long roleId){
		Common.gServer.SendMsg(new C2GSGetSeasonInfoAsk(roleId));
	}

	private Queue<Hashtable> gwinListShows = new Queue<Hashtable>();
	private void onMMTopShowTip(){
		if(gwinListShows.Count > 0){
			Hashtable item = gwinListShows.Dequeue();
			string gwin = item[ "gwin" ].ToString();
			Common.ui.OpenSysPopupWin(gwin, Common.ui.topTweenLayer, item, 0);
		}
	}

	private void onGetDailyRankBack(RemoteMessageVO data){
		GS2CGetDailyRankBack msg = data.MsgData as GS2CGetDailyRankBack;

		if(data.ErrorCode == 0){
			mSeasonRankList.Clear();
			for(int i=0;i<msg.dailyScore.Count;i++){
				SeasonRankVO item = SeasonRankVO.Parse(msg.dailyScore[i],msg.touhuanIds[i]);
				mSeasonRankList.Add(item);
			}
			Common.facade.SendNotification("mv_get_season_day_rank_succ");
		}
	}

	public void DoGetDailyRankAsk(){
		Common.gServer.SendMsg(new C2GSGetDailyRankAsk());
	}

	private void onGetWeekRankBack(RemoteMessageVO data){
		GS2CGetWeekRankBack msg = data.MsgData as GS2CGetWeekRankBack;

		if(data.ErrorCode == 0){
			mSeasonRankList.Clear();
			for(int i=0;i<msg.weekScore.Count;i++){
				SeasonRankVO item = SeasonRankVO.Parse(msg.weekScore[i],msg.touhuanIds[i]);
				mSeasonRankList.Add(item);
			}
			Common.facade.SendNotification("mv_get_season_week_rank_succ");
		}
	}

	public void DoGetWeekRankAsk(){
		Common.gServer.SendMsg(new C2GSGetWeekRankAsk());
	}

	private void onGetSeasonRankBack(RemoteMessageVO data){
		GS2CGetSeasonRankBack msg = data.MsgData as GS2CGetSeasonRankBack;
		if(data.ErrorCode == 0){
			mSelfSeasonRank = SeasonRankVO.Parse(msg.mySeasonInfo,msg.myTouhuanId);
			mSeasonRankList.Clear();
			for(int i=0;i<msg.seasonInfo.Count;i++){
				SeasonRankVO item = SeasonRankVO.Parse(msg.seasonInfo[i],msg.touhuanIds[i]);
				mSeasonRankList.Add(item);
			}
			Common.facade.SendNotification("mv_get_season_rank_succ");
		}
	}

	public void DoGetSeasonRankAsk(){
		Common.gServer.SendMsg(new C2GSGetSeasonRankAsk());
	}

	private void onFlowerStateBack(RemoteMessageVO data){
		GS2CFlowerStateBack msg = data.MsgData as GS2CFlowerStateBack;
		if(data.ErrorCode == 0 && !Common.isInBattleWin){

			ReceiveFlowerVO vo = ReceiveFlowerVO.Parse(msg);
			flowerTipList.Enqueue(vo);
			Common.ui.OpenPopUpWindow("UI/Common/ReceiveFlowerPop",Common.ui.left_flower_Layer);
		}

	}

	private void onBuyFlowerBack(RemoteMessageVO data){
		GS2CBuyFlowerBack msg = data.MsgData as GS2CBuyFlowerBack;
		if(data.ErrorCode == 0){
			Common.facade.SendNotification("mv_buy_flower_succ");
		}
	}

	public void DoBuyFlowerAsk(int num){
		Common.gServer.SendMsg(new C2GSBuyFlowerAsk(num));
	}

	private void onGetSendFlowerRankBack(RemoteMessageVO data){
		GS2CGetSendFlowerRankBack msg = data.MsgData as GS2CGetSendFlowerRankBack;
		if(data.ErrorCode == 0){
			mFlowerRankList.Clear();
			for(int i=0;i<msg.SendFlowerRank.Count;i++){
				mFlowerRankList.Add(FlowerRankVO.Parse(msg.SendFlowerRank[i],msg.touhuanIds[i],i));
			}
			Common.facade.SendNotification("mv_get_send_flower_rank_succ");
		}
	}

	public void DoGetSendFlowerRankAsk(int rankType){
		Common.gServer.SendMsg(new C2GSGetSendFlowerRankAsk(rankType));
	}

	private void onGetFlowerFromBack(RemoteMessageVO data){
		GS2CGetFlowerFromBack msg = data.MsgData as GS2CGetFlowerFromBack;
		if(data.ErrorCode == 0){
			mFlowerInfoList.Clear();
			for(int i=0;i<msg.SendFlowerList.Count;i++){
				mFlowerInfoList.Add(FlowerInfoVO.Parse(msg.SendFlowerList[i],msg.touhuanIds[i]));
			}
			Common.facade.SendNotification("mv_get_flower_from_succ");
		}
	}

	public void DoGetFlowerFromAsk(long roleId){
		Common.gServer.SendMsg(new C2GSGetFlowerFromAsk(roleId));
	}

	private void onSendFlowerBack(RemoteMessageVO data){
		GS2CGetFlowerFromBack msg = data.MsgData as GS2CGetFlowerFromBack;
		if(data.ErrorCode == 0){
			Common.facade.SendNotification("mv_send_flower_succ");
		}
	}

	public void DoSendFlowerAsk(long roleid,int num){
		Common.gServer.SendMsg(new C2GSSendFlowerAsk(roleid, num));
	}

	private void onSendNewAccountIdBack(RemoteMessageVO data){
		GS2CSendNewAccountIdBack msg = data.MsgData as GS2CSendNewAccountIdBack;
		if(data.ErrorCode == 0){
			Common.facade.SendNotification("mv_send_new_account_id_succ");
		}
	}

	public void DoSendNewAccountIdAsk(string username){
		Common.gServer.SendMsg(new C2GSSendNewAccountIdAsk(username));
	}

	private void onSendNewAccountIdCodeBack(RemoteMessageVO data){
		GS2CSendNewAccountIdCodeBack msg = data.MsgData as GS2CSendNewAccountIdCodeBack;
		if(data.ErrorCode == 0){
			PlayerPrefs.SetString("accId", msg.newAccountId);
			Common.facade.SendNotification("mv_send_new_accountid_code_succ");
		}
	}

	public void DoSendNewAccountIdCodeAsk(string username,string code){
		Common.gServer.SendMsg(new C2GSSendNewAccountIdCodeAsk(username,code));
	}

	private void onSendRemoveBindCodeBack(RemoteMessageVO data){
		GS2CSendRemoveBindCodeBack msg = data.MsgData as GS2CSendRemoveBindCodeBack;
		if(data.ErrorCode == 0){
			Common.facade.SendNotification("mv_send_remove_bind_code_succ");
		}
	}

	public void DoSendRemoveBindCodeAsk(string code){
		Common.gServer.SendMsg(new C2GSSendRemoveBindCodeAsk(code));
	}

	private void onGetRemoveBindCodeBack(RemoteMessageVO data){
		if(data.ErrorCode == 0){
			Common.facade.SendNotification("mv_get_remove_bind_code_succ");
		}
	}

	public void DoGetRemoveBindCodeAsk(){
		Common.gServer.SendMsg(new C2GSGetRemoveBindCodeAsk());
	}

	private void onDoubleFriendPingbiBack(RemoteMessageVO data){

	}

	public void DoDoubleFriendPingbiAsk(int state){
		Common.gServer.SendMsg(new C2GSDoubleFriendPingbiAsk(state));
	}

	private void onGameInitBack(RemoteMessageVO data){
		GS2CGameInitBack msg = data.MsgData as GS2CGameInitBack;
		if (data.ErrorCode == 0) {

		}
	}

	private void initGameData(){
		string country = "test";
		#if UNITY_IOS
		country = "ios";
		#elif UNITY_ANDROID
		country = "android";
		#endif
		Common.gServer.SendMsg (new C2GSGameInitAsk(country));
	}

	private void onNeedGetLbs(){
		Common.lbsInfo.getLbs();
	}

	private void onDel(string id){
		DoDownloadRecordAsk(id,1);
	}

	private void onDown(string id){
		DoDownloadRecordAsk(id,0);
	}

	public void DoDownloadRecordAsk(string fileId, int opt){
		Common.gServer.SendMsg(new C2GSDownloadRecordAsk(fileId,opt));
	}

	private void ongetIpSucc(){
		//只有CN才请求带缓存的lbs IP地址 国外直接使用ip地址
		if(Common.country_id == "CN"){
			Common.lbsInfo.getLbs ();
		} 
		DoSetAddrAsk ();
	}

	private void onGetLbsSucc(){
		DoSetAddrAsk ();
	}

	private void onGetReplacePhotoWallBack(RemoteMessageVO data){
		GS2CGetReplacePhotoWallBack msg = data.MsgData as GS2CGetReplacePhotoWallBack;
		if(data.ErrorCode==0){
			mDiyHeadList.Clear();
			for(int i=0;i<msg.cosPicList.Count;i++){
				DiyChangeHeadVO vo = DiyChangeHeadVO.Parse(msg.cosPicList[i]);
				mDiyHeadList.Add(vo);
			}
		}
		Common.facade.SendNotification("mv_get_replace_photo_wall_succ");
	}

	public void DoGetReplacePhotoWallAsk(){
		Common.gServer.SendMsg(new C2GSGetReplacePhotoWallAsk());
	}

	private void onChangeCosDiyPicIdBack(RemoteMessageVO data){
		GS2CChangeCosDiyPicIdBack msg = data.MsgData as GS2CChangeCosDiyPicIdBack;
		if(data.ErrorCode == 0){
			Common.facade.SendNotification("mv_cos_diy_head_change_succ");
		}
	}

	public void DoChangeCosDiyPicIdAsk(string diyFileId){
		Common.gServer.SendMsg (new C2GSChangeCosDiyPicIdAsk (diyFileId));
	}

	private void onUploadSuccess(RemoteMessageVO data){
		GS2CUploadSuccess msg = data.MsgData as GS2CUploadSuccess;
		if(data.ErrorCode == 0){
			Common.facade.SendNotification ("mv_upload_success_succ");
		}
	}

	public void DoUploadInfoSucc(string fileId){
		Common.gServer.SendMsg (new C2GSUploadSuccess (fileId));
	}

	private void onDianzanBack(RemoteMessageVO data){
		GS2CDianzanBack msg = data.MsgData as GS2CDianzanBack;
		if (data.ErrorCode == 0) {
			roleInfoVOSelect.zanstate = msg.state;
			roleInfoVOSelect.zannum = msg.count;
			Common.facade.SendNotification ("mv_dian_zan_succ");
		}else{
			Common.facade.SendNotification ("mv_dian_zan_fail");
		}

	}

	public void DoDianzanAsk(long roleid,int state){
		Common.gServer.SendMsg (new C2GSDianzanAsk (roleid, state));
	}

	private string diyFileId = String.Empty;
	private void onDeleteDiyPicIdBack(RemoteMessageVO data){
		GS2CDeleteDiyPicIdBack msg = data.MsgData as GS2CDeleteDiyPicIdBack;
		if (data.ErrorCode == 0) {
			for(int i=0;i<roleInfoVOSelect.photoLists.Count;i++){
				if(roleInfoVOSelect.photoLists[i].diyPhotoId == diyFileId){
					roleInfoVOSelect.photoLists.RemoveAt(i);
					break;
				}
			}
			diyFileId = String.Empty;
			Common.facade.SendNotification("mv_delete_diy_picid_succ");
		}else{
			Common.facade.SendNotification("mv_delete_diy_picid_fail");
		}

	}

	public void DoDeleteDiyPicIdAsk(string diyPicId){
		diyFileId = diyPicId;
		Common.gServer.SendMsg (new C2GSDeleteDiyPicIdAsk (diyPicId));
	}

	private void onGetTSTCode(RemoteMessageVO data){
		GS2CGetTSTCode msg = data.MsgData as GS2CGetTSTCode;
		if(data.ErrorCode == 0){
			Common.AccessAppId = msg.appId;
			Common.AccessKeySign = msg.sign;
			Common.facade.SendNotification("mv_get_tst_code_succ",msg.diyPicId);
		}
	}

	public void DoGetTSTCodeAsk(){
		Common.gServer.SendMsg (new C2GSGetTSTCode ());
	}

	private void onChangeNickNameBack(RemoteMessageVO data){
		if (data.ErrorCode == 0) {
			Common.facade.SendNotification("mv_change_nick_succ");
		}
	}

	public void DoChangeNickAsk(string nick){
		Common.gServer.SendMsg (new C2GSChangeNickNameAsk (nick));
	}

	private void onChangeDiyPicIdBack(RemoteMessageVO data){
		if (data.ErrorCode == 0) {
			Common.facade.SendNotification("mv_diy_head_change_succ");
		}
	}

	public void DoChangeDiyPicIdAsk(int headId){
		Common.gServer.SendMsg (new C2GSChangeDiyPicIdAsk (headId));
	}

	private void onChangeSexBack(RemoteMessageVO data){
		if (data.ErrorCode == 0) {
			Common.facade.SendNotification("mv_sex_change_succ");
		}
	}

	public void DoChangeSexAsk(int sex){
		Common.gServer.SendMsg (new C2GSChangeSexAsk (sex));
	}

	private void onRegisterValidationBack(RemoteMessageVO data){
		if (data.ErrorCode == 0) {
			Common.facade.SendNotification("mv_register_validation_succ");
		}
	}

	public void DoRegisterValidationAsk(string accId){
		Common.gServer.SendMsg (new C2GSRegisterValidationAsk (accId));
	}

	private void onBindValidationBack(RemoteMessageVO data){
		GS2CBindValidationBack msg = data.MsgData as GS2CBindValidationBack;
		if (data.ErrorCode == 0) {
			Common.facade.SendNotification("mv_bind_validation_succ");
		}
	}

	public void DoBindValidationAsk(string accId){
		Common.gServer.SendMsg(new C2GSBindValidationAsk(accId));
	}

	//重置密码的逻辑

	private string reset_pwd = String.Empty;
	private void onSubmitPasswordBack(RemoteMessageVO data){
		if (data.ErrorCode == 0 ) {
			Common.facade.SendNotification("mv_reset_pwd_succ");
		}
	}

	public void DoSubmitPasswordAsk(string pwd){
		Common.gServer.SendMsg(new C2GSSubmitPasswordAsk(resetAccId,pwd,code));
		reset_pwd = pwd;
	}

	private void onSubmitValidationBack(RemoteMessageVO data){
		GS2CSubmitValidationBack msg = data.MsgData as GS2CSubmitValidationBack;
		if (data.ErrorCode == 0) {
			code = msg.code;
			resetAccId = msg.username;
			Common.facade.SendNotification("mv_fix_code_succ");
		}else{
			code = String.Empty;
			resetAccId = String.Empty;
			Common.facade.SendNotification("mv_fix_code_fail");
		}
	}

	public void DoSubmitValidationAsk(string accId, string code){
		Common.gServer.SendMsg (new C2GSSubmitValidationAsk (accId, code));
	}

	private void onGetValidationBack(RemoteMessageVO data){
		if(data.ErrorCode == 0){
			Common.facade.SendNotification("mv_get_code_succ");
		}
	}

	public void DoGetValidationAsk(string accId){
		Common.gServer.SendMsg (new C2GSGetValidationAsk (accId));
	}

	private void onGetServerIdBack(RemoteMessageVO data){
		GS2CGetServerIdBack msg = data.MsgData as GS2CGetServerIdBack;
		if (data.ErrorCode == 0) {
			Common.serverId = msg.serverId;
		}
	}

	public void DoGetServerIdAsk(){
	}

	private void onChangeIpStateBack(RemoteMessageVO data){
		GS2CChangeIpStateBack msg = data.MsgData as GS2CChangeIpStateBack;
		if (data.ErrorCode == 0) {
			Common.facade.SendNotification("mv_ip_change_succ");
		}
	}

	public void DoChangeIpStateAsk(int ipstate){
		Common.gServer.SendMsg (new C2GSChangeIpStateAsk (ipstate));
	}

	private int maxConnect = 0;//最大重连两次 
	public bool IsGameEndLogin = false;

	private void onContention(){
		//充值界面之类 不报
		if(Common.IsInPayment || Common.isInBattleWin){
			return;
		}

		if (maxConnect >= 2 && Common.IsAutoReconnect){
			Common.IsAutoReconnect = false;
			Confirm.ShowConfirm(onReConnect, Lang.Get("txt_loss_connect"), Lang.Get("txt_reconnect"));
		}else if(maxConnect < 2 && !Common.isContentBattle){
			IsGameEndLogin = true;
			checkLogin(true);
			maxConnect ++;
		}
	}

	private void onRefreshCharacterBack(RemoteMessageVO data){
		GS2CRefreshCharacterBack msg = data.MsgData as GS2CRefreshCharacterBack;
		if (data.ErrorCode == 0) {
			mSelfRoleVO = RoleVO.ParseHead(mSelfRoleVO, msg.headIds);
			Common.facade.SendNotification("mv_refresh_character_succ");
		}
	}

	public void DoRefreshCharacterAsk(){
		Common.gServer.SendMsg (new C2GSRefreshCharacterAsk ());
	}

	private void onRefreshRoleInfoBack(RemoteMessageVO data){
		GS2CRefreshRoleInfoBack msg = data.MsgData as GS2CRefreshRoleInfoBack;
		if (data.ErrorCode == 0) {
			int oldLevel = 0;
			if (msg.roleInfo.roleid == mSelfRoleVO.roleId && msg.roleInfo.lv > mSelfRoleVO.lv && mSelfRoleVO.lv != 0) {
				oldLevel = msg.roleInfo.lv;
			}

			int showJifen = 0;
			int oldJifen = 0;
			int oldDuanWei = 0;
			int newJifen = 0;
			int newDuanwei = 0;

			if (msg.roleInfo.roleid == mSelfRoleVO.roleId && msg.roleInfo.jifen > mSelfRoleVO.jifen) {
				showJifen = msg.roleInfo.jifen - mSelfRoleVO.jifen;
				oldJifen = mSelfRoleVO.jifen;
				oldDuanWei = mSelfRoleVO.duanwei;
				newJifen = msg.roleInfo.jifen;
				newDuanwei = msg.roleInfo.duanwei;

				Hashtable item = new Hashtable();
				item[ "showJifen" ] = showJifen;
				item[ "oldJifen" ] = oldJifen;
				item[ "oldDuanWei" ] = oldDuanWei;
				item[ "newJifen" ] = newJifen;
				item[ "newDuanwei" ] = newDuanwei;
				item[ "gwin" ] = "UI/Social/SeasonJifenShow";
				gwinListShows.Enqueue(item);
				if(Common.topIsShowJf){
					Common.ui.CloseSysPopupWin("UI/Social/SeasonJifenShow");
				}else{
					Common.facade.SendNotification("mm_top_show_tip");
				}
			}


			mSelfRoleVO = RoleVO.Parse(mSelfRoleVO, msg.roleInfo);

			Common.facade.SendNotification("mv_refresh_role_info_succ", oldLevel);
		}
	}

	private void onSessionExpire(RemoteMessageVO data){
		isSessionExpire = true;
		Confirm.ShowConfirm(onReConnect, Lang.Get("txt_loss_connect"), Lang.Get("txt_reconnect"));
		Common.facade.SendNotification ("mv_session_expire");
	}

	private void onReConnect(){
		DoLinkLoginServer();
	}

	private string new_pwd = String.Empty;
	private void onChangePassword(RemoteMessageVO data){
		GS2CChangePassword msg = data.MsgData as GS2CChangePassword;
		if (data.ErrorCode == 0 ) {
			Common.facade.SendNotification("mv_change_pwd_succ");
		}
	}

	public void DoChangePwdAsk(string old,string npwd){
		Common.gServer.SendMsg(new C2GSChangePassword(old, npwd));
		new_pwd = npwd;
	}

	private void onGetOtherRoleBack(RemoteMessageVO data){
		GS2CGetOtherRoleBack msg = data.MsgData as GS2CGetOtherRoleBack;
		if (data.ErrorCode == 0) {
			RoleInfoVO vo = RoleInfoVO.Parse(msg);
			mRoleInfoVO = vo;
			Common.facade.SendNotification("mv_get_other_role_succ");
		}
	}

	public void DoGetOtherRoleAsk(long roleId){
		Common.gServer.SendMsg (new C2GSGetOtherRoleAsk (roleId));
	}

	private string lastcreatenick = string.Empty;
	private void onCreateRoleBack(RemoteMessageVO data){
		GS2CCreateRoleBack msg = data.MsgData as GS2CCreateRoleBack;

		if(data.ErrorCode == 0){
			Common.pm_serialize_roleId = -1;
			Common.isCreateRole = true;
			lastcreatenick = string.Empty;

			Common.facade.SendNotification ("mv_create_role_succ");
		}else{
			Common.facade.SendNotification("mv_create_role_fail");
		}
	}

	public void DoCreateRoleAsk(string accId,string pwd,string nick,int type, string devId,string code = ""){
        Common.gServer.SendMsg(new C2GSVersionAsk(2));

		string country = "test";
		#if UNITY_IOS
		country = "ios";
		#elif UNITY_ANDROID
		country = "android";
		#endif

		lastcreatenick = nick;
		Common.gServer.SendMsg (new C2GSCreateRoleAsk(accId, pwd, nick, type, devId, country, code));
	}

	private void onGetNicknameBack(RemoteMessageVO data){
		GS2CGetNicknameBack msg = data.MsgData as GS2CGetNicknameBack;
		if(data.ErrorCode == 0){
			Common.facade.SendNotification("mv_get_nickname_succ",msg.nickname);
		}
	}

	public void DoGetNicknameAsk(){
		Common.gServer.SendMsg(new C2GSGetNicknameAsk());
	}

	private void getIP(string ip){
		Common.ipInfo.getIP (ip);
	}

	public void DoSetAddrAsk(){
		if (Common.city.Length >= 6) {
			Common.city = Common.city.Substring (0,5) + "...";
		}

		Common.gServer.SendMsg(new C2GSSetAddrAsk(Common.country_id, Common.city));
	}

	private void onLoginBack(RemoteMessageVO data){
		maxConnect = 0;
		GS2CLoginBack msg = data.MsgData as GS2CLoginBack;
		if(data.ErrorCode == 0){
			Common.third_login_sign = msg.sign;
			Common.isLoginSucc = true;
			if (Common.ios_data_list != null) {
				Common.facade.SendNotification("ios_iap_verify_order_ask", Common.ios_data_list);
			}
			if (!IsGameEndLogin) {
				Common.pm_serialize_roleId = -1;
				clearInfo();
				getIP(msg.ip);
				if (msg.accountId == String.Empty) {
					Common.ui.SwitchWin("UI/Main/LoginWin", null, true, false);
				} else {
					string level = "UI/Main/MainUIWin";
					Common.ui.SwitchWin(level, null, true, true);
				}
			}else{
				IsGameEndLogin = false;
			}

			Common.facade.SendNotification("mv_login_succ");

			//在登录成功后拉取
			Common.facade.SendNotification("vv_info_get_wait_zd_invit");
		}else{
			if(Common.is_use_jjios_account){
				Common.ui.OpenPopUpWindow("UI/JJIOS/JJIOSLoginPop");
			}else{
				Common.ui.OpenPopUpWindow("UI/Info/ChangeAccIdPop");
			}
		}
	}

	private void clearInfo(){
		mSelfRoleVO = new RoleVO();
		uploadFileId = String.Empty;
	}

	private bool lastloginneedfirst = false;
	public loginType lastLoginType = loginType.jjAcc;

	public void DoLoginAsk(string devId, string pwd,  loginType type,bool isfirst = false){
        Common.gServer.SendMsg(new C2GSVersionAsk(1));
		lastLoginType = type;
		Common.gServer.SendMsg (new C2GSLoginAsk(devId, pwd, (int)type), isfirst);
	}

	public void DoNewLoginAsk(string accountId, string pwd, loginType type, int platfrom, string token,bool isfirst = false){
		lastLoginType = type;
		Common.gServer.SendMsg (new C2GSNewLoginAsk(accountId, pwd, (int)type, platfrom, token), isfirst);
	}

	private void onChangePicBack(RemoteMessageVO data){
		GS2CChangePicBack msg = data.MsgData as GS2CChangePicBack;

		if (data.ErrorCode == 0) {
			mSelfRoleVO.picId = msg.picId;
			Common.facade.SendNotification("mv_change_picid_succ",msg.picId);
		}
	}

	public void DoChangePicAsk(int picBaseId){
		Common.gServer.SendMsg(new C2GSChangePicAsk(picBaseId));
	}

	private void onRoleInfoBack(RemoteMessageVO data){
		GS2CRoleInfoBack msg = data.MsgData as GS2CRoleInfoBack;
		if (data.ErrorCode == 0) {
			mSelfRoleVO = RoleVO.Parse(msg.role);
			mSelfRoleVO.flowernum = msg.Flower;
			mSelfRoleVO.jifen = msg.jifen;
			mSelfRoleVO.duanwei = msg.duanwei;
			mSelfRoleVO.avatar_k_id = msg.touhuanId;
			mSelfRoleVO.avatar_k = StaticDataModel.changeKuangIdToPicId(msg.touhuanId);

			Common.facade.SendNotification ("mv_role_info_succ");
		}
	}

	public void DoRoleInfoAsk(){
		Common.gServer.SendMsg (new C2GSRoleInfoAsk ());
	}

	private void onBindRoleBack(RemoteMessageVO data){
		GS2CBindRoleBack msg = data.MsgData as GS2CBindRoleBack;
		if(data.ErrorCode == 0){
			PlayerPrefs.SetString("accId", msg.accountId);

			Common.facade.SendNotification("mv_bind_role_succ");
		}
	}

	public void DoBindRoleAsk(string oldAccId, string accId, string pwd, string code){
		Common.gServer.SendMsg(new C2GSBindRoleAsk(oldAccId, accId, pwd, code));
	}

	public void checkLogin(bool isfirst = false){
		lastloginneedfirst = isfirst;
		if(!isfirst && Common.third_login_sign != String.Empty){
			DoLoginSignAsk(Common.third_login_sign);
		}

		if(Common.is_use_jjios_account){
			//如果是编辑器则使用最后一次登陆的账号名
			if (Common.res.isEditorTest) {
				onJJIOSLoginSucc();
			} else {
				//如果是已登陆
				if (JJIOSAccountVO.jj_account_uid != -1 && JJIOSAccountVO.jj_account_login_token != String.Empty) {
					onJJIOSLoginSucc();
				} else {
					//如果，是未登陆则匿名登陆
					if (JJIOSAccountVO.jj_account_login_type == 0) {
						JJSDKTool.loginWithNonRegAccount ();
					} else {
						//如果最后一次登陆的是非匿名
						JJSDKTool.loginWithLastLoginName ();
					}
				}
			}
		}else{
			loginType type = loginType.mmDev;
			DoLoginAsk (Common.devId, string.Empty, type,isfirst);
		}

		if (isfirst && Common.third_login_sign != String.Empty) {
			DoLoginSignAsk(Common.third_login_sign);
		}
	}


	/**
	 * 连接服务器
	 * 
	 */
	public void DoLinkLoginServer(){
		if(!isSessionExpire){
			IsGameEndLogin = true;
		}

		isSessionExpire = false;

		Common.gServer.isConnecting = true;
		Common.gServer.Close ();
		string newhost = string.Empty;
		System.Net.Sockets.AddressFamily family = IPV6Tools.Instance().getIPType(Common.host,Common.port,out newhost);//判断IP属于IPV4还是IPV6
		Common.gServer.Connect (newhost, Common.port,false,family);
		Common.lastIP = Common.host;
		Common.lastPort = Common.port;
		Common.isContentBattle = false;
		checkLogin (true);
	}
}
