using UnityEngine;
using System.Collections.Generic;
using ChartboostSDK;

public class StoreManager : MonoBehaviour 
{
	private bool ClickStarted = false;
	private bool isBuying = false;
	private int PrevIndex = 0;
	private bool showVideoAd;
	public GameObject backBoard;
	public Transform[] StoreButtons = new Transform[5];
	public TextMesh[] inAppPrices = new TextMesh[5];
	public Color[] backGrndColor = new Color[4];
	private GameObject msgBoard;
	public static bool showMsg = false;
	

	#if UNITY_ANDROID
	static Dictionary<string, int> gs;
	
	
	#endif
	
	void OnEnable(){
		//Regsiter via the event delegates

		// Listen to all impression-related events
		Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial += didDismissInterstitial;
		Chartboost.didCloseInterstitial += didCloseInterstitial;
		Chartboost.didClickInterstitial += didClickInterstitial;
		Chartboost.didCacheInterstitial += didCacheInterstitial;
		Chartboost.shouldDisplayInterstitial += shouldDisplayInterstitial;
		Chartboost.didDisplayInterstitial += didDisplayInterstitial;
		// More apps
		Chartboost.didFailToLoadMoreApps += didFailToLoadMoreApps;
		Chartboost.didDismissMoreApps += didDismissMoreApps;
		Chartboost.didCloseMoreApps += didCloseMoreApps;
		Chartboost.didClickMoreApps += didClickMoreApps;
		Chartboost.didCacheMoreApps += didCacheMoreApps;
		Chartboost.shouldDisplayMoreApps += shouldDisplayMoreApps;
		Chartboost.didDisplayMoreApps += didDisplayMoreApps;
		// Interstitial impression errors
		Chartboost.didFailToRecordClick += didFailToRecordClick;
		// Video Events
		Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
		Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
		Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
		Chartboost.didClickRewardedVideo += didClickRewardedVideo;
		Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
		Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
		Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
		// InPlay events
		Chartboost.didCacheInPlay += didCacheInPlay;
		Chartboost.didFailToLoadInPlay += didFailToLoadInPlay;
		Chartboost.didPauseClickForConfirmation += didPauseClickForConfirmation;
		Chartboost.willDisplayVideo += willDisplayVideo;
	}
	
	
	void Start () 
	{
		showMsg = false;
		msgBoard = GameObject.FindGameObjectWithTag("MessageBoard");		
		inAppPrices[0].text = InAppPurchase._products1[4].priceCurrencyCode + " " + InAppPurchase._products1[4].price;
		inAppPrices[1].text = InAppPurchase._products1[2].priceCurrencyCode + " " + InAppPurchase._products1[2].price;
		inAppPrices[2].text = InAppPurchase._products1[1].priceCurrencyCode + " " + InAppPurchase._products1[1].price;
		inAppPrices[3].text = InAppPurchase._products1[0].priceCurrencyCode + " " + InAppPurchase._products1[0].price;
		inAppPrices[4].text = InAppPurchase._products1[3].priceCurrencyCode + " " + InAppPurchase._products1[3].price;
	}
	
	void Update () 
	{
		if( !isBuying  && !MessageBoard.showMessage ){
			if (Input.GetMouseButtonDown(0))
			{
				ClickButton();
			}	
			
			if(ClickStarted)
			{
				CheckItemButtonClicked();
				CheckButtonClicked();
			}
		}
	}
	
	void LateUpdate()
	{
		if(showMsg){
			ShowMessage();
			showMsg = false;
		}
	}
	
	
	void ClickButton()
	{
		if(!ClickStarted){
			ClickStarted = true;
		}
	}
	
