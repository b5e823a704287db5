/*
 * Wraps native iOS purchase functions linked into the player through DllImport of __Internal. The
 * public static wrappers call them on every platform except the macOS editor. ProvideContent
 * splits a comma-separated message into a string array, stores it in Common.ios_data_list and
 * sends it with ios_iap_verify_order_ask. BuyFinish sends ios_iap_fail whatever its argument.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

public class IOSIAP : MonoBehaviour
{
	[DllImport("__Internal")]
	private static extern void TestMsg();

	[DllImport("__Internal")]
	private static extern void TestSendString(string s);

	[DllImport("__Internal")]
	private static extern void TestGetString();

	[DllImport("__Internal")]
	private static extern void InitIAPManager();

	[DllImport("__Internal")]
	private static extern bool IsProductAvailable();

	[DllImport("__Internal")]
	private static extern void RequstProductInfo(string s);

	[DllImport("__Internal")]
	private static extern void BuyProduct(string s);

	[DllImport("__Internal")]
	private static extern void TranscationSuccess(string s);

	public static void initIAPManager()
	{
		if (Application.platform != RuntimePlatform.OSXEditor)
		{
			IOSIAP.InitIAPManager();
		}
	}

	public static void buyProduct(string id)
	{
		if (Application.platform != RuntimePlatform.OSXEditor)
		{
			IOSIAP.BuyProduct(id);
		}
	}

	public static void transcationSuccess(string s)
	{
		if (Application.platform != RuntimePlatform.OSXEditor)
		{
			IOSIAP.TranscationSuccess(s);
		}
	}

	private void ProvideContent(string s)
	{
		Debug.Log("[MsgFrom ios]proivideContent YOOOOOOO: " + s);
		string[] array = s.Split(new char[]
		{
			','
		});
		// Splitting again makes a second array with the same items, so the array sent below is not
		// the one stored in Common. "a,b" gives ["a","b"], and an empty string gives one empty
		// item.
		Common.ios_data_list = s.Split(new char[]
		{
			','
		});
		Common.facade.SendNotification("ios_iap_verify_order_ask", array);
	}

	private void BuyFinish(string s)
	{
		Common.facade.SendNotification("ios_iap_fail");
	}
}
