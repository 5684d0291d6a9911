/*
 * These tests drive the menu scenes through scripted input given to Play.Do, such as taps, drags,
 * waits, keys and going offline or online, and then check scene objects, PlayerPrefs and
 * GameManager fields. Most tests begin with ToMenu, which restarts the run, writes the chosen
 * prefs and skips the splash. Calls to ads, billing, links, the device and video sharing are
 * checked in the log text that Play.Output captures. Success callbacks from billing and rewarded
 * video are raised directly, and store and sharing replies are read from the shared message
 * board's MessageText.
 */
using System;
using ChartboostSDK;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// Before a level: splash, menu pages, modes and story, levels, instructions, settings, store, coin packs,
// rewarded video, links, leaderboards, characters notice, message board.
public class MenuTests
{
	// A new start with the given "key=value" prefs (the characters notice already seen), skipped to the menu.
	static void ToMenu(params string[] prefs)
	{
		// Play.Start restarts the run, so prefs written earlier do not leak into this test. The
		// notice flag is written before the caller's prefs, so an argument such as
		// "CharNotifier_Version1=0" would override it.
		Play.Start();
		PlayerPrefs.SetInt("CharNotifier_Version1", 1);
		// Each argument is split on '=' and the value must parse as an int: "coins=750" stores the
		// int 750 under "coins". A value that is not a whole number makes int.Parse throw.
		foreach (string p in prefs) PlayerPrefs.SetInt(p.Split('=')[0], int.Parse(p.Split('=')[1]));
		// The splash test shows the menu loads about half a second after Skip is released, so 0.6
		// s is enough here.
		Play.Do("tap Skip", "wait 0.6");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	/// <summary>
	/// This only checks that an object is found, which is how the tests tell a page or button is
	/// showing.
	/// </summary>
	static bool Shown(string name) { return Play.Find(name) != null; }

	static string Message()
	{
		GameObject text = Play.Find("MessageText");
		// Returns null, not an empty string, when no message is up, so tests can tell a missing
		// board apart from a blank text.
		return text == null ? null : text.GetComponent<GUIText>().text;
	}

	static GameManager Game { get { return GameManager.GetInstance(); } }

	[Fact]
	public void SplashShowsItsScreensInTurnThenLoadsTheMenu()
	{
		Play.Start();
		Assert.True(Shown("StudioLogo") && Shown("Skip"));
		// The studio logo lasts about 2 s, then the game logo about 2 s, then the loading screen
		// with its bar.
		Play.Do("wait 2.1");
		Assert.True(Shown("GameLogo") && !Shown("StudioLogo"));
		Play.Do("wait 2");
		Assert.True(Shown("Loading") && !Shown("Skip"));
		Play.Do("wait 1");
		float bar = Play.Find("ProgressBar").transform.localScale.x;
		// One second into loading the bar is roughly half full. After about another second the
		// menu scene is loaded.
		Assert.InRange(bar, 0.3f, 0.7f);
		Play.Do("wait 1.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(GAMESTATES.Menu, Game.getGameState());
		Assert.Equal(MENUSTATES.MAINMENU, Game.menuState);
		Assert.True(CachingLoadExample.isLoaded);
		Assert.NotNull(Play.Find("InAppPurchase"));
		// The store product list is ready once the menu is up, and the price texts are read from
		// it later.
		Assert.Equal(5, InAppPurchase._products1.Count);

		// The skip button loads the menu at once, half a second after it is released.
		Play.Start();
		// At 0.3 s after the tap the Logo scene is still loaded. By 0.6 s the menu has replaced
		// it.
		Play.Do("tap Skip", "wait 0.3");
		Assert.Equal("Logo", Application.loadedLevelName);
		Play.Do("wait 0.3");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuButtonsShowTheirPagesWithFlashAdsAndVibration()
	{
		ToMenu();
		// The log shows that one Play tap both shows an interstitial and vibrates the device.
		string said = Play.Output(() => Play.Do("tap Play"));
		Assert.True(Shown("ModePage") && Shown("ScorePage") && !Shown("MainPage"));
		Assert.Contains("interstitial displayed", said);
		Assert.Contains("[device] vibrate", said);
		Assert.True(AdMobAndroid.IsBannerShown);
		Play.Do("tap ModeToMenu", "tap Setting");
		Assert.True(Shown("SettingPage") && !Shown("MainPage"));
		Play.Do("tap Back", "tap Social");
		Assert.True(Shown("SocialPage"));
		Play.Do("tap Close", "tap Store");
		// Opening the store hides the banner that the Play tap brought up.
		Assert.True(Shown("StorePage") && !AdMobAndroid.IsBannerShown);
		Play.Do("tap Back");
		Assert.True(Shown("MainPage") && !Shown("StorePage") && !Shown("ScorePage"));
		Play.Do("wait 0.5");
		// Half a second after returning to the main page, the flash sprite is partly visible.
		Assert.True(Play.Find("Flash").GetComponent<SpriteRenderer>().color.a > 0f);
		// Escape on the main page asks the host to quit.
		Play.Do("key Escape");
		Assert.True(EngineHost.QuitRequested);

		// Ads removed: no interstitial, no banner.
		ToMenu("REMOVE_ADS=1");
		// With REMOVE_ADS set, neither the Play tap nor a mode tap logs anything from the ad
		// service.
		said = Play.Output(() => Play.Do("tap Play", "tap 0"));
		Assert.DoesNotContain("AdMob", said);
		Assert.False(AdMobAndroid.IsBannerShown);
	}

	[Fact]
	public void MenuReopensOnTheLevelPageItWasLeftOn()
	{
		ToMenu("StoryMode=1", "Mode1=1");
		// The saved menuState and currentMode decide which page a fresh Menu load opens. Mode 1
		// opens LevelPage1 together with the score page.
		Game.menuState = MENUSTATES.LEVEL_SELECTION;
		LevelManagement.currentMode = 1;
		EngineHost.LoadScene("Menu");
		Host.Frame();
		Assert.True(Shown("LevelPage1") && Shown("ScorePage") && !Shown("MainPage"));
		// The same reload with MODE_SELECTION opens the mode page instead of any level page.
		Game.menuState = MENUSTATES.MODE_SELECTION;
		EngineHost.LoadScene("Menu");
		Host.Frame();
		Assert.True(Shown("ModePage") && !Shown("LevelPage1"));
	}

	[Fact]
	public void FirstModeTapPlaysTheStoryThenModesOpenTheirLevelPages()
	{
		ToMenu();
		// Mode 1 is locked without the "Mode1" pref, so tapping it leaves the mode page showing.
		Play.Do("tap Play", "tap 1", "wait 0.6");
		Assert.True(Shown("ModePage") && Shown("Mode1Locked"));
		// Without the StoryMode pref, the first mode tap plays the Story scene instead of opening
		// its levels.
		Play.Do("tap 0", "wait 0.6");
		Assert.Equal("Story", Application.loadedLevelName);
		Assert.Equal(GAMESTATES.StoryMode, Game.getGameState());
		Assert.True(Shown("Story1"));
		Play.Do("wait 0.7");
		// Story1 is partway through its fade 0.7 s in, with alpha strictly between 0 and 1.
		Assert.InRange(Play.Find("Story1").GetComponent<SpriteRenderer>().color.a, 0.01f, 0.99f);
		// When the story ends, the StoryMode pref is saved and the menu reopens on mode 0's level
		// page.
		Play.Do("wait 3.5");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("StoryMode", 0));
		Assert.True(Shown("LevelPage0"));

		// The story is now saved as seen, so tapping mode 0 again stays in the Menu scene and goes
		// straight to LevelPage0.
		Play.Do("tap LevelToMode", "tap 1", "wait 0.6");
		Assert.True(Shown("ModePage") && !Shown("LevelPage1"));
		Play.Do("tap 0", "wait 0.6");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Shown("LevelPage0"));

		// An unlocked second mode opens its own page; the story's skip button also saves it as seen.
		ToMenu("StoryMode=1", "Mode1=1");
		Play.Do("tap Play");
		Assert.True(Shown("Mode1Open"));
		Play.Do("tap 1");
		// The page for mode 1 holds level buttons from "10" upward.
		Assert.True(Shown("LevelPage1") && Shown("10"));
		ToMenu();
		Play.Do("tap Play", "tap 0", "wait 0.6", "tap Skip", "wait 0.6");
		Assert.Equal("Menu", Application.loadedLevelName);
		// Skipping out of the story still sets isStoryModeOn to 1.
		Assert.Equal(1, Game.isStoryModeOn);
	}

	[Fact]
	public void LevelButtonsLoadUnlockedLevelsOnly()
	{
		ToMenu("StoryMode=1");
		// The level buttons are numbered one above currentLevel. A tap on locked button "2" keeps
		// the menu up.
		Play.Do("tap Play", "tap 0", "tap 2", "wait 0.6");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Shown("Level1Open") && Shown("Level2Locked"));
		// Button "1" is always open and loads GamePlay with currentLevel 0.
		Play.Do("tap 1", "wait 0.6");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal(0, LevelManagement.currentLevel);
	}

