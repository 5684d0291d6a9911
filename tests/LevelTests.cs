// In a level: start, grid, burgers, defenders, enemies, shooting, win, loss, pause, restart, in-game burgers, notifications, video.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// GM and LM call GetInstance on every use instead of holding a reference, so code running
	/// after a scene reload uses whatever instance is current then.
	/// </summary>
	static GameManager GM { get { return GameManager.GetInstance(); } }
	static LevelManagement LM { get { return LevelManagement.GetInstance(); } }

	/// <summary>As the menu leaves it (main's LevelManagement.Init, AllButtons.LoadLevel): tutorial seen, current level, state InGame, then the level scene.</summary>
	static void Level(string scene = "GamePlay", int index = 0, System.Action prefs = null)
	{
		Play.Start();
		// The prefs callback runs after the restart and before the Tutorial and level keys below,
		// so it can add keys, but the same keys would be overwritten.
		if (prefs != null) prefs();
		PlayerPrefs.SetInt("Tutorial", 1);
		// The unlock key is "Level" plus the index, so index 2 writes "Level2".
		PlayerPrefs.SetInt("Level" + index, 1);
		LevelManagement.currentLevel = index;
		LM.isObjectiveOn = true;	// as the menu's main leaves it: time stops
		GM.setGameState(GAMESTATES.InGame);
		// The state is set to InGame, but once loaded the scene moves it on to InSelectionMode, as
		// the first test checks.
		EngineHost.LoadScene(scene);
		Play.Do("wait 1");
	}

	/// <summary>Picks three defenders, Done, StartGame, and waits for the pan and the icons' first reload.</summary>
	static void Begin(string a, string b, string c, string scene = "GamePlay", int index = 0, System.Action prefs = null)
	{
		Level(scene, index, prefs);
		// StartGame only reacts after the panel has closed, which needs exactly three picks and
		// the half-second wait after Done.
		Play.Do("tap " + a, "tap " + b, "tap " + c, "tap Done", "wait 0.5", "tap StartGame", "wait 12");
	}

	/// <summary>
	/// Throws instead of returning null when the object or its TextMesh is missing.
	/// </summary>
	static string Text(string name) { return Play.Find(name).GetComponent<TextMesh>().text; }

	[Fact]
	public void SelectionPicksUnpicksAndStartGamePansIntoPlay()
	{
		Level();
		Assert.Equal(GAMESTATES.InSelectionMode, GM.getGameState());
		// The counter text has a leading space, and a level starts with 10 burgers.
		Assert.Equal(" 10", Text("BurgerCount"));
		Assert.Equal(3, LM.MaxPlayers_inField);
		Play.Do("tap Done", "tap StartGame");	// too few picks; StartGame is under the panel
		Assert.NotNull(Play.Find("CharacterSelection"));
		Assert.Equal(GAMESTATES.InSelectionMode, GM.getGameState());
		// A second tap on a picked defender is ignored: Shooter, Shooter, Boomer counts two picks
		// and leaves 1 remaining.
		Play.Do("tap Shooter", "tap Shooter", "tap Boomer");
		Assert.Equal("1 SELECTIONS REMAINING !", Text("SelectionNote"));
		// Tapping a chosen icon unpicks it, so the count goes from 1 back to 2 remaining.
		Play.Do("tap ShooterIcon(Clone)");
		Assert.Equal("2 SELECTIONS REMAINING !", Text("SelectionNote"));
		Play.Do("tap Lobber", "tap Flamer", "tap Torcher");
		Assert.Equal(" MAX SELECTION REACHED !", Text("SelectionNote"));
		// Torcher would be a fourth pick, so it gets no icon and the note says the maximum is
		// reached.
		Assert.Null(Play.Find("TorcherIcon(Clone)"));
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("IconChosen").Length);
		Play.Do("tap Done", "wait 0.5");
		Assert.Null(Play.Find("CharacterSelection"));
		Assert.Equal(GAMESTATES.InGame, GM.getGameState());
		// Time stays stopped after Done until StartGame.
		Assert.Equal(0f, Time.timeScale);
		Play.Do("tap StartGame", "wait 0.3");
		Assert.Equal(GAMESTATES.CameraPanMode, GM.getGameState());
		// Recording starts at StartGame, while the camera is panned to the right.
		Assert.True(Kamcord.IsRecording());
		Assert.True(Camera.main.transform.position.x > 1f);
		Play.Do("wait 3");
		Assert.Equal(GAMESTATES.InGame, GM.getGameState());
		Assert.Null(Play.Find("CameraPan"));
		Assert.True(Play.Find("EnemyPattern").activeSelf);
		Assert.True(Play.Find("GUICamera").GetComponent<Camera>().enabled);
		// After about 3 s the pan ends, the enemy pattern and GUI camera are on, and the camera is
		// back near x 0. Level 0 has 4 enemies.
		Assert.InRange(Camera.main.transform.position.x, -0.5f, 0.01f);
		Assert.Equal(4f, LM.totalEnemies);
	}

	[Fact]
	public void LevelGridHasASlotPerPatternCellOnTheLanes()
	{
		Level();
		GameObject[] slots = GameObject.FindGameObjectsWithTag("Slot");
		// Level 0 has 45 slots. Slots named with the same first digit share a height, as 20 and 28
		// do.
		Assert.Equal(45, slots.Length);
		Assert.Equal(slots.First(s => s.name == "20").transform.position.y, slots.First(s => s.name == "28").transform.position.y);
		// Slots are hidden until a defender icon is armed.
		Assert.False(slots[0].renderer.enabled);
	}

	[Fact]
	public void BurgersDropAreTappedIntoTheCounterAndGrabbersPullThemAway()
	{
		Begin("Shooter", "Boomer", "Lobber");
		GameObject burger = Play.Find("Burger(Clone)");
		Assert.True(burger.transform.position.x > -0.32f);
		Play.Do("tap Burger(Clone)", "wait 2");
		// One tapped burger adds one, taking 10 to 11.
		Assert.Equal(11, GM._TotalBurgers);
		Assert.Equal(" 11", Text("BurgerCount"));
		// With every slot taken, no burger drops and nothing fails.
		foreach (GameObject slot in tiles.Tiles) slot.tag = "slot_occupied";
		int burgers = GameObject.FindGameObjectsWithTag("Burger").Length;
		// Output captures the log over 9 s, so any exception would show in its text.
		string log = Play.Output(() => Play.Do("wait 9"));
		Assert.DoesNotContain("Exception", log);
		Assert.True(GameObject.FindGameObjectsWithTag("Burger").Length <= burgers);

		// This second run loads level index 1, whose scene has a grabbing Hand.
		Begin("Shooter", "Boomer", "Lobber", "GamePlay2", 1);
		GameObject grabbed = null;
		// Checks every half second for up to 30 s for a burger whose _grabber is the Hand.
		for (int i = 0; i < 60 && grabbed == null; i++)
		{
			Play.Do("wait 0.5");
			GameObject hand = Play.Find("Hand");
			grabbed = GameObject.FindGameObjectsWithTag("Burger").FirstOrDefault(b => hand != null && b.GetComponent<CoinCollectionLerp>()._grabber == hand);
		}
		Assert.NotNull(grabbed);
		// Destroyed Unity objects compare equal to null, so this waits up to 10 s for the grabbed
		// burger to be gone.
		for (int i = 0; i < 20 && grabbed != null; i++) Play.Do("wait 0.5");
		Assert.True(grabbed == null);
		// A pulled burger is never counted, so the total stays at 10.
		Assert.Equal(10, GM._TotalBurgers);
	}

	[Fact]
	public void DefendersArePlacedByClickAndDragWithCostReloadOccupiedSlotAndLimit()
	{
		Begin("Shooter", "Boomer", "Flamer");
		Play.Do("tap ShooterIcon(Clone)");	// armed: the slots show
		Assert.True(Play.Find("00").renderer.enabled);
		// Shooter costs 3, taking 10 to 7, and placing it hides the slots again.
		Play.Do("tap 23");
		Assert.False(Play.Find("00").renderer.enabled);
		Assert.Equal("slot_occupied", Play.Find("23").tag);
		Assert.Equal(7, GM._TotalBurgers);
		Assert.Equal(1, LM.currentPlayers_inField);
		Assert.False(Play.Find("ShooterIcon(Clone)").collider.enabled);	// reloading
		// The reloading icon ignores the tap, so slot 33 stays free.
		Play.Do("tap ShooterIcon(Clone)", "tap 33");
		Assert.Equal("Slot", Play.Find("33").tag);
		Play.Do("drag BoomerIcon(Clone) 23");	// occupied: the dragged copy goes
		Assert.Null(Play.Find("Boomer(Clone)"));
		Assert.Equal(7, GM._TotalBurgers);
		// Boomer costs 4, taking 7 to 3, and no Glow is left active after the drag.
		Play.Do("drag BoomerIcon(Clone) 13");
		Assert.Equal("slot_occupied", Play.Find("13").tag);
		Assert.Equal(3, GM._TotalBurgers);
		Assert.DoesNotContain(EngineHost.SceneObjects(), g => g.name == "Glow" && g.activeSelf);
		Play.Do("tap FlamerIcon(Clone)", "tap 43");	// 3 burgers, costs 5
		Assert.Equal("Slot", Play.Find("43").tag);
		// Ten seconds covers the Shooter's reload.
		Play.Do("wait 10");
		Assert.True(Play.Find("ShooterIcon(Clone)").collider.enabled);
		Play.Do("tap ShooterIcon(Clone)", "tap 33");
		Assert.Equal("slot_occupied", Play.Find("33").tag);
		// A third defender reaches MaxPlayers_inField, which is 3, and sets StopPuttingPlayers.
		Assert.Equal(3, LM.currentPlayers_inField);
		Assert.True(LM.StopPuttingPlayers);
		// With 20 burgers only the limit can block the fourth placement, so slot 32 stays free and
		// nothing is charged.
		GM._TotalBurgers = 20;
		Play.Do("wait 10", "tap ShooterIcon(Clone)", "tap 32");
		Assert.Equal("Slot", Play.Find("32").tag);
		Assert.Equal(20, GM._TotalBurgers);
	}

	[Fact]
	public void FreeIconsAreAirDroppedAndPlacedForNothing()
	{
		Begin("Shooter", "Boomer", "Flamer");
		// Four seconds in, an active object named with the "Free" prefix has dropped.
		Play.Do("wait 4");
		GameObject free = EngineHost.SceneObjects().First(g => g.name.StartsWith("Free") && g.activeInHierarchy);
		int burgers = GM._TotalBurgers;
		Play.Do("drag " + free.name + " 22");
		Assert.Equal("slot_occupied", Play.Find("22").tag);
		// Placing a free icon costs nothing and hides its sprite.
		Assert.Equal(burgers, GM._TotalBurgers);
		Assert.False(free.GetComponent<SpriteRenderer>().enabled);
	}

	[Fact]
	public void EnemiesEnterBlockKillADefenderPassAndTooManyPassedLoses()
	{
		Begin("Shooter", "Boomer", "Flamer");
		while (Play.Find("Walker(Clone)") == null || Play.Find("Walker(Clone)").transform.position.x > -0.3f) Play.Do("wait 0.1");
		// By then 2 of the 4 enemies have entered, which makes the wave 50 percent.
		Assert.Equal(2f, LM.enemiesEntered);
		Assert.Equal(50f, LM.enemyWavePercent);
		Play.Do("tap ShooterIcon(Clone)", "tap 23");	// right in front of enemy 0, lane 2
		GameObject shooter = Play.Find("Shooter(Clone)");
		Play.Do("wait 1");
		Assert.True(Play.Find("Walker(Clone)").GetComponent<EnemyMovement>().stopWalking);
		// The blocked Walker has brought the Shooter's health below 100. Within 3 more seconds the
		// Shooter is destroyed and its slot freed.
		Assert.True(shooter.GetComponent<CharacterProperties>().propObj.health < 100f);
		Play.Do("wait 3");
		Assert.True(shooter == null);
		Assert.Equal("Slot", Play.Find("23").tag);
		Assert.Equal(0, LM.currentPlayers_inField);
		Assert.Equal(GAMESTATES.InGame, GM.getGameState());
		float x = Play.Find("NotificationText").transform.localPosition.x;
		Play.Do("wait 0.5");
		// The notification scrolls leftward.
		Assert.True(Play.Find("NotificationText").transform.localPosition.x < x);	// scrolls
		// The text shows the passed count and 3 minus that count, so 0 passed reads "Limited To
		// 3".
		Assert.Equal("0 Enemies Crossed; Damage Limited To 3", Text("NotificationText"));
		while (GM._EnemyPassed == 0) Play.Do("wait 0.5");
		Play.Do("wait 0.1");
		Assert.True(NotificationScroll.isBlinkText);
		// A pass switches the text to a red blinking warning.
		Assert.Equal("!! Warning !!", Play.Find("NotificationText").GetComponent<TextMesh>().text);
		Assert.Equal(Color.red, Play.Find("NotificationText").GetComponent<TextMesh>().color);
		Play.Do("wait 4");
		Assert.False(NotificationScroll.isBlinkText);
		// After the blink, the scroll shows the new counts: 1 passed reads "1 Enemies Crossed;
		// Damage Limited To 2".
		Assert.Equal(GM._EnemyPassed + " Enemies Crossed; Damage Limited To " + (3 - GM._EnemyPassed), Text("NotificationText"));
		// The next pass blinks for its own 3 s.
		int passed = GM._EnemyPassed;
		while (GM._EnemyPassed == passed) Play.Do("wait 0.1");
		Play.Do("wait 2");
		Assert.True(NotificationScroll.isBlinkText);
		// More passes follow until the game is lost.
		Play.Do("wait 20");
		Assert.Equal(GAMESTATES.GameOver, GM.getGameState());
		Assert.False(GM.isGameWin);
		Assert.True(Play.Find("LosePage").activeSelf);
		// With no revive keys the label reads REVIVE-0, and Respawn leaves the lose page up.
		Assert.Equal("REVIVE-0", Play.Find("ReviveLabel").GetComponent<GUIText>().text);
		Play.Do("tap Respawn");	// no revive key
		Assert.Equal(GAMESTATES.GameOver, GM.getGameState());
		Assert.True(Play.Find("LosePage").activeSelf);
	}

	[Fact]
	public void EveryShootingStyleHitsAndKills()
	{
		// Bullet names from both rounds go into one set, along with the "sweep" and "frozen"
		// markers.
		var seen = new HashSet<string>();
		foreach (string[] kinds in new[] { new[] { "Shooter", "Boomer", "Lobber" }, new[] { "Flamer", "Torcher", "Freezer" } })
		{
			Begin(kinds[0], kinds[1], kinds[2]);
			// 20 burgers pays for all three placements on slots 21, 11 and 41.
			GM._TotalBurgers = 20;
			Play.Do("tap " + kinds[0] + "Icon(Clone)", "tap 21", "tap " + kinds[1] + "Icon(Clone)", "tap 11", "tap " + kinds[2] + "Icon(Clone)", "tap 41");
			for (int i = 0; i < 40; i++)
			{
				Play.Do("wait 0.5");
				foreach (GameObject g in EngineHost.SceneObjects().Where(g => g.name.EndsWith("Bullet(Clone)"))) seen.Add(g.name);
				GameObject lobber = Play.Find("Lobber(Clone)");
				// Counts as a sweep when the Lobber's first child is more than 1 unit to the right
				// of it.
				if (lobber != null && lobber.transform.GetChild(0).position.x > lobber.transform.position.x + 1f) seen.Add("sweep");
				if (kinds[2] == "Freezer" && GameObject.FindGameObjectsWithTag("Enemy").Any(e => e.GetComponent<EnemyMovement>().EnemyFreezed)) seen.Add("frozen");
			}
			// After 20 s of firing in each round, three enemies have been killed.
			Assert.Equal(3, LeaderBoards.GetInstance()._maxEnemyKills);
		}
		// Ordinal order puts the capitalized bullet names before the lowercase markers.
		Assert.Equal(new[] { "BoomerBullet(Clone)", "FlamerBullet(Clone)", "FreezerBullet(Clone)", "LobberBullet(Clone)", "ShooterBullet(Clone)", "TorcherBullet(Clone)", "frozen", "sweep" }, seen.OrderBy(s => s, System.StringComparer.Ordinal));
	}

	/// <summary>Shooter, Boomer and Lobber on lanes 2, 1 and 4 of level 1; the fourth enemy (lane 3) passes.</summary>
	static void Win(string scene = "GamePlay", int index = 0)
	{
		Begin("Shooter", "Boomer", "Lobber", scene, index);
		GM._TotalBurgers = 20;
		Play.Do("tap ShooterIcon(Clone)", "tap 21", "tap BoomerIcon(Clone)", "tap 11", "tap LobberIcon(Clone)", "tap 41");
		// Polls once a second for up to 90 s until the game is over.
		for (int i = 0; i < 90 && GM.getGameState() != GAMESTATES.GameOver; i++) Play.Do("wait 1");
	}

	[Fact]
	public void AClearedWavePaysSavesUnlocksAndShowsTheWinPage()
	{
		Win();
		Assert.True(GM.isGameWin);
		// One enemy passing still counts as a win, and the timer bar ends full.
		Assert.Equal(1, GM._EnemyPassed);
		Assert.Equal(1f, Play.Find("TimerBar").transform.localScale.x);
		// A win on level 0 pays 20 coins and saves them. It also writes "Level1" and moves
		// currentLevel to 1.
		Assert.Equal(20, GM._TotalCoins);
		Assert.Equal(20, PlayerPrefs.GetInt("coins", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("Level1", 0));
		Assert.Equal(1, LevelManagement.currentLevel);
		Assert.True(Play.Find("WinPage").activeSelf);
		Assert.Contains("20 coins", GUI.labels);
		// The tile list is empty once the game is over.
		Assert.Empty(tiles.Tiles);
		// NextLevel loads the scene for currentLevel 1, and the 20 coins are kept.
		Play.Do("tap NextLevel", "wait 1");
		Assert.Equal("GamePlay2", Application.loadedLevelName);
		Assert.Equal(GAMESTATES.InSelectionMode, GM.getGameState());
		Assert.Equal(20, GM._TotalCoins);

		Win();
		// Restart reloads the level that was just won and sets currentLevel back to 0, even though
		// the win moved it on.
		Play.Do("tap Restart", "wait 1");	// after a win: the level just won again
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal(0, LevelManagement.currentLevel);
		Assert.False(GM.isGameWin);
	}

	[Fact]
	public void WinningTheLastLevelUnlocksNothingPastTheEnd()
	{
		// 26 is the last index, so a win writes no "Level27" key and only saves the coins.
		Level("GamePlay27", 26);
		GM.isGameWin = true;
		GM.setGameState(GAMESTATES.GameOver);	// as the timer ends a cleared wave
		Assert.Equal(26, LevelManagement.currentLevel);
		Assert.False(PlayerPrefs.HasKey("Level27"));
		Assert.Equal(GM._TotalCoins, PlayerPrefs.GetInt("coins", -1));
	}

	[Fact]
	public void ARevivalKeyLetsPlayGoOnAfterALoss()
	{
		Begin("Shooter", "Boomer", "Lobber", prefs: () => PlayerPrefs.SetInt("REVIVE_KEYS", 1));
		// No defenders are placed, so enemies pass until the game is lost.
		for (int i = 0; i < 90 && GM.getGameState() != GAMESTATES.GameOver; i++) Play.Do("wait 1");
		Assert.True(Play.Find("LosePage").activeSelf);
		Assert.Equal("REVIVE-1", EngineHost.SceneObjects().First(g => g.name == "ReviveLabel").GetComponent<GUIText>().text);
		Play.Do("tap Respawn", "wait 0.5");
		Assert.Equal(GAMESTATES.InGame, GM.getGameState());
		// Reviving uses the one key in memory and in prefs, clears the passed count and restarts
		// time.
		Assert.Equal(0, GM.ReviveKeys);
		Assert.Equal(0, PlayerPrefs.GetInt("REVIVE_KEYS", -1));
		Assert.Equal(0, GM._EnemyPassed);
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Play.Find("LosePage"));
	}

	[Fact]
	public void PauseStopsTimeAndRecordingAndResumeGoesOn()
	{
		Level();
		// Pause works during selection, and Resume goes back to InSelectionMode, not InGame.
		Play.Do("tap Pause", "wait 0.2");
		Assert.Equal(GAMESTATES.Paused, GM.getGameState());
		Play.Do("tap Resume", "wait 0.5");
		Assert.Equal(GAMESTATES.InSelectionMode, GM.getGameState());
		Play.Do("tap Shooter", "tap Boomer", "tap Lobber", "tap Done", "wait 0.5", "tap StartGame", "tap Pause");
		Assert.Equal(GAMESTATES.CameraPanMode, GM.getGameState());	// not while panning
		Play.Do("wait 16");
		GameObject walker = Play.Find("Walker(Clone)");
		// Coins are changed here to check that pausing saves them to prefs.
		GM._TotalCoins = 7;
		Play.Do("tap Pause", "wait 2");
		Assert.Equal(GAMESTATES.Paused, GM.getGameState());
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Play.Find("PausePage").activeSelf);
		Assert.True(Kamcord.IsPaused());
		Assert.Equal(7, PlayerPrefs.GetInt("coins", 0));
		Vector3 at = walker.transform.position;
		Play.Do("wait 2");
		// With time stopped, the Walker does not move while paused.
		Assert.Equal(at, walker.transform.position);
		Play.Do("tap Resume", "wait 1");
		Assert.Equal(GAMESTATES.InGame, GM.getGameState());
		Assert.Null(Play.Find("PausePage"));
		Assert.False(Kamcord.IsPaused());
		// After Resume the Walker moves left again.
		Assert.True(walker.transform.position.x < at.x);
	}

	[Fact]
	public void RestartReloadsTheLevelAndMenuStopsTheRecordingWithItsTitle()
	{
		// Index 2 is the GamePlay3 scene.
		Begin("Shooter", "Boomer", "Lobber", "GamePlay3", 2);
		// Restart reloads the same scene and goes back to selection.
		Play.Do("tap Pause", "wait 0.2", "tap Restart", "wait 1");
		Assert.Equal("GamePlay3", Application.loadedLevelName);
		Assert.Equal(GAMESTATES.InSelectionMode, GM.getGameState());
		Play.Do("tap Shooter", "tap Boomer", "tap Lobber", "tap Done", "wait 0.5", "tap StartGame", "wait 4", "tap Pause", "wait 0.2", "tap Menu", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(GAMESTATES.Menu, GM.getGameState());
		// Leaving through Menu opens level selection and stops the recording.
		Assert.Equal(MENUSTATES.LEVEL_SELECTION, GM.menuState);
		Assert.False(Kamcord.IsRecording());
		// The video title gives the length in seconds with two decimals. The metadata records the
		// level index.
		Assert.Matches(@"^An Awesome Gameplay - \d+\.\d\d sec$", Kamcord.VideoTitle);
		Assert.Contains("START Level=2", Kamcord.Metadata);
		Assert.True(GM.firstVideoRecorded);
	}

	[Fact]
	public void InGameBurgersCostTenCoinsForFive()
	{
		// 15 coins is enough for one purchase and not for a second.
		Begin("Shooter", "Boomer", "Lobber", prefs: () => PlayerPrefs.SetInt("coins", 15));
		// The buy button only exists while the popup is open.
		Assert.Null(Play.Find("BuyBurgers"));
		Play.Do("tap BurgerPopUp", "tap BuyBurgers");
		// A purchase takes 10 coins and adds 5 burgers, so 15 coins becomes 5 and 10 burgers
		// becomes 15. The popup then closes.
		Assert.Equal(5, GM._TotalCoins);
		Assert.Equal(15, GM._TotalBurgers);
		Assert.Null(Play.Find("BuyBurgers"));
		Play.Do("tap BurgerPopUp", "tap BuyBurgers");	// 5 coins: refused
		Assert.Equal(5, GM._TotalCoins);
		Assert.Equal(15, GM._TotalBurgers);
		// Two taps on the popup open it and close it again.
		Play.Do("tap BurgerPopUp", "tap BurgerPopUp");
		Assert.Null(Play.Find("BuyBurgers"));
	}
}
