// Stand-in for the Google in-app billing plugin: prices from a short list here; purchases answer unpaid unless a test completes them.
using System;
using System.Collections.Generic;

/// <summary>A product bought by the player.</summary>
public class GooglePurchase
{
	public string orderId;
	public string productId;
}

/// <summary>A product on sale, as the store describes it.</summary>
public class GoogleSkuInfo
{
	public string productId;
	public string price;
	public string priceCurrencyCode;
}

/// <summary>The billing results, raised synchronously from the GoogleIAB calls.</summary>
public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;

	internal static void BillingSupported() { if (billingSupportedEvent != null) billingSupportedEvent(); }
	internal static void QueryInventorySucceeded(List<GoogleSkuInfo> skus) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(new List<GooglePurchase>(), skus); }
	internal static void PurchaseSucceeded(GooglePurchase purchase) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase); }
	internal static void PurchaseFailed(string error, int response) { if (purchaseFailedEvent != null) purchaseFailedEvent(error, response); }
}

/// <summary>
/// Billing calls. Nothing is ever charged: purchaseProduct answers purchaseFailedEvent, and only
/// TestCompletePurchase (a test's own call) makes a purchase succeed.
/// </summary>
public static class GoogleIAB
{
	// Prices in USD of the known SKUs; any other SKU costs 0.99.
	static readonly Dictionary<string, string> prices = new Dictionary<string, string>
	{
		{ "coins_minipack", "0.99" },
		{ "coins_pack1", "1.99" },
		{ "coins_pack2", "4.99" },
		{ "coins_boxofcoins", "9.99" },
		{ "coins_bucketofcoins", "19.99" },
	};

	/// <summary>Starts billing; answers billingSupportedEvent.</summary>
	public static void init(string publicKey)
	{
		Console.WriteLine("GoogleIAB: billing started");
		GoogleIABManager.BillingSupported();
	}

	/// <summary>Answers queryInventorySucceededEvent with a price for each SKU asked for.</summary>
	public static void queryInventory(string[] skus)
	{
		var infos = new List<GoogleSkuInfo>();
		foreach (string sku in skus)
		{
			string price;
			infos.Add(new GoogleSkuInfo { productId = sku, price = prices.TryGetValue(sku, out price) ? price : "0.99", priceCurrencyCode = "USD" });
		}
		GoogleIABManager.QueryInventorySucceeded(infos);
	}

	/// <summary>Answers purchaseFailedEvent: nothing is paid here.</summary>
	public static void purchaseProduct(string sku)
	{
		Console.WriteLine("GoogleIAB: purchase of " + sku + " not paid");
		GoogleIABManager.PurchaseFailed("Purchase not completed (billing stand-in: unpaid)", 1);
	}

	/// <summary>For tests only: completes a purchase of sku as if paid, raising purchaseSucceededEvent.</summary>
	public static GooglePurchase TestCompletePurchase(string sku)
	{
		var purchase = new GooglePurchase { orderId = "test-order", productId = sku };
		GoogleIABManager.PurchaseSucceeded(purchase);
		return purchase;
	}
}
