// Stand-in for the store billing plugin (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo), which needs the Android store. Billing is supported and the inventory loads,
// but every purchase is refused as unpaid and nothing is credited; only a test's own call to
// AnswerPaidForTests makes it answer paid.
using System;
using System.Collections.Generic;

public class GooglePurchase
{
	public string developerPayload;
}

public class GoogleSkuInfo
{
}

public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;

	internal static void BillingSupported() { if (billingSupportedEvent != null) billingSupportedEvent(); }
	internal static void InventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus); }
	internal static void PurchaseSucceeded(GooglePurchase purchase) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase); }
}

public static class GoogleIAB
{
	static bool paid;

	/// <summary>For tests only: makes the next purchases answer paid.</summary>
	public static void AnswerPaidForTests(bool value) { paid = value; }

	public static void init(string publicKey) { GoogleIABManager.BillingSupported(); }

	public static void queryInventory(string[] skus)
	{
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
		foreach (string sku in skus) infos.Add(new GoogleSkuInfo());
		GoogleIABManager.InventorySucceeded(new List<GooglePurchase>(), infos);
	}

	public static void purchaseProduct(string sku, string developerPayload)
	{
		if (!paid)
		{
			Console.WriteLine("Billing: " + sku + " not paid");
			return;
		}
		GoogleIABManager.PurchaseSucceeded(new GooglePurchase { developerPayload = developerPayload });
	}
}