	void CheckButtonClicked()
	{
		if(Input.GetMouseButtonUp(0))
		{
			Ray TouchMonitor = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit ContactPoint;
			if (Physics.Raycast (TouchMonitor, out ContactPoint, 100))
			{
				for(int i=0;i<StoreButtons.Length;i++)
				{
					if(StoreButtons[PrevIndex].collider != ContactPoint.collider)
					{	
						if(StoreButtons[i].collider == ContactPoint.collider)
						{
							backBoard.GetComponent<SpriteRenderer>().color = backGrndColor[i];
							StoreButtons[i].GetComponent<SpriteRenderer>().enabled = false;
							StoreButtons[i].GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 9;
							StoreButtons[i].GetChild(0).gameObject.SetActive(true);							
							StoreButtons[PrevIndex].GetComponent<SpriteRenderer>().enabled = true;
							StoreButtons[PrevIndex].GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 8;
							StoreButtons[PrevIndex].GetChild(0).gameObject.SetActive(false);
							PrevIndex = i;
							break;
						}
					}
				}
			}
			ClickStarted = false;
		}
	}
	
	void CheckItemButtonClicked()
	{
		if(Input.GetMouseButtonUp(0))
		{
			
			Ray TouchMonitor = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit ContactPoint;
			if (Physics.Raycast (TouchMonitor, out ContactPoint, 100))
			{
				string objName = ContactPoint.collider.gameObject.name;
				switch(objName)
				{
				case "Coins_Mini_Pack":
					{
						isBuying = true;						
						if(Application.internetReachability != NetworkReachability.NotReachable)
						{
							
							if (InAppPurchase._products1 != null && InAppPurchase._products1.Count > 0)
							{
								GoogleIAB.purchaseProduct("coins_minipack");
							}
							else
							{
								Debug.Log("Products not available:");
							}	
						}
						else
						{	
							MessageBoard.message = "Check Internet Connectivity!";
							showMsg = true;
						}// else for if(Application.internetReachability != NetworkReachability.NotReachable)
						break;
					}

				case "coin_pack_1":
					{						
						if(Application.internetReachability != NetworkReachability.NotReachable)
						{
							
							if (InAppPurchase._products1 != null && InAppPurchase._products1.Count > 0)
							{
								isBuying = true;
								GoogleIAB.purchaseProduct("coins_pack1");								
							}
							else
							{
								Debug.Log("Products not available:");
							}	
						}
						else
						{		
							MessageBoard.message = "Check Internet Connectivity!";							
							showMsg = true;
						}// else for if(Application.internetReachability != NetworkReachability.NotReachable)						
						break;
					}
				case "coin_pack_2":
					{	
						if(Application.internetReachability != NetworkReachability.NotReachable)
						{
							
							if (InAppPurchase._products1 != null && InAppPurchase._products1.Count > 0)
							{
								isBuying = true;
								GoogleIAB.purchaseProduct("coins_pack2");
							}
							else
							{
								Debug.Log("Products not available:");
							}	
						}
						else
						{	
							MessageBoard.message = "Check Internet Connectivity!";
							showMsg = true;
						}// else for if(Application.internetReachability != NetworkReachability.NotReachable)
						break;
					}
				case "box_of_coins":
					{	
						if(Application.internetReachability != NetworkReachability.NotReachable)
						{
							
							if (InAppPurchase._products1 != null && InAppPurchase._products1.Count > 0)
							{
								isBuying = true;
								GoogleIAB.purchaseProduct("coins_boxofcoins");
							}
							else
							{
								Debug.Log("Products not available:");
							}	
						}
						else
						{	
							MessageBoard.message = "Check Internet Connectivity!";
							showMsg = true;
						}// else for if(Application.internetReachability != NetworkReachability.NotReachable)						
						break;
					}
				case "bucket_of_coins":
					{	
						if(Application.internetReachability != NetworkReachability.NotReachable)
						{
							
							if (InAppPurchase._products1 != null && InAppPurchase._products1.Count > 0)
							{
								isBuying = true;
								GoogleIAB.purchaseProduct("coins_bucketofcoins");
							}
							else
							{
								Debug.Log("Products not available:");
							}	
						}
						else
						{	
							MessageBoard.message = "Check Internet Connectivity!";
							showMsg = true;
						}// else for if(Application.internetReachability != NetworkReachability.NotReachable)						
						break;
					}
					
				case "Burger_Page":
					{
						isBuying = true;
						if(GameManager.GetInstance()._TotalCoins >= 300)
						{
							if(GameManager.GetInstance().AdditionalBurgers <= 0)
							{
								MakePayment(300);
								GameManager.GetInstance().AdditionalBurgers = 20;
								PlayerPrefs.SetInt("ADDITIONAL_BURGERS", 20);
								MessageBoard.message = "Purchase Successful";
							}
							else								
							{
								MessageBoard.message = "Item Already Purchased/Unlocked !";
							}
						}
						else
						{
							MessageBoard.message = "Insufficient Funds !";
						}
						showMsg = true;
						break;
					}	
				case "Extra_life":
					{
						isBuying = true;
						if(GameManager.GetInstance()._TotalCoins >= 500)
						{
							if(GameManager.GetInstance().ReviveKeys < 5)
							{
								MakePayment(500);
								GameManager.GetInstance().ReviveKeys ++;
								PlayerPrefs.SetInt("REVIVE_KEYS", GameManager.GetInstance().ReviveKeys);
								MessageBoard.message = "Purchase Successful";
							}
							else
							{
								MessageBoard.message = "Already 5 Keys Available !";
							}
						}
						else
						{
							MessageBoard.message = "Insufficient Funds !";							
						}
						showMsg = true;
						break;
					}
				case "unlock_stage1_levels":
				{
					isBuying = true;					
					if(GameManager.GetInstance()._TotalCoins >= 5000 )
					{
						if(LevelManagement.GetInstance().Level[8] != 1 )
						{
							MakePayment(5000);
							for(int i=0;i<9;i++)
							{
								LevelManagement.GetInstance().SetLevelStatus(i);	
							}
							Achievements.GetInstance().CheckAchievements("LevelUnlocks");
							MessageBoard.message = "Purchase Successful";
						}
						else
						{
							MessageBoard.message = "Item Already Purchased/Unlocked !";
						}
					}
					else
					{
						MessageBoard.message = "Insufficient Funds !";
					}
					
					showMsg = true;
					break;
				}
				case "skip_a_level":
					{						
						isBuying = true;
						if(GameManager.GetInstance()._TotalCoins >= 750)
						{
							if(LevelManagement.currentLevel +1 <  LevelManagement.GetInstance().TOTAL_LEVELS)
							{
								MakePayment(750);
								LevelManagement.GetInstance().SetLevelStatus(LevelManagement.currentLevel+1);
								Achievements.GetInstance().CheckAchievements("LevelUnlocks");
								MessageBoard.message = "Purchase Successful";
							}
							else
							{
								
								MessageBoard.message = "All Levels Unlocked !";
							}
						}
						else								
						{
							MessageBoard.message = "Insufficient Funds !";	
						}
						showMsg = true;
						break;
					}	
				case "Remove_Ad":
					{
						isBuying = true;
						if(GameManager.GetInstance()._TotalCoins >= 3000)
						{
							if(GameManager.GetInstance().AdsRemoved == 0)
							{
								MakePayment(3000);
								GameManager.GetInstance().AdsRemoved = 1;
								PlayerPrefs.SetInt("REMOVE_ADS", 1);
								AdMobAndroid.destroyBanner();
								MessageBoard.message = "Purchase Successful";
							}
							else
							{
								
								MessageBoard.message = "Item Already Purchased/Unlocked !";
							}
						}
						else
						{
							MessageBoard.message = "Insufficient Funds !";
						}
						showMsg = true;
						break;
					}	
				case "video_Ad":
					{
						Debug.Log("accessing video ad");
						isBuying = true;
						if(Application.internetReachability != NetworkReachability.NotReachable)
						{
							MessageBoard.message = "Loading video... please wait.";
							msgBoard.GetComponent<MessageBoard>().setOkButtonOff();
							Chartboost.cacheRewardedVideo(CBLocation.Default);
							Chartboost.showRewardedVideo(CBLocation.Default);
							showMsg = true;
						}
						else
						{	
							MessageBoard.message = "Check Internet Connectivity!";
							showMsg = true;
						}						
						break;
					}
				case "facebook_site":	
				{	
					isBuying = true;
					if(Application.internetReachability != NetworkReachability.NotReachable)
					{
						Application.OpenURL("http://www.facebook.com/plugins/likebox.php?href=https%3A%2F%2Fwww.facebook.com%2Fpages%2FBurger-Brawl%2F000000000000000%3Fref%3Dhl&width&height=290&colorscheme=light&show_faces=true&header=true&stream=false&show_border=true");
						GameManager.GetInstance()._TotalCoins += 50;
					}
					else
					{	
						MessageBoard.message = "Check Internet Connectivity!";
						showMsg = true;
					}// else for if(Application.internetReachability != NetworkReachability.NotReachable)					
					break;
				}
				case "web_site":	
				{	
					isBuying = true;					
					if(Application.internetReachability != NetworkReachability.NotReachable)
					{
						Application.OpenURL("http://www.gamestudio.example/");
						GameManager.GetInstance()._TotalCoins += 20;
					}
					else
					{	
						MessageBoard.message = "Check Internet Connectivity!";
						showMsg = true;
					}// else for if(Application.internetReachability != NetworkReachability.NotReachable)					
					break;
				}
				default:
				{
					ClickStarted = false;
					break;
				}
				
				}
				isBuying = false;
			}	
			ClickStarted = false;
		}
	}
	
