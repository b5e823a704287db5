using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

/// <summary>
/// The store: buying avatars and shop items, and the free-gem (invite and share) figures. A reply
/// with a nonzero ErrorCode changes nothing and sends no notice.
/// </summary>
public class StoreModel : Model, INoticeResponder
{
	public new const string NAME = "StoreModel";

	private IList<string> _noticeList = new string[] {
		RemoteNotification.BuyPicBack,
		RemoteNotification.BuyItemShopBack,
		RemoteNotification.GetShareBack
	};

	public StoreModel()
	{
		Common.facade.RegisterResponder(this);
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
			case RemoteNotification.BuyPicBack:
				onBuyPicBack(note.Body as RemoteMessageVO);
				break;
			case RemoteNotification.BuyItemShopBack:
				onBuyItemShopBack(note.Body as RemoteMessageVO);
				break;
			case RemoteNotification.GetShareBack:
				onGetShareBack(note.Body as RemoteMessageVO);
				break;
		}
	}

	#region GS2CBuyPicBack 购买形象
	/// <summary>
	/// The notice carries the bought ball id, which the store then makes the current one.
	/// </summary>
	private void onBuyPicBack(RemoteMessageVO data)
	{
		GS2CBuyPicBack msg = data.MsgData as GS2CBuyPicBack;
		if (data.ErrorCode == 0)
		{
			Common.facade.SendNotification("mv_buy_role_succ", msg.picId);
		}
	}

	public void DoBuyPicAsk(int picId)
	{
		Common.gServer.SendMsg(new C2GSBuyPicAsk(picId));
	}
	#endregion

	#region GS2CBuyItemShopBack 购买道具
	private void onBuyItemShopBack(RemoteMessageVO data)
	{
		if (data.ErrorCode == 0)
		{
			Common.facade.SendNotification("mv_buy_item_shop_succ");
		}
	}

	public void DoBuyItemShopAsk(int id, int num)
	{
		Common.gServer.SendMsg(new C2GSBuyItemShopAsk(id, num));
	}
	#endregion

	#region GS2CGetShareBack 邀请与分享信息
	/// <summary>
	/// The notice carries a Hashtable: invitation (gems from invites), dailyShare (today's share
	/// gems), sumShare (all share gems) and myUri (the player's invite link).
	/// </summary>
	private void onGetShareBack(RemoteMessageVO data)
	{
		GS2CGetShareBack msg = data.MsgData as GS2CGetShareBack;
		if (data.ErrorCode == 0)
		{
			Hashtable t = new Hashtable();
			t["invitation"] = msg.invitation;
			t["dailyShare"] = msg.dailyShare;
			t["sumShare"] = msg.sumShare;
			t["myUri"] = msg.myUri;
			Common.facade.SendNotification("mv_get_share_succ", t);
		}
	}

	public void DoGetShareAsk()
	{
		Common.gServer.SendMsg(new C2GSGetShareAsk(), false);
	}
	#endregion
}
