/*
 * Turns taps on tagged colliders into menu page changes, scene loads, pause and resume, in-game
 * purchases, ads and video sharing. Each frame Update ignores input while a message board is shown
 * and drops a pending tap when the first touch moves. It runs the background flash, raycasts from
 * the main camera on press, and on release dispatches on the tag of the collider hit at press
 * time. The hit and RayOutput fields carry the press result to the release. Scene loads are
 * deferred 0.5 s through Invoke by method name, so those method names must stay as they are.
 * Shared game state lives in the GameManager and LevelManagement singletons.
 */
using System;
using UnityEngine;

public class AllButtons : MonoBehaviour {
	/// <summary>
	/// When true, IncreaseAlpha fades alphaBG in; page-changing buttons set it again. It starts
	/// true, so the first screen also flashes.
	/// </summary>
	private bool ChangeAlpha = true;
	public GameObject socialPage;
	public GameObject modePage;
	/// <summary>
	/// Indexed by LevelManagement.currentMode, so it needs one entry per mode index that can be
	/// selected.
	/// </summary>
	public GameObject[] levelPage;
	public GameObject menupage;
	public GameObject settingPage;
	public GameObject storePage;
	public GameObject scorePage;
	/// <summary>
	/// Optional; when it is null, the flash is skipped entirely.
	/// </summary>
	public GameObject alphaBG;
	/// <summary>
	/// Whether the press raycast hit anything; a release acts only while this is true, and drags or
	/// messages clear it.
	/// </summary>
	bool RayOutput = false;
	/// <summary>
	/// Filled on press and read again on release, so a tap acts on the object where it started.
	/// </summary>
	RaycastHit hit;
	GameObject coinPage;
	string LevName;
	/// <summary>
	/// Armed and disarmed by the two popup buttons; the burger and power-up purchase buttons act
	/// only while it is true and clear it after.
	/// </summary>
	bool BuyNow;
	/// <summary>
	/// Fade-out phase of the flash; while it is true, IncreaseAlpha does nothing.
	/// </summary>
	bool reduceAlpha;
	/// <summary>
	/// Zero-based level index, set before LoadLevel is invoked.
	/// </summary>
	int index;
	// Use this for initialization
	void Start () {
		// In the menu, preloads an interstitial unless ads were removed, then restores the page
		// that menuState asks for.
		if(GameManager.GetInstance().getGameState() == GAMESTATES.Menu)
		{
			if(GameManager.GetInstance().AdsRemoved == 0)
			{
				AdMobAndroid.requestInterstital("YOUR_INTERSTITIAL_UNIT_ID");

			}
			ChangeMenuState();
		}
	}
	