	void MakePayment(int Amount)
	{
		GameManager.GetInstance()._TotalCoins -= Amount;
		PlayerPrefs.SetInt("coins", GameManager.GetInstance()._TotalCoins);
	}
	
	void ShowMessage()
	{		
		msgBoard.GetComponent<MessageBoard>().DisplayMessage();
		MessageBoard.showMessage = true;
	}
	
	void OnDisable(){
		// Remove event handlers
		Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial -= didDismissInterstitial;
		Chartboost.didCloseInterstitial -= didCloseInterstitial;
		Chartboost.didClickInterstitial -= didClickInterstitial;
		Chartboost.didCacheInterstitial -= didCacheInterstitial;
		Chartboost.shouldDisplayInterstitial -= shouldDisplayInterstitial;
		Chartboost.didDisplayInterstitial -= didDisplayInterstitial;
		// More apps
		Chartboost.didFailToLoadMoreApps -= didFailToLoadMoreApps;
		Chartboost.didDismissMoreApps -= didDismissMoreApps;
		Chartboost.didCloseMoreApps -= didCloseMoreApps;
		Chartboost.didClickMoreApps -= didClickMoreApps;
		Chartboost.didCacheMoreApps -= didCacheMoreApps;
		Chartboost.shouldDisplayMoreApps -= shouldDisplayMoreApps;
		Chartboost.didDisplayMoreApps -= didDisplayMoreApps;
		// Impression errors
		Chartboost.didFailToRecordClick -= didFailToRecordClick;
		// Video events
		Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;
		Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
		Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
		Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
		Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
		Chartboost.shouldDisplayRewardedVideo -= shouldDisplayRewardedVideo;
		Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
		// InPlay events
		Chartboost.didCacheInPlay -= didCacheInPlay;
		Chartboost.didFailToLoadInPlay -= didFailToLoadInPlay;
		Chartboost.didPauseClickForConfirmation -= didPauseClickForConfirmation;
		Chartboost.willDisplayVideo -= willDisplayVideo;
	}


	
	void didFailToLoadInterstitial(CBLocation location, CBImpressionError error) {
		Debug.Log(string.Format("didFailToLoadInterstitial: {0} at location {1}", error, location));
	}
	
