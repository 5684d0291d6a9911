// Stand-in for the Google in-app billing plugin: prices from a short list here; purchases answer unpaid unless a test completes them.
using System;
using System.Collections.Generic;

/// <summary>A product bought by the player.</summary>
public class GooglePurchase
{
	public enum GooglePurchaseState
	{
		Purchased,
		Canceled,
		Refunded
	}

	public string packageName;
	public string orderId;
	public string productId;
	public string developerPayload;
	public string type;
	public long purchaseTime;
	public GooglePurchaseState purchaseState;
	public string purchaseToken;
	public string signature;
	public string originalJson;

	public override string ToString()
	{
		return "<GooglePurchase> productId: " + productId + ", orderId: " + orderId + ", state: " + purchaseState;
	}
}

/// <summary>A product on sale, as the store describes it.</summary>
public class GoogleSkuInfo
{
	public string title;
	public string price;
	public string type;
	public string description;
	public string productId;
	public string priceCurrencyCode;

	public override string ToString()
	{
		return "<GoogleSkuInfo> productId: " + productId + ", price: " + priceCurrencyCode + " " + price + ", title: " + title;
	}
}

/// <summary>The billing results, raised synchronously from the GoogleIAB calls.</summary>
public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void RaiseBillingSupported()
	{
		if (billingSupportedEvent != null)
			billingSupportedEvent();
	}

	internal static void RaiseBillingNotSupported(string error)
	{
		if (billingNotSupportedEvent != null)
			billingNotSupportedEvent(error);
	}

	internal static void RaiseQueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		if (queryInventorySucceededEvent != null)
			queryInventorySucceededEvent(purchases, skus);
	}

	internal static void RaiseQueryInventoryFailed(string error)
	{
		if (queryInventoryFailedEvent != null)
			queryInventoryFailedEvent(error);
	}

	internal static void RaisePurchaseSucceeded(GooglePurchase purchase)
	{
		if (purchaseSucceededEvent != null)
			purchaseSucceededEvent(purchase);
	}

	internal static void RaisePurchaseFailed(string error, int response)
	{
		if (purchaseFailedEvent != null)
			purchaseFailedEvent(error, response);
	}

	internal static void RaiseConsumeSucceeded(GooglePurchase purchase)
	{
		if (consumePurchaseSucceededEvent != null)
			consumePurchaseSucceededEvent(purchase);
	}

	internal static void RaiseConsumeFailed(string error)
	{
		if (consumePurchaseFailedEvent != null)
			consumePurchaseFailedEvent(error);
	}
}

/// <summary>
/// Billing calls. Nothing is ever charged: purchaseProduct answers purchaseFailedEvent, and only
/// TestCompletePurchase (a test's own call) makes a purchase succeed.
/// </summary>
public static class GoogleIAB
{
	/// <summary>The response code given with an unpaid purchase (the user did not pay).</summary>
	public const int UnpaidResponse = 1;

	/// <summary>The message given with an unpaid purchase.</summary>
	public const string UnpaidMessage = "Purchase not completed (billing stand-in: unpaid)";

	// Prices in USD of the known SKUs; any other SKU costs 0.99.
	static readonly Dictionary<string, string> prices = new Dictionary<string, string>
	{
		{ "coins_minipack", "0.99" },
		{ "coins_pack1", "1.99" },
		{ "coins_pack2", "4.99" },
		{ "coins_boxofcoins", "9.99" },
		{ "coins_bucketofcoins", "19.99" },
	};

	const string DefaultPrice = "0.99";

	static bool initialized;
	static int orderCount;
	// Bought and not yet consumed, by SKU.
	static readonly Dictionary<string, GooglePurchase> owned = new Dictionary<string, GooglePurchase>();

	/// <summary>Starts billing; answers billingSupportedEvent.</summary>
	public static void init(string publicKey)
	{
		initialized = true;
		Console.WriteLine("GoogleIAB: billing started");
		GoogleIABManager.RaiseBillingSupported();
	}

	/// <summary>Answers queryInventorySucceededEvent with the owned purchases and a price for each SKU asked for.</summary>
	public static void queryInventory(string[] skus)
	{
		if (!initialized)
		{
			GoogleIABManager.RaiseQueryInventoryFailed("Billing not started");
			return;
		}
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
		if (skus != null)
		{
			foreach (string sku in skus)
			{
				string price;
				if (!prices.TryGetValue(sku, out price))
					price = DefaultPrice;
				infos.Add(new GoogleSkuInfo
				{
					productId = sku,
					title = sku,
					description = sku,
					type = "inapp",
					price = price,
					priceCurrencyCode = "USD",
				});
			}
		}
		GoogleIABManager.RaiseQueryInventorySucceeded(new List<GooglePurchase>(owned.Values), infos);
	}

	/// <summary>Answers purchaseFailedEvent: nothing is paid here.</summary>
	public static void purchaseProduct(string sku)
	{
		purchaseProduct(sku, "");
	}

	public static void purchaseProduct(string sku, string developerPayload)
	{
		Console.WriteLine("GoogleIAB: purchase of " + sku + " not paid");
		GoogleIABManager.RaisePurchaseFailed(UnpaidMessage, UnpaidResponse);
	}

	/// <summary>Uses up a bought product: consumePurchaseSucceededEvent, or consumePurchaseFailedEvent when it is not owned.</summary>
	public static void consumeProduct(string sku)
	{
		GooglePurchase purchase;
		if (owned.TryGetValue(sku, out purchase))
		{
			owned.Remove(sku);
			GoogleIABManager.RaiseConsumeSucceeded(purchase);
		}
		else
			GoogleIABManager.RaiseConsumeFailed("Item not owned: " + sku);
	}

	/// <summary>For tests only: completes a purchase of sku as if paid, raising purchaseSucceededEvent.</summary>
	public static GooglePurchase TestCompletePurchase(string sku)
	{
		orderCount++;
		GooglePurchase purchase = new GooglePurchase
		{
			packageName = "game",
			orderId = "test-order-" + orderCount,
			productId = sku,
			developerPayload = "",
			type = "inapp",
			purchaseTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
			purchaseState = GooglePurchase.GooglePurchaseState.Purchased,
			purchaseToken = "test-token-" + orderCount,
		};
		owned[sku] = purchase;
		GoogleIABManager.RaisePurchaseSucceeded(purchase);
		return purchase;
	}

	/// <summary>For tests: forgets started billing and owned products.</summary>
	public static void TestReset()
	{
		initialized = false;
		owned.Clear();
	}
}