	void Update () {
		if(!MessageBoard.showMessage)
		{
			if(Input.touchCount>0)
			{
				// A moving first touch cancels the tap and returns before the flash and click
				// handling for this frame.
				if(Input.touches[0].phase == TouchPhase.Moved)
				{
					if(RayOutput)
					{
						RayOutput = false;
					}
					return;
				}
			}
			
			if(alphaBG!=null)
			{
				// Fade-out runs before fade-in, so the frame IncreaseAlpha sets reduceAlpha, the
				// fade-out starts on the next frame.
				KeepAlphaZero();
				IncreaseAlpha();
			}
			
			if(Input.GetMouseButtonDown(0))
			{
				
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				
				// Only the release handler uses this result; the sliders below react already on
				// press.
				RayOutput =	Physics.Raycast(ray,out hit); 
				
				if(Physics.Raycast(ray,out hit))
				{
					if(hit.collider.gameObject.tag == "Music")
					{
						hit.collider.GetComponent<Slider>().isSliding = true;
					}
					
					if(hit.collider.gameObject.tag == "SFX")
					{
						hit.collider.GetComponent<Slider>().isSliding = true;
					}
					
					
				}
				
				
				
				
			}
			
			if(Input.GetMouseButtonUp(0))
			{
				// No new raycast is made here; the release reuses the press hit even if the
				// pointer has moved.
				if(RayOutput)
				{
					var Obj =  hit.transform;
					
					print("lol");
					
					if(hit.collider == null)
					{
						RayOutput = false;
						return;
					}
					
					if(hit.collider.gameObject.tag == "Finish")
					{

					}
					
					if(hit.collider.gameObject.tag == "GameCentre")
					{
						Social.ShowAchievementsUI();
					}
					
					if(hit.collider.gameObject.tag == "Leaderboards")
					{
						Social.ShowLeaderboardUI();
					}
					
					
					
					
					// Opens the mode page together with the score page and shows an interstitial
					// when ads are on.
					if(hit.collider.gameObject.tag == "Play")
					{
						ChangeAlpha = true;
						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.playButton,GameManager.GetInstance().soundMangerObj.playButtonVolume);
						if(GameManager.GetInstance().AdsRemoved == 0)
						{
							Debug.Log("is interstitial loaded: " + AdMobAndroid.isInterstitalReady());
							AdMobAndroid.displayInterstital();
						}
						
						foreach (GameObject go in levelPage) {
							go.SetActive(false);
						}

						menupage.SetActive(false);
						modePage.SetActive(true);
						scorePage.SetActive(true);
						settingPage.SetActive(false);
						print("active " );

						Handheld.Vibrate();


						ShowAD(AdMobAdPlacement.BOTTOM_CENTER);
					}
					
					
					if(hit.collider.gameObject.tag == "Sound")
					{
						Application.LoadLevel("Sound");
					}
					
					
					
					if(hit.collider.gameObject.tag == "Setting")
					{
						ChangeAlpha = true;
						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.settingButton,GameManager.GetInstance().soundMangerObj.settingButtonVolume);
						foreach (GameObject go in levelPage) {
							go.SetActive(false);
						}

						menupage.SetActive(false);
						modePage.SetActive(false);
						scorePage.SetActive(false);

						settingPage.SetActive(true);
						ShowAD(AdMobAdPlacement.BOTTOM_LEFT);
					}
					
					// LevelName is set to "Menu" before the Tutorial scene loads, and the banner
					// is removed.
					if(hit.collider.gameObject.tag == "Instruction")
					{
						GameManager.GetInstance().setGameState(GAMESTATES.Tutorial);
						LevelManagement.GetInstance().LevelName = "Menu";
						Application.LoadLevel("Tutorial");
						AdMobAndroid.destroyBanner();
					}
					
					
					if(hit.collider.gameObject.tag == "Social")
					{
						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.socialButton,GameManager.GetInstance().soundMangerObj.socialButtonVolume);
						ChangeAlpha = true;
						socialPage.SetActive(true);
						ShowAD(AdMobAdPlacement.BOTTOM_LEFT);

						foreach (GameObject go in levelPage) {
							go.SetActive(false);
						}
						
						menupage.SetActive(false);
						modePage.SetActive(false);
						scorePage.SetActive(false);
						settingPage.SetActive(false);
					}


					if(hit.collider.gameObject.tag == "Facebook")
					{
						Application.OpenURL("https://www.facebook.com/SyvaTo");
						print("google");
					}
					if(hit.collider.gameObject.tag == "Twitter")
					{
						Application.OpenURL("https://twitter.com/belvinor");
					}
					
					if(hit.collider.gameObject.tag == "Curry")
					{
						Application.OpenURL("http://www.syvato.example/");
					}
					if(hit.collider.gameObject.tag == "Close")
					{
						ChangeAlpha = true;
						socialPage.SetActive(false);

						foreach (GameObject go in levelPage) {
							go.SetActive(false);
						}
						
						menupage.SetActive(true);
						modePage.SetActive(false);
						scorePage.SetActive(false);
						settingPage.SetActive(false);
						storePage.SetActive(false);
						
						ShowAD(AdMobAdPlacement.MIDDLE_CENTER);
						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.BackButton,GameManager.GetInstance().soundMangerObj.BackButtonSound);

					}
					
					if(hit.collider.gameObject.tag == "Store")
					{
						print("Store");
					}
					
					// Time.timeScale is set to 1 before Invoke, because Invoke waits in scaled
					// time and would never fire at a scale of zero.
					if(hit.collider.gameObject.tag == "NextLevel")
					{
						tiles.Tiles.Clear();
						LevelManagement.GetInstance().isObjectiveOn = true;
						Time.timeScale = 1;
						
						Invoke("NextLevel",0.5f);
					}