	[Fact]
	public void UnlockedLevelIsShownSavedAndLoadsItsScene()
	{
		ToMenu("StoryMode=1", "coins=750");
		// skip_a_level costs 750 coins, which is all this test has. From currentLevel 0 it writes
		// "Level1", the unlock for button "2".
		Play.Do("tap Play", "tap 0", "tap LevelToMode", "tap ModeToMenu", "tap Store", "tap skip_a_level", "tap OK", "tap Back", "tap Play", "tap 0");
		Assert.Equal(1, PlayerPrefs.GetInt("Level1", 0));
		Assert.True(Shown("Level2Open") && !Shown("Level2Locked"));
		// Button "2" loads GamePlay2 and sets currentLevel to 1.
		Play.Do("tap 2", "wait 0.6");
		Assert.Equal("GamePlay2", Application.loadedLevelName);
		Assert.Equal(1, LevelManagement.currentLevel);
	}

	[Fact]
	public void OlderLevelScreenOpensTheLevelsItsPrefsAllow()
	{
		ToMenu();
		// A locked old level button does nothing, and level 1 opens with no prefs set.
		Play.Do("tap OldLevel2Locked", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Play.Do("tap OldLevel1");
		Assert.Equal("level1", Application.loadedLevelName);
		Play.Do("tap OldLevel3Locked");
		Assert.Equal("level1", Application.loadedLevelName);
		// SavedLevel2 set to 1 opens OldLevel2 but does not show OldLevel3. SavedLevel2 set to 2
		// opens it.
		PlayerPrefs.SetInt("SavedLevel1", 1);
		PlayerPrefs.SetInt("SavedLevel2", 1);
		EngineHost.LoadScene("level1");
		Play.Do("wait 0.1", "tap OldLevel2");
		Assert.Equal("level2", Application.loadedLevelName);
		Play.Do("wait 0.1");
		Assert.False(Shown("OldLevel3"));
		PlayerPrefs.SetInt("SavedLevel2", 2);
		EngineHost.LoadScene("level2");
		Play.Do("wait 0.1", "tap OldLevel3");
		Assert.Equal("level3", Application.loadedLevelName);
	}

	[Fact]
	public void InstructionPlaysTheTutorialSceneThenReturnsToTheMenu()
	{
		ToMenu();
		// Instruction leads to the Tutorial scene, which shows two how-to screens about 3 s each
		// and then returns to the main page.
		Play.Do("tap Setting", "tap Instruction");
		Assert.Equal("Tutorial", Application.loadedLevelName);
		Assert.Equal(GAMESTATES.Tutorial, Game.getGameState());
		Assert.True(Shown("HowToPlay1"));
		Play.Do("wait 3.1");
		Assert.True(Shown("HowToPlay2"));
		Play.Do("wait 3");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(GAMESTATES.Menu, Game.getGameState());
		Assert.True(Shown("MainPage"));
	}

	[Fact]
	public void SlidersSetVolumesSavedOnReleaseAndRestored()
	{
		ToMenu();
		AudioSource music = Play.Find("MenuTune").GetComponent<AudioSource>();
		// Each slider saves its pref on release and applies it to its source at once. Music ends
		// at 0.5 with its knob at x 0, and SFX ends at 0.75.
		Play.Do("tap Setting", "drag Music 512,499", "drag SFX 589,346");
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("MusicVol", 1f), 3);
		Assert.Equal(0.5f, music.volume, 3);
		Assert.Equal(0f, Play.Find("Music").transform.position.x, 3);
		Assert.Equal(0.75f, PlayerPrefs.GetFloat("SFXVol", 1f), 2);
		Assert.Equal(0.75f, Play.Find("SoundManager").GetComponent<AudioSource>().volume, 2);

		// After a reload, both volumes and the knob position are restored from the saved prefs.
		// The SFX value ends up in _masterSFX_VolOffset.
		EngineHost.LoadScene("Menu");
		Play.Do("wait 0.1", "tap Setting", "wait 0.1");
		Assert.Equal(0.5f, Play.Find("MenuTune").GetComponent<AudioSource>().volume, 3);
		Assert.Equal(0f, Play.Find("Music").transform.position.x, 3);
		Assert.Equal(0.75f, Game._masterSFX_VolOffset, 2);

		// The Sound button's scene plays its clip, then the menu comes back.
		Play.Do("tap Sound", "wait 0.1");
		Assert.Equal("Sound", Application.loadedLevelName);
		AudioSource tune = Play.Find("SoundTest").GetComponent<AudioSource>();
		Assert.True(tune.isPlaying);
		Assert.Equal("TestTune", tune.clip.name);
		Play.Do("wait 3.1");
		Assert.Equal("Menu", Application.loadedLevelName);

		// Raised to the top again, the tune goes back up to its own volume and no higher.
		Play.Do("tap Setting", "drag 512,499 900,499");
		// The knob at x 2 saves 1 for MusicVol, while the tune's own volume stops at 0.8.
		Assert.Equal(2f, Play.Find("Music").transform.position.x, 3);
		Assert.Equal(1f, PlayerPrefs.GetFloat("MusicVol", 0f), 3);
		Assert.Equal(0.8f, Play.Find("MenuTune").GetComponent<AudioSource>().volume, 3);
	}