	void didDismissInterstitial(CBLocation location) {
		Debug.Log("didDismissInterstitial: " + location);
	}
	
	void didCloseInterstitial(CBLocation location) {
		Debug.Log("didCloseInterstitial: " + location);
	}
	
	void didClickInterstitial(CBLocation location) {
		Debug.Log("didClickInterstitial: " + location);
	}
	
	void didCacheInterstitial(CBLocation location) {
		Debug.Log("didCacheInterstitial: " + location);
	}
	
	bool shouldDisplayInterstitial(CBLocation location) {
		Debug.Log("shouldDisplayInterstitial: " + location);
		return true;
	}
	
	void didDisplayInterstitial(CBLocation location) {
		Debug.Log("didDisplayInterstitial: " + location);
	}
	
	void didFailToLoadMoreApps(CBLocation location, CBImpressionError error) {
		Debug.Log(string.Format("didFailToLoadMoreApps: {0} at location: {1}", error, location));
	}
	
	void didDismissMoreApps(CBLocation location) {
		Debug.Log(string.Format("didDismissMoreApps at location: {0}", location));
	}
	
	void didCloseMoreApps(CBLocation location) {
		Debug.Log(string.Format("didCloseMoreApps at location: {0}", location));
	}
	
	void didClickMoreApps(CBLocation location) {
		Debug.Log(string.Format("didClickMoreApps at location: {0}", location));
	}
	