					// The object name is the one-based level number. For example, the name "3"
					// gives index 2, which LoadLevel turns into scene "GamePlay3". int.Parse
					// throws on a name that is not an integer.
					if(hit.collider.gameObject.tag == "GamePlay")
					{
						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.LevelButtonSound,GameManager.GetInstance().soundMangerObj.LevelButtonSoundVolme);
						int Number = int.Parse(hit.collider.gameObject.name);
						Number -= 1;
						index = Number;
						Invoke("LoadLevel",0.5f);
					}
					// Setting LEVEL_SELECTION here makes ChangeMenuState reopen the level page
					// after the Menu scene loads. The clip title uses the seconds since StartGame
					// stamped recordingStartedAt, for example 83.456 becomes "83.46".
					// firstVideoRecorded lets the share button open the video view.
					if(hit.collider.gameObject.tag == "Menu")
					{
						print("menu");
						tiles.Tiles.Clear();
						print("menu");
						GameManager.GetInstance().menuState = MENUSTATES.LEVEL_SELECTION;
						GameManager.GetInstance().setGameState(GAMESTATES.Menu);
						Kamcord.StopRecording();
						var timeSpent = DateTime.Now - GameManager.GetInstance().recordingStartedAt;
						double totalSeconds = timeSpent.TotalSeconds;
						Kamcord.SetVideoTitle("An Awesome Gameplay - " + totalSeconds.ToString("F2") + " sec");
						Kamcord.SetDeveloperMetadata(Kamcord.MetadataType.START, "Level", "" + LevelManagement.currentLevel);
						Kamcord.SetDeveloperMetadata(Kamcord.MetadataType.END, "Coins Earned", "" + GameManager.GetInstance()._TotalCoins);
						GameManager.GetInstance().firstVideoRecorded = true;
						Invoke("LoadMenu",0.5f);
						ShowAD(AdMobAdPlacement.BOTTOM_LEFT);
					}
					
					// Unlike GamePlay, this name is passed to LoadStage as is, as a zero-based
					// mode index.
					if(hit.collider.gameObject.tag == "Mode1")
					{
						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.settingButton,GameManager.GetInstance().soundMangerObj.settingButtonVolume);
						ShowAD(AdMobAdPlacement.BOTTOM_LEFT);
						int Number = int.Parse(hit.collider.gameObject.name);
						
						LoadStage(Number);
					}
					
					if(hit.collider.gameObject.tag == "Restart")
					{
						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.restartButton,GameManager.GetInstance().soundMangerObj.restartButtonVolume);
						tiles.Tiles.Clear();
						LevelManagement.GetInstance().isObjectiveOn = true;
						Time.timeScale = 1;
						Invoke("RestartLevel",0.5f);
					}
					
					if(hit.collider.gameObject.tag == "Back")
					{
						ChangeAlpha = true;
						scorePage.SetActive(false);
						foreach (GameObject go in levelPage) {
							go.SetActive(false);
						}
						menupage.SetActive(true);
						modePage.SetActive(false);
						settingPage.SetActive(false);
						storePage.SetActive(false);
						socialPage.SetActive(false);
						print("Back");
						ShowAD(AdMobAdPlacement.MIDDLE_CENTER);
						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.BackButton,GameManager.GetInstance().soundMangerObj.BackButtonSound);
					}
					
					// Pausing is accepted only in InGame or InSelectionMode; in any other state,
					// the tap does nothing.
					if(hit.collider.gameObject.tag == "Pause")
					{
						if(GameManager.GetInstance().getGameState() == GAMESTATES.InGame || GameManager.GetInstance().getGameState() == GAMESTATES.InSelectionMode)
						{
							if(GameManager.GetInstance().AdsRemoved == 0)
							{
								Debug.Log("is interstitial loaded: " + AdMobAndroid.isInterstitalReady());
								AdMobAndroid.displayInterstital();
							}

							if(!Kamcord.IsPaused())
							{
								Kamcord.Pause();
							}
							GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.pauseButton,GameManager.GetInstance().soundMangerObj.pauseButtonVolume);
							GameManager.GetInstance().setGameState(GAMESTATES.Paused);
						}
						
					}

					// Requests the next interstitial, and resumes recording only if it is paused.
					if(hit.collider.gameObject.tag == "Resume")
					{
						if(GameManager.GetInstance().AdsRemoved == 0)
						{
							AdMobAndroid.requestInterstital("YOUR_INTERSTITIAL_UNIT_ID");
						}

						if(Kamcord.IsPaused())
						{
							Kamcord.Resume();
						}
						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.resumeButton,GameManager.GetInstance().soundMangerObj.resumeButtonVolume);
						GameManager.GetInstance().setGameState(GAMESTATES.Resume);
					}
					
					if(hit.collider.gameObject.tag == "LevelToMode")
					{
						ChangeAlpha = true;
						foreach(GameObject go in levelPage)
						{
							go.SetActive(false);
						}
						menupage.SetActive(false);
						modePage.SetActive(true);
						settingPage.SetActive(false);
						storePage.SetActive(false);
						
						ShowAD(AdMobAdPlacement.BOTTOM_CENTER);
						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.BackButton,GameManager.GetInstance().soundMangerObj.BackButtonSound);

					}
					if(hit.collider.gameObject.tag == "ModeToMenu")
					{
						ChangeAlpha = true;
						scorePage.SetActive(false);
						foreach(GameObject go in levelPage)
						{
							go.SetActive(false);
						}
						menupage.SetActive(true);
						modePage.SetActive(false);
						settingPage.SetActive(false);
						storePage.SetActive(false);
						ShowAD(AdMobAdPlacement.MIDDLE_CENTER);
						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.BackButton,GameManager.GetInstance().soundMangerObj.BackButtonSound);

					}
					
					
					
					if(hit.collider.gameObject.tag == "Store")
					{
						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.storeButton,GameManager.GetInstance().soundMangerObj.storeButtonVolume);
						scorePage.SetActive(true);
						foreach (GameObject go in levelPage) {
							go.SetActive(false);
						}
						menupage.SetActive(false);
						modePage.SetActive(false);
						settingPage.SetActive(false);
						storePage.SetActive(true);
						AdMobAndroid.destroyBanner();
					}
					
					// Needs BuyNow armed by a popup first; the button then hides itself and
					// disarms BuyNow whether or not the coins sufficed.
					if(hit.collider.gameObject.tag == "BuyPowerUpIngame" && BuyNow)
					{
						FillPowerUpSlot();
						hit.collider.gameObject.SetActive(false);
						BuyNow = false;
						
					}
					
					if(hit.collider.gameObject.tag == "BuyBurgersIngame" && BuyNow)
					{
						AddBurgers_inGame();
						
						hit.collider.gameObject.SetActive(false);
						BuyNow = false;
						
					}
					
					// A popup tap toggles BuyNow and its first child. Both popups share the one
					// flag, so opening either arms both purchase buttons.
					if(hit.collider.gameObject.tag == "IngamePowUpPopUp")
					{
						if(!BuyNow)
						{
							BuyNow = true;
							SetChildActive(hit.collider.gameObject,true);
						}
						else if(BuyNow == true)
						{
							BuyNow = false;
							SetChildActive(hit.collider.gameObject,false);
						}
					}
					
					if(hit.collider.gameObject.tag == "IngameBurgerPopUp")
					{
						if(!BuyNow)
						{
							BuyNow = true;
							SetChildActive(hit.collider.gameObject,true);
						}
						else if(BuyNow == true)
						{
							BuyNow = false;
							SetChildActive(hit.collider.gameObject,false);
						}
					}
					
					// Hides the start button, enters CameraPanMode and stamps the recording start
					// that the Menu button later measures against.
					if(hit.collider.gameObject.tag == "StartGame")
					{
						if(GameManager.GetInstance().AdsRemoved == 0)
						{
							AdMobAndroid.requestInterstital("YOUR_INTERSTITIAL_UNIT_ID");
						}


						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.goButton,GameManager.GetInstance().soundMangerObj.goButtonVolume);
						LevelManagement.GetInstance().isObjectiveOn = false;
						hit.collider.gameObject.SetActive(false);
						GameManager.GetInstance().setGameState(GAMESTATES.CameraPanMode);
						Time.timeScale = 1;



						Kamcord.StartRecording();
						GameManager.GetInstance().recordingStartedAt = System.DateTime.Now;
					}
					
					// Acts only while ReviveKeys is above zero, and hides the button's parent, not
					// the button.
					if(hit.collider.gameObject.tag == "Respawn" && GameManager.GetInstance().ReviveKeys > 0)
					{
						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.goButton,GameManager.GetInstance().soundMangerObj.goButtonVolume);
						hit.collider.transform.parent.gameObject.SetActive(false);
						GameManager.GetInstance().setGameState(GAMESTATES.Revive);
					}


					if(hit.collider.gameObject.tag == "Sharekamcord"){
						if(GameManager.GetInstance().firstVideoRecorded){
							Kamcord.ShowView();
						}else{
							GameManager.GetInstance().ShowMessage("Have nothing to share!*Play a game and check.");
						}
					}
					
				}
			}
		}
		else
		{
			if(RayOutput)
			{
				RayOutput = false;
			}
			return;
		}
		
		// Reached only when no message is shown; in the menu, Escape (the Android back key) quits.
		if(GameManager.GetInstance().getGameState() == GAMESTATES.Menu)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				Application.Quit();
			}
			Debug.Log("Android back button key function");
		}
	}
	
	/// <summary>
	/// Eases alpha toward zero with SmoothStep at t = 5·deltaTime, which is about 0.083 at 60 fps.
	/// </summary>
	void KeepAlphaZero()
	{
		if(reduceAlpha)
		{
			Color TempColor = alphaBG.transform.GetComponent<SpriteRenderer>().color;
			TempColor.a = Mathf.SmoothStep(TempColor.a,0,5*Time.deltaTime);
			
			
			
			// The ease only nears zero, so it ends once the flash is out of sight.
			if(TempColor.a <= 0.01f)
			{
				TempColor.a = 0;
				reduceAlpha = false;
			}
			
			alphaBG.transform.GetComponent<SpriteRenderer>().color = TempColor ;
		}
	}
	
	/// <summary>
	/// Lerps alpha toward 1 at t = 0.7·deltaTime. From 0 at 60 fps, the first step gives about
	/// 0.0117. At 0.5, it hands over to the fade-out and stops until ChangeAlpha is set again.
	/// </summary>
	void IncreaseAlpha()
	{
		if(ChangeAlpha)
		{
			if(!reduceAlpha)
			{
				Color TempColor = alphaBG.transform.GetComponent<SpriteRenderer>().color;
				TempColor.a = Mathf.Lerp(TempColor.a,1,0.7f*Time.deltaTime);
				
				
				
				if(TempColor.a >= 0.5f)
				{
					reduceAlpha = true;
					ChangeAlpha = false;
				}
				
				alphaBG.transform.GetComponent<SpriteRenderer>().color = TempColor ;
			}
		}
	}
	
	/// <summary>
	/// Costs 50 coins and fills at most 4 slots in order, since _TotalChillies indexes the next
	/// slot. For example, with 2 slots filled and 120 coins, slot 2 turns on, 70 coins remain and
	/// the count becomes 3.
	/// </summary>
	void FillPowerUpSlot()
	{
		
		if(GameManager.GetInstance()._TotalCoins >= 50  && GameManager.GetInstance()._TotalChillies < 4)
		{
			GameManager.GetInstance()._TotalCoins -= 50;
			GameManager.GetInstance().powerUpSlot[GameManager.GetInstance()._TotalChillies].SetActive(true);
			GameManager.GetInstance()._TotalChillies += 1;
		}
	}
	
	void SetChildActive(GameObject parent, bool setON)
	{
		parent.transform.GetChild(0).gameObject.SetActive(setON);
	}
	
	/// <summary>
	/// 10 coins buy 5 burgers; for example, 25 coins become 15. Below 10 coins, nothing changes.
	/// </summary>
	void AddBurgers_inGame()
	{
		if(GameManager.GetInstance()._TotalCoins >=10)
		{
			GameManager.GetInstance()._TotalCoins -= 10;
			GameManager.GetInstance()._TotalBurgers+=5;
		}
	}
	
	/// <summary>
	/// Restores the pages for menuState; any state other than these two leaves the pages as the
	/// scene set them.
	/// </summary>
	void ChangeMenuState()
	{
		if(GameManager.GetInstance().menuState == MENUSTATES.MODE_SELECTION)
		{
			foreach (GameObject go in levelPage) {
				go.SetActive(false);
			}
			menupage.SetActive(false);
			modePage.SetActive(true);
			scorePage.SetActive(true);
			settingPage.SetActive(false);
		}
		
		
		if(GameManager.GetInstance().menuState == MENUSTATES.LEVEL_SELECTION)
		{
			levelPage[LevelManagement.currentMode].SetActive(true);
			menupage.SetActive(false);
			modePage.SetActive(false);
			scorePage.SetActive(true);
			settingPage.SetActive(false);
		}
		
		
	}
	
	/// <summary>
	/// Index 0 always loads scene "GamePlay". A higher index loads "GamePlay" + (index+1) only when
	/// Level[index] equals 1; otherwise nothing happens. currentLevel is set only when a scene
	/// loads.
	/// </summary>
	void LoadLevel()
	{
		if(index == 0)
		{
			AdMobAndroid.destroyBanner();
			LevelManagement.currentLevel = 0;
			GameManager.GetInstance().setGameState(GAMESTATES.InGame);
			Application.LoadLevel("GamePlay");
			
		}
		else if(LevelManagement.GetInstance().Level[index] == 1)
		{
			AdMobAndroid.destroyBanner();
			LevelManagement.currentLevel = index;
			GameManager.GetInstance().setGameState(GAMESTATES.InGame);
			string levelname = "GamePlay" + (index+1);
			Application.LoadLevel(levelname);
			
		}
	}
	
	void LoadMenu()
	{
		Application.LoadLevel("Menu");
	}
	
	/// <summary>
	/// Called by name through Invoke from LoadStage.
	/// </summary>
	void LoadStory()
	{
		ShowAD(AdMobAdPlacement.MIDDLE_CENTER);
		GameManager.GetInstance().setGameState(GAMESTATES.StoryMode);
		Application.LoadLevel("Story");
		
	}
	
	/// <summary>
	/// After a win, it loads "GamePlay" + currentLevel and then lowers currentLevel by one. For
	/// example, 3 loads "GamePlay3" and leaves 2, while 1 loads "GamePlay" and leaves 0. Otherwise
	/// level 0 maps to "GamePlay" and level n to "GamePlay" + (n+1).
	/// </summary>
	void RestartLevel()
	{
		GameManager.GetInstance().setGameState(GAMESTATES.InGame);
		string levelname = string.Empty;
		
		if(GameManager.GetInstance().isGameWin)
		{
			if(LevelManagement.currentLevel == 1)
			{
				levelname = "GamePlay";
			}
			else
			{
				levelname = "GamePlay" + (LevelManagement.currentLevel);
			}
			LevelManagement.currentLevel--;
		}
		else
		{
			if(LevelManagement.currentLevel == 0)
			{
				levelname = "GamePlay";
			}
			else
			{
				levelname = "GamePlay" +((LevelManagement.currentLevel+1));
			}
		}
		Application.LoadLevel(levelname);
	}
	
	/// <summary>
	/// Builds the name from currentLevel without changing it; for example, currentLevel 2 loads
	/// "GamePlay3".
	/// </summary>
	void NextLevel()
	{
		GameManager.GetInstance().setGameState(GAMESTATES.InGame);
		string levelname = "GamePlay" + (LevelManagement.currentLevel+1);
		Application.LoadLevel(levelname);
	}
	
	/// <summary>
	/// With isStoryModeOn at 0, only index 0 does anything, and it schedules the story scene.
	/// Otherwise the mode opens only when Mode[index] equals 1, and currentMode records it for
	/// ChangeMenuState.
	/// </summary>
	void LoadStage( int index)
	{
		
		if(GameManager.GetInstance().isStoryModeOn == 0)
		{
			if(index == 0)
			{
				Invoke("LoadStory",0.5f);
			}
		}
		else if(LevelManagement.GetInstance().Mode[index] == 1)
		{
			LevelManagement.currentMode = index;
			levelPage[LevelManagement.currentMode].SetActive(true);
			menupage.SetActive(false);
			modePage.SetActive(false);
			scorePage.SetActive(true);
			settingPage.SetActive(false);
			storePage.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// Unless ads were removed, it registers the listed test devices and creates a smart banner at
	/// the given placement.
	/// </summary>
	void ShowAD(AdMobAdPlacement adpos)
	{

		if(GameManager.GetInstance().AdsRemoved == 0)
		{
			AdMobAndroid.setTestDevices( new string[] { "6DDCAB337F64BF7EC723DC704FF61E4D", "8ECACA6177FFDE7FE08AC41446208DA8","3BF7FA1DC191D984C7B28AD0804774A5","E2092B20B96C83BA514A98AA7C91049D"} );
			AdMobAndroid.createBanner("YOUR_BANNER_UNIT_ID",AdMobAndroidAd.SMART_BANNER,adpos);
		}
	}
}
