/*
 * Bridges the in-game shop to the store SDKs and the game server. Requests from the UI go out
 * through the Do methods. The product catalogue is asked from the server, and purchases go to
 * IOSIAP or to Common.pay depending on Common.isOpenIOSIAP. Receipts are sent to the server for
 * verification, tagged "apple" or "wp". Replies arrive as notices that NotifyHandler routes by
 * type to handlers, which refill proList or productList and broadcast an mv_ notice for views, or
 * show a tip with the verification result. Both lists keep one instance for the model's lifetime;
 * handlers only clear and refill them.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork.Core;

public class PaymentModel : Model, Game.FrameWork.Interfaces.INoticeResponder
{
    public const String NAME = "PaymentModel";

    private readonly IList<String> _noticeList = new[]
    {
        ListenNoticeDefine.remote_notice_ProdutionListBack,
        ListenNoticeDefine.remote_notice_IAPVerifyOrderBack,
        ListenNoticeDefine.list_update_succ,
        ListenNoticeDefine.unfull_fill_receipt_back,
        ListenNoticeDefine.remote_notice_ThirdOrderBack,
        ListenNoticeDefine.ios_iap_verify_order_ask,
    };

    private List<WPPayment.IAPProductListing> mProductList;
    private List<ProductionVO> mProList;

    public PaymentModel()
    {
        // Registers this model with the facade, which is how NotifyHandler receives the notices
        // named in NotificationList.
        Common.facade.RegisterResponder(this);
        mProductList = new List<WPPayment.IAPProductListing>();
        mProList = new List<ProductionVO>();
    }

    //productLists
    public List<WPPayment.IAPProductListing> productList
    {
        get { return mProductList; }
    }
    public List<ProductionVO> proList
    {
        get { return mProList; }
    }

    public IList<String> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        // Each body is cast with as, so a body of another type reaches its handler as null.
        switch (note.Type)
        {
            case ListenNoticeDefine.remote_notice_IAPVerifyOrderBack: onIAPVerifyOrderBack(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.remote_notice_ProdutionListBack: onProdutionListBack(note.Body as RemoteMessageVO); break;
            case ListenNoticeDefine.list_update_succ: onListingInfoBack(note.Body as List<WPPayment.IAPProductListing>); break;
            case ListenNoticeDefine.unfull_fill_receipt_back: onUnFulfillReceiptBack(note.Body as List<string>); break;
            case ListenNoticeDefine.ios_iap_verify_order_ask: iosIAPVerifyOrderAsk(note.Body as string[]); break;
        }
    }

    //产品信息返回
    private void onProdutionListBack(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CProdutionListBack;
        // On a nonzero ErrorCode the previous catalogue is kept and no mv_prodution_list_succ
        // notice is sent.
        if (data.ErrorCode == 0)
        {
            mProList.Clear();
            for (int i = 0; i < body.productions.Count; i++)
            {
                ProductionVO vo = ProductionVO.Parse(body.productions[i]);
                mProList.Add(vo);
            }
            Common.facade.SendNotification(ListenNoticeDefine.mv_prodution_list_succ);
        }
    }
    public void DoProdutionListAsk()
    {
        Common.gServer.SendMsg(new C2GSProdutionListAsk(),false);
    }
    //苹果验证ask返回
    private void onIAPVerifyOrderBack(RemoteMessageVO data)
    {
        var body = data.MsgData as GS2CIAPVerifyOrderBack;
        if (data.ErrorCode == 0)
        {
            // A success state shows the localized payment tip and complete shows the
            // already-verified text, while error shows the illegal-receipt text. Any other state,
            // or a nonzero ErrorCode, shows nothing.
            if (body.product.state == "success" ||
                body.product.state == "complete")
            {
                UnityEngine.Debug.Log(body.product.state);
                if(body.product.state == "success")
                {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pay_succ_tip"));
                }
                else
                {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", "Receipt has been Verified");
                }
                
            }
            else if (body.product.state == "error")
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", "Receipt illegal");
            }

        }

    }

    //防丢单
    public void DoCheckReceiptsAsk()
    {
        Common.pay.CheckReceipts();
    }


    //完成产品支付
    public void DoFulfillProductAsk(string pId)
    {
    }
    //购买产品协议
    public void DoPurchaseProductAsk(String pId)
    {
        // The iOS store answers through IOSIAP (ProvideContent/BuyFinish), the WP store through GameInit's callbacks.
        if (Common.isOpenIOSIAP)
        {
            IOSIAP.buyProduct(pId);
        }
        else
        {
            Common.pay.PurchaseProduct(pId);
        }
    }

    //加载产品信息
    public void DoLoadProductListingsByProductIdsAsk()
    {
    }

    //补发邮件
    private void onUnFulfillReceiptBack(List<String> receipts)
    {
        for (int i = 0; i < receipts.Count; i++)
        {
            string receipt = receipts[i];

            // Each unfulfilled store receipt is resubmitted with the same verify request the iOS
            // path sends, but with an empty second field and the platform tag "wp" instead of
            // "apple".
            Common.gServer.SendMsg(new C2GSIAPVerifyOrderAsk(receipt, string.Empty, "wp"), false);
            UnityEngine.Debug.Log("receipts:" + receipt);
        }
    }

    //产品信息返回
    private void onListingInfoBack(List<WPPayment.IAPProductListing> listings)
    {
        // The list is cleared and refilled rather than replaced, so code already holding the
        // productList reference sees the new contents.
        mProductList.Clear();
        for(int i=0;i<listings.Count;i++)
        {
            mProductList.Add(listings[i]);
        }

        //排序
        mProductList.Sort(itemSortByPriceASC);

        Common.facade.SendNotification(ListenNoticeDefine.mv_list_info_succ);
    }

    //排序
    static public int itemSortByPriceASC(WPPayment.IAPProductListing a, WPPayment.IAPProductListing b)
    {
        double aPrice = double.Parse(a.FormattedPrice.Replace("¥",string.Empty));
        double bPrice = double.Parse(b.FormattedPrice.Replace("¥", string.Empty));
        if (aPrice < bPrice) return -1;
        if (aPrice > bPrice) return 1;
        return 0;
    }

    public void iosIAPVerifyOrderAsk(string[] data)
    {
        // Sends only when logged in and not in the battle window; otherwise nothing is sent and
        // Common.ios_data_list is left as it was. data needs at least two entries.
        if(Common.isLoginSucc && !Common.isInBattleWin)
        {
            Common.gServer.SendMsg(new C2GSIAPVerifyOrderAsk(data[0], data[1], "apple"), false);
            
            Common.ios_data_list = null;
        }
    }
}

//产品类型
public class ProductionVO
{
    public int id;
    public int picId;
    public String appleId = string.Empty;
    public String wpId = string.Empty;
    public String alipayId = string.Empty;
	public String title = string.Empty;
	public String desc = string.Empty;
    public String rmb = string.Empty;
    public ProductionVO()
    {
    }

    /// <summary>
    /// Copies each field of the server struct one to one, with no conversion.
    /// </summary>
    static public ProductionVO Parse(StProduction st)
    {
        var vo = new ProductionVO();
        vo.id = st.id;
        vo.appleId = st.appleId;
        vo.wpId = st.wpId;
        vo.alipayId = st.alipayId;
        vo.title = st.title;
        vo.desc = st.desc;
        vo.rmb = st.rmb;
        vo.picId = st.picId;
        return vo;
    }
    
}