	void didCacheMoreApps(CBLocation location) {
		Debug.Log(string.Format("didCacheMoreApps at location: {0}", location));
	}
	
	bool shouldDisplayMoreApps(CBLocation location) {
		Debug.Log(string.Format("shouldDisplayMoreApps at location: {0}", location));
		return true;
	}
	
	void didDisplayMoreApps(CBLocation location) {
		Debug.Log("didDisplayMoreApps: " + location);
	}
	
	void didFailToRecordClick(CBLocation location, CBImpressionError error) {
		Debug.Log(string.Format("didFailToRecordClick: {0} at location: {1}", error, location));
	}
	
	void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error) {
		AudioListener.volume = 1;
		msgBoard.GetComponent<MessageBoard>().setOkButtonOn();
		MessageBoard.message = "Can't load video! Come back later.";
		showMsg = true;
		Debug.Log(string.Format("didFailToLoadRewardedVideo: {0} at location {1}", error, location));
	}
	
	void didDismissRewardedVideo(CBLocation location) {
		AudioListener.volume = 1;
		MessageBoard.message = "Cancelled rewarded video!";
		showMsg = true;
		msgBoard.GetComponent<MessageBoard>().setOkButtonOn();
		Debug.Log("didDismissRewardedVideo: " + location);
	}
	
	void didCloseRewardedVideo(CBLocation location) {
		AudioListener.volume = 1;
		MessageBoard.message = "Closed rewarded video!";
		showMsg = true;
		msgBoard.GetComponent<MessageBoard>().setOkButtonOn();
		Debug.Log("didCloseRewardedVideo: " + location);
	}
	
	void didClickRewardedVideo(CBLocation location) {
		Debug.Log("didClickRewardedVideo: " + location);
	}
	
	void didCacheRewardedVideo(CBLocation location) {
		AudioListener.volume = 0;
		Chartboost.showRewardedVideo(CBLocation.Default);
		Debug.Log("didCacheRewardedVideo: " + location);
	}
	
	bool shouldDisplayRewardedVideo(CBLocation location) {
		Debug.Log("shouldDisplayRewardedVideo: " + location);
		return true;
	}
	
	void didCompleteRewardedVideo(CBLocation location, int reward) {
		MessageBoard.message = "Completed rewarded video*You won 20 coins!";
		showMsg = true;
		msgBoard.GetComponent<MessageBoard>().setOkButtonOn();
		GameManager.GetInstance()._TotalCoins += 20;
		PlayerPrefs.SetInt("coins", GameManager.GetInstance()._TotalCoins);
		Debug.Log(string.Format("didCompleteRewardedVideo: reward {0} at location {1}", reward, location));
	}
	
	void didDisplayRewardedVideo(CBLocation location) {
		AudioListener.volume = 0;
		Debug.Log("didDisplayRewardedVideo: " + location);
	}
	
	void didCacheInPlay(CBLocation location) {
		Debug.Log("didCacheInPlay called: " + location);
	}
	
	void didFailToLoadInPlay(CBLocation location, CBImpressionError error) {
		Debug.Log(string.Format("didFailToLoadInPlay: {0} at location: {1}", error, location));
	}
	
	void didPauseClickForConfirmation() {
		Debug.Log("didPauseClickForConfirmation called");
	}
	
	void willDisplayVideo(CBLocation location) {
		Debug.Log("willDisplayVideo: " + location);
	}
}
