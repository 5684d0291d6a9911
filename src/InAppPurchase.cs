/*
 * Starts billing in Start and, once billing is reported as supported, queries the five SKUs; the
 * details that come back replace the public static _products1 list. A successful purchase finds
 * its product id's index in skus. It adds the coins at the same index in coinsInPack to
 * GameManager's total and saves that total under the coins key. Success and failure both set
 * MessageBoard.message and StoreManager.showMsg. Handlers join the static GoogleIABManager events
 * in OnEnable and leave in OnDisable, so a disabled object gets no callbacks.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sets up billing through GoogleIAB and keeps the coin packs that StoreManager sells. It lives in
/// the first scene and is kept across loads.
/// </summary>
public class InAppPurchase : MonoBehaviour {

	public static List<GoogleSkuInfo> _products1 = new List<GoogleSkuInfo>();

	private string billingKey = "BILLING_PUBLIC_KEY";
	private string[] skus = { "coins_minipack", "coins_pack1", "coins_pack2", "coins_boxofcoins", "coins_bucketofcoins" };
	/// <summary>
	/// Parallel to skus by index: coins_pack1, at index 1, adds 1200 coins.
	/// </summary>
	private int[] coinsInPack = { 500, 1200, 2500, 6000, 15000 };

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	void OnEnable()
	{
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
	}

	void OnDisable()
	{
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
	}

	void Start()
	{
		GoogleIAB.init(billingKey);
	}

	void billingSupportedEvent()
	{
		GoogleIAB.queryInventory(skus);
	}

	void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skuInfos)
	{
		_products1 = skuInfos;
	}

	void purchaseSucceededEvent(GooglePurchase purchase)
	{
		int index = System.Array.IndexOf(skus, purchase.productId);
		// An unknown product id gives -1 and changes nothing, and no message is set.
		if (index < 0)
			return;
		GameManager.GetInstance()._TotalCoins += coinsInPack[index];
		PlayerPrefs.SetInt("coins", GameManager.GetInstance()._TotalCoins);
		MessageBoard.message = "Purchase Successful";
		StoreManager.showMsg = true;
	}

	void purchaseFailedEvent(string error, int response)
	{
		Debug.Log("purchaseFailedEvent: " + error);
		MessageBoard.message = "Purchase Failed!*Try again later.";
		StoreManager.showMsg = true;
	}
}
