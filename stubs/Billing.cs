// Stand-in for the Google billing plug-in. It answers unpaid, on the next frame as the plug-in does:
// no purchase is ever made here, and it has no switch to make one.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId { get; set; }

	public override string ToString()
	{
		return "<GooglePurchase> productId: " + productId;
	}
}

public class GoogleSkuInfo
{
	public string productId { get; set; }
}

public class GoogleIAB
{
	public static void init(string publicKey)
	{
		Host.Print("billing init");
		Host.Later(GoogleIABManager.BillingSupported);
	}

	// No purchases, and a GoogleSkuInfo for each product asked.
	public static void queryInventory(string[] skus)
	{
		Host.Print("billing queryInventory " + string.Join(",", skus));
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
		foreach (string sku in skus)
			infos.Add(new GoogleSkuInfo { productId = sku });
		Host.Later(() => GoogleIABManager.QueryInventorySucceeded(new List<GooglePurchase>(), infos));
	}

	public static void purchaseProduct(string sku)
	{
		Host.Print("billing purchaseProduct " + sku);
		Host.Later(() => GoogleIABManager.PurchaseFailed("unpaid: " + sku + " was not bought"));
	}

	public static void consumeProduct(string sku)
	{
		Host.Print("billing consumeProduct " + sku);
		Host.Later(() => GoogleIABManager.ConsumePurchaseFailed("unpaid: " + sku + " is not owned"));
	}
}

public class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void BillingSupported()
	{
		if (billingSupportedEvent != null)
			billingSupportedEvent();
	}

	internal static void QueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		if (queryInventorySucceededEvent != null)
			queryInventorySucceededEvent(purchases, skus);
	}

	internal static void PurchaseFailed(string error)
	{
		if (purchaseFailedEvent != null)
			purchaseFailedEvent(error);
	}

	internal static void ConsumePurchaseFailed(string error)
	{
		if (consumePurchaseFailedEvent != null)
			consumePurchaseFailedEvent(error);
	}
}
