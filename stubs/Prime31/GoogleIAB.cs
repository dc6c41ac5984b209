// Stand-in for Prime31's Google IAB plug-in (billing): there is no store here. Every purchase is answered
// unpaid (purchaseFailedEvent) and the inventory holds no purchases. Only a test's own call to
// GoogleIABManager.TestMarkPaid may mark a product paid. No key is made or checked.
using System;
using System.Collections.Generic;

public class GooglePurchase
{
	public string productId;
	public string orderId;
	public string purchaseToken;
}

public class GoogleSkuInfo
{
	public string productId;
	public string price;
	public string title;
}

public static class GoogleIAB
{
	public static void init(string publicKey) { GoogleIABManager.billingNotSupportedEvent?.Invoke("no store on this machine"); }
	public static void purchaseProduct(string sku)
	{
		if (GoogleIABManager.TakePaid(sku)) GoogleIABManager.purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		else GoogleIABManager.purchaseFailedEvent?.Invoke("purchase not paid", 1);
	}
	public static void consumeProduct(string sku) { GoogleIABManager.consumePurchaseFailedEvent?.Invoke("nothing to consume: " + sku); }
	public static void queryInventory(string[] skus)
	{
		GoogleIABManager.queryInventorySucceededEvent?.Invoke(new List<GooglePurchase>(), new List<GoogleSkuInfo>());
	}
}

public static class GoogleIABManager
{
	public static Action billingSupportedEvent;
	public static Action<string> billingNotSupportedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
	public static Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string, int> purchaseFailedEvent;
	public static Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static Action<string> consumePurchaseFailedEvent;

	static readonly HashSet<string> s_PaidByTest = new HashSet<string>();
	// For a test's own use only: the next purchase of this product is answered paid.
	public static void TestMarkPaid(string sku) { s_PaidByTest.Add(sku); }
	internal static bool TakePaid(string sku) { return s_PaidByTest.Remove(sku); }
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj) { UnityEngine.Debug.Log(obj); }
	}
}
