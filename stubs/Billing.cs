// Stand-in for the in-app billing plugin (GoogleIAB): no store is reached. Each call prints
// itself and answers on a later frame, always unpaid: an inventory query finds no purchases and
// a purchase fails. Only a test's own call (GoogleIABManager.TestPaid, TestOwned) reports a paid one.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
	public override string ToString() { return "GooglePurchase " + productId; }
}

public class GoogleSkuInfo { }

public static class GoogleIAB
{
	public static void init(string publicKey) { Console.WriteLine("GoogleIAB.init"); }

	public static void queryInventory(string[] skus)
	{
		Console.WriteLine("GoogleIAB.queryInventory " + string.Join(", ", skus));
		Engine.Later(() => GoogleIABManager.Inventory(new List<GooglePurchase>()));
	}

	public static void purchaseProduct(string sku, string developerPayload)
	{
		Console.WriteLine("GoogleIAB.purchaseProduct " + sku);
		Engine.Later(() => GoogleIABManager.Failed("unpaid: no billing service here", 1));
	}
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	internal static void Inventory(List<GooglePurchase> purchases)
	{
		if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, new List<GoogleSkuInfo>());
	}

	internal static void Failed(string error, int code)
	{
		if (purchaseFailedEvent != null) purchaseFailedEvent(error, code);
	}

	/// <summary>Tests only: the store's answer that the product is paid for.</summary>
	public static void TestPaid(string productId)
	{
		if (purchaseSucceededEvent != null) purchaseSucceededEvent(new GooglePurchase { productId = productId });
	}

	/// <summary>Tests only: an inventory answer that holds these products.</summary>
	public static void TestOwned(params string[] productIds)
	{
		List<GooglePurchase> purchases = new List<GooglePurchase>();
		foreach (string id in productIds) purchases.Add(new GooglePurchase { productId = id });
		Inventory(purchases);
	}

}