	[Fact]
	public void StoreSellsItemsForCoinsAndRefusesWhatItCannot()
	{
		// 20000 coins covers every item bought below. Four keys leave room for exactly one
		// Extra_life before the five-key cap.
		ToMenu("coins=20000", "REVIVE_KEYS=4");
		Play.Do("tap Store", "wait 0.1");
		Assert.Equal("USD 19.99", Play.Find("bucket_of_coins_price").GetComponent<TextMesh>().text);
		Assert.Equal("USD 0.99", Play.Find("Coins_Mini_Pack_price").GetComponent<TextMesh>().text);
		Play.Do("tap Tab3");
		Assert.True(Shown("Tab3Chosen") && !Shown("Tab1Chosen"));
		// Choosing tab 3 marks it as chosen and tints the store board green.
		Assert.Equal(Color.green, Play.Find("StoreBoard").GetComponent<SpriteRenderer>().color);

		Play.Do("tap Burger_Page");
		Assert.Equal("Purchase Successful", Message());
		// Burger_Page costs 300 (20000 to 19700) and adds 20 extra burgers. A second tap is
		// refused as already bought.
		Assert.Equal(19700, PlayerPrefs.GetInt("coins", 0));
		Assert.Equal(20, PlayerPrefs.GetInt("ADDITIONAL_BURGERS", 0));
		Play.Do("tap OK", "tap Burger_Page");
		Assert.Equal("Item Already Purchased/Unlocked !", Message());
		Play.Do("tap OK", "tap Extra_life");
		// Extra_life raises keys from 4 to 5. A second buy is refused at the cap.
		Assert.Equal(5, PlayerPrefs.GetInt("REVIVE_KEYS", 0));
		Play.Do("tap OK", "tap Extra_life");
		Assert.Equal("Already 5 Keys Available !", Message());
		Play.Do("tap OK", "tap unlock_stage1_levels");
		// The stage one unlock writes "Level8", and skip_a_level then goes one further to "Level9"
		// and also opens "Mode1".
		Assert.Equal(1, PlayerPrefs.GetInt("Level8", 0));
		Play.Do("tap OK", "tap unlock_stage1_levels");
		Assert.Equal("Item Already Purchased/Unlocked !", Message());
		Play.Do("tap OK", "tap skip_a_level");
		Assert.Equal(1, PlayerPrefs.GetInt("Level9", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("Mode1", 0));
		Play.Do("tap OK", "tap Remove_Ad");
		Assert.Equal(1, Game.AdsRemoved);
		Assert.Equal(1, PlayerPrefs.GetInt("REMOVE_ADS", 0));
		Play.Do("tap OK", "tap Remove_Ad");
		Assert.Equal("Item Already Purchased/Unlocked !", Message());
		// The deductions in order are 300 for burgers, 500 for a key, 5000 for the stage unlock,
		// 750 for the skip and 3000 for ad removal.
		Assert.Equal(20000 - 300 - 500 - 5000 - 750 - 3000, Game._TotalCoins);
		Game._TotalCoins = 100;
		Play.Do("tap OK", "tap Extra_life");
		Assert.Equal("Insufficient Funds !", Message());
		// At currentLevel 26 there is no level left to skip to, so the skip is refused even with
		// enough coins.
		LevelManagement.currentLevel = 26;
		Game._TotalCoins = 750;
		Play.Do("tap OK", "tap skip_a_level");
		Assert.Equal("All Levels Unlocked !", Message());
		Play.Do("tap OK", "tap Back", "tap Play");
		Assert.True(Shown("Mode1Open"));
	}

	[Fact]
	public void CoinPacksGoToBillingWhichAnswersUnpaid()
	{
		ToMenu("coins=100");
		Play.Do("tap Store", "wait 0.1");
		// Billing answers "not paid" for each of the five packs, so each one gets the failure
		// message and the 100 coins stay as they were.
		foreach (string pack in new[] { "Coins_Mini_Pack", "coin_pack_1", "coin_pack_2", "box_of_coins", "bucket_of_coins" })
		{
			string said = Play.Output(() => Play.Do("tap " + pack));
			Assert.Contains("not paid", said);
			Assert.Equal("Purchase Failed!\nTry again later.", Message());
			Play.Do("tap OK");
		}
		Assert.Equal(100, Game._TotalCoins);
		// Offline, a pack tap gets the connectivity message instead of going to billing.
		Play.Do("offline", "tap coin_pack_2");
		Assert.Equal("Check Internet Connectivity!", Message());
		Play.Do("tap OK", "online");

		// A completed purchase of this product adds 1200 coins, taking 100 to 1300, and saves the
		// total.
		GoogleIAB.TestCompletePurchase("coins_pack1");
		Play.Do("wait 0.1");
		Assert.Equal(1300, PlayerPrefs.GetInt("coins", 0));
		Assert.Equal("Purchase Successful", Message());
	}

	[Fact]
	public void RewardedVideoLocksOkWhileLoadingAndPaysOnlyOnCompletion()
	{
		ToMenu("coins=5");
		bool lockedWhileLoading = false;
		// The handler runs when loading fails. The |= keeps a true once seen, recording that OK
		// was locked and hidden while loading.
		Chartboost.didFailToLoadRewardedVideo += (l, e) => lockedWhileLoading |= MessageBoard.LockOkButton && !Shown("OK");
		Play.Do("tap Store", "wait 0.1", "tap video_Ad");
		Assert.True(lockedWhileLoading);
		Assert.Equal("Can't load video! Come back later.", Message());
		// Once the failure message shows, the lock is lifted and no coins are paid.
		Assert.False(MessageBoard.LockOkButton);
		Assert.Equal(5, Game._TotalCoins);
		Play.Do("tap OK");

		// Raising completion with a reward of 20 takes 5 coins to 25 and saves them.
		Chartboost.RaiseCompleteRewardedVideo(CBLocation.Default, 20);
		Play.Do("wait 0.1");
		Assert.Equal("Completed rewarded video\nYou won 20 coins!", Message());
		Assert.Equal(25, PlayerPrefs.GetInt("coins", 0));
		Play.Do("tap OK", "offline", "tap video_Ad");
		Assert.Equal("Check Internet Connectivity!", Message());
	}

	[Fact]
	public void LinksOpenTheirPagesAndSiteVisitsPayCoins()
	{
		ToMenu();
		// Each social link logs an open-url line instead of opening a browser.
		string said = Play.Output(() => Play.Do("tap Social", "tap Facebook", "tap Twitter", "tap Curry"));
		Assert.Contains("[open url] https://www.facebook.com/", said);
		Assert.Contains("[open url] https://twitter.com/", said);
		Assert.Contains("[open url] http://www.syvato.example/", said);
		Play.Do("tap Close", "tap Store", "tap facebook_site", "tap web_site");
		// Starting from no coins, the first visits to the two sites pay 70 in total.
		Assert.Equal(70, Game._TotalCoins);
		Play.Do("offline", "tap facebook_site");
		Assert.Equal("Check Internet Connectivity!", Message());
		Play.Do("tap OK", "tap web_site", "tap OK");
		// A site already visited pays nothing again, and offline visits are refused.
		Assert.Equal(70, Game._TotalCoins);
	}

	[Fact]
	public void LeaderboardsAndAchievementsReachThePlatform()
	{
		// The kill record is loaded from MAX_ENEMY_KILLS at start, and 6000 coins covers the 5000
		// stage unlock.
		ToMenu("coins=6000", "MAX_ENEMY_KILLS=12");
		Assert.True(Social.localUser.authenticated);
		Assert.Equal(12, LeaderBoards.GetInstance()._maxEnemyKills);
		Play.Do("tap Store", "tap unlock_stage1_levels", "tap OK", "tap Back");
		Assert.True(PlayGamesPlatform.Instance.AchievementProgress.ContainsKey("ACHIEVEMENT_ID_STAGE1_UNLOCKED"));

		// A won game over sends both best scores to the platform and saves the coins score as
		// MAX_COINS_EARNED.
		Game._MaxEnemyCOUNT = 10;
		Game.isGameWin = true;
		Game.setGameState(GAMESTATES.GameOver);
		Assert.Equal(1100, PlayGamesPlatform.Instance.BestScores["LEADERBOARD_ID_COINS_EARNED"]);
		Assert.Equal(12, PlayGamesPlatform.Instance.BestScores["LEADERBOARD_ID_ENEMY_KILLS"]);
		Assert.Equal(1100, PlayerPrefs.GetInt("MAX_COINS_EARNED", 0));
		Assert.True(PlayGamesPlatform.Instance.AchievementProgress.ContainsKey("ACHIEVEMENT_ID_FLAWLESS_LEVEL"));
		Assert.True(PlayGamesPlatform.Instance.AchievementProgress.ContainsKey("ACHIEVEMENT_ID_COIN_COLLECTOR"));

		// The leaderboard and achievement screens log each entry, with the local player's score
		// and the percent unlocked.
		string said = Play.Output(() => Play.Do("tap Social", "tap Leaderboards", "tap GameCentre"));
		Assert.Contains("LEADERBOARD_ID_COINS_EARNED: LocalPlayer 1100", said);
		Assert.Contains("ACHIEVEMENT_ID_STAGE1_UNLOCKED: 100% (unlocked)", said);
	}

	[Fact]
	public void CharactersNoticeStepsOnClickAndShowsOnlyOnce()
	{
		// Without ToMenu the notice flag is unset, so the notice is up and the Play tap leaves the
		// main page in place.
		Play.Start();
		Play.Do("tap Skip", "wait 0.6", "tap Play");
		Assert.True(Shown("MainPage"));
		Assert.Equal("Jelly\nUnlocked!", Play.Find("CharName").GetComponent<GUIText>().text);
		Assert.Equal("Jelly", Play.Find("CharImage").GetComponent<SpriteRenderer>().sprite.name);
		// One click closes the notice and saves its flag, so a reload does not show it again.
		Play.Do("tap CharactersUnlocked");
		Assert.False(Shown("CharactersUnlocked"));
		Assert.Equal(1, PlayerPrefs.GetInt("CharNotifier_Version1", 0));
		EngineHost.LoadScene("Menu");
		Play.Do("wait 0.1");
		Assert.False(Shown("CharactersUnlocked"));
	}

	[Fact]
	public void MessageBoardWrapsBlocksButtonsClosesOnOkAndTimesOutALock()
	{
		ToMenu();
		// With no recorded video, sharing shows a message instead. While the board is up, Close
		// does not leave the social page.
		Play.Do("tap Social", "tap Sharekamcord");
		Assert.Equal("Have nothing to share!\nPlay a game and check.", Message());
		Assert.True(MessageBoard.showMessage);
		Play.Do("tap Close");
		Assert.True(Shown("SocialPage"));
		Play.Do("tap OK");
		Assert.False(MessageBoard.showMessage || Shown("MessagePanel"));

		MessageBoard board = Play.Find("MessageBoard").GetComponent<MessageBoard>();
		// With OK turned off, tapping the board does not close it. After the wait runs out, it
		// offers the timeout message with OK back.
		Game.ShowMessage("Wait");
		board.setOkButtonOff();
		Play.Do("tap MessageBoard");
		Assert.True(Shown("MessagePanel") && !Shown("OK"));
		Play.Do("wait 150");
		Assert.Equal("Waiting Time too long...\nTerminating process! ", Message());
		Play.Do("tap OK");
		Assert.False(Shown("MessagePanel"));

		// Once a video is recorded, sharing goes to the video service and no message board opens.
		Game.firstVideoRecorded = true;
		string said = Play.Output(() => Play.Do("tap Sharekamcord"));
		Assert.False(Shown("MessagePanel"));
		Assert.Contains("Kamcord", said);
	}
}
