// Power-ups, hazards, the tutorial, web stats and the scene helpers.
using System;
using System.Linq;
using MyNamespace;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the page bridge for web stats: the start request sent when the menu loads, the connected
/// state filled from the page's callback, and that submissions reach the page only once connected.
/// </summary>
public class WebStatsTests
{
	/// <summary>
	/// Loads the menu and steps one frame inside the delegate, so the text written during that
	/// first frame lands in what Play.Output captures.
	/// </summary>
	static void Menu()
	{
		Play.Start();
		EngineHost.LoadScene("Menu");
		Host.Frame();
	}

	[Fact]
	public void WebStatsConnectThroughThePageCallbackAndSubmitOnlyWhenConnected()
	{
		string asked = Play.Output(Menu);
		// The object name and callback method named in this request are the same ones the
		// SendMessage below uses to deliver the reply.
		Assert.Contains("[page eval] if(typeof(kongregateUnitySupport) != 'undefined') {kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');}", asked);
		Assert.False(KongregateAPI.Connected);
		// Before the callback, a submit is expected to log a complaint and send no page call.
		string early = Play.Output(() => KongregateAPI.Submit("Coins", 30));
		Assert.DoesNotContain("[page call]", early);
		Assert.Contains("without being connected", early);

		// The reply is one string split on '|' into user id, user name and token, in that order,
		// as the asserts below read it: "42|chef|tok3n" gives 42, "chef" and "tok3n".
		Play.Find("KongregateAPI").SendMessage("OnKongregateAPILoaded", "42|chef|tok3n");
		Assert.True(KongregateAPI.Connected);
		Assert.Equal(42, KongregateAPI.UserId);
		Assert.Equal("chef", KongregateAPI.Username);
		Assert.Equal("tok3n", KongregateAPI.GameAuthToken);
		Assert.Contains("[page call] kongregate.stats.submit(Coins, 30)", Play.Output(() => KongregateAPI.Submit("Coins", 30)));
		// A second Connect after a successful one is expected to log a warning rather than connect
		// again.
		Assert.Contains("multiple times", Play.Output(() => Play.Find("KongregateAPI").GetComponent<KongregateAPI>().Connect()));

		// Kept through a level load and not made twice when the menu is built again.
		EngineHost.LoadScene("Sound"); Host.Frame();
		EngineHost.LoadScene("Menu"); Host.Frame();
		// Assert.Single fails both when the object was lost on the load and when the rebuilt menu
		// added a duplicate.
		Assert.Single(EngineHost.SceneObjects(), g => g.name == "KongregateAPI");
	}
}

/// <summary>
/// Drives the menu with scripted input and checks its small helper scripts by their visible
/// effects: scale, position, collider size, text wrap, camera feed, audio, material swap,
/// rotations, the card carousel, a hinge spring, one-shot audio and the scene fader.
/// </summary>
public class SceneHelperTests
{
	[Fact]
	public void MenuHelpersMoveScaleWrapAndPlay()
	{
		Play.Start();
		EngineHost.LoadScene("Menu");
		// The reads below expect end states, so they run only after two simulated seconds.
		Play.Do("wait 2");
		// The last argument of these float asserts is the number of decimal places compared.
		Assert.Equal(0.47f, Play.Find("Burst").transform.localScale.x, 3);
		Assert.Equal(-4.5f, Play.Find("Ground").transform.position.y, 3);
		Assert.Equal(3f, ((BoxCollider)Play.Find("TouchZone").collider).size.x, 3);
		Assert.Equal("Swipe the\nbombs before\nthey land", Play.Find("TipText").GetComponent<TextMesh>().text);
		Assert.True(((WebCamTexture)Play.Find("CamFeed").renderer.material.mainTexture).isPlaying);
		Assert.Equal("Welcome", Play.Find("Jingle").audio.clip.name);
		// Pressing A is expected to swap the sign's shared material for the one named Shiny.
		Play.Do("key A");
		Assert.Equal("Shiny", Play.Find("Sign").renderer.sharedMaterial.name);

		Play.Do("tap Wheel", "wait 1");
		// One tap turns the two wheels opposite ways: +90 and -90 degrees about z, read back as 90
		// and 270 because eulerAngles wraps into [0, 360).
		Assert.Equal(90f, Play.Find("Wheel").transform.rotation.eulerAngles.z, 1);
		Assert.Equal(270f, Play.Find("FrontWheel").transform.rotation.eulerAngles.z, 1);
		Play.Do("drag Knob Burst", "wait 1");
		// 315 here is -45 degrees wrapped into [0, 360).
		Assert.Equal(315f, Play.Find("Knob").transform.rotation.eulerAngles.z, 1);
		Play.Do("drag Dial Sign");
		Assert.NotEqual(0f, Play.Find("Dial").transform.rotation.eulerAngles.z);
		// A click on the dial leaves it free for the next drag.
		float dial = Play.Find("Dial").transform.rotation.eulerAngles.z;
		Play.Do("tap Dial", "drag Dial Sign");
		// With a precision argument NotEqual compares rounded values, so the new angle must differ
		// from the one before the tap at one decimal place.
		Assert.NotEqual(dial, Play.Find("Dial").transform.rotation.eulerAngles.z, 1);

		// A leftward swipe centres the third card and leaves only its face usable; a downward one rolls the credits.
		Play.Do("drag Card1 Card0", "wait 3");
		Assert.Equal(2, Play.Find("Carousel").GetComponent<Scrolling>().moveButtonDir);
		Assert.True(Play.Find("CardFace2").collider.enabled);
		Assert.False(Play.Find("CardFace1").collider.enabled);
		float credits = Play.Find("Credits").transform.position.y;
		Play.Do("drag TipText Ground");
		Assert.True(Play.Find("Credits").transform.position.y > credits);

		// Setting the wheel body's rotation to 30 degrees about z is expected to become the
		// pendulum hinge's spring target within 0.1 s, checked to two decimals.
		Play.Find("Wheel").GetComponent<Rigidbody>().rotation = Quaternion.Euler(0f, 0f, 30f);
		Play.Do("wait 0.1");
		Assert.Equal(30f, Play.Find("Pendulum").GetComponent<HingeJoint>().spring.targetPosition, 2);

		// Play returns the AudioSource it creates; its object is named "Audio: " plus the clip
		// name and is expected to be gone one second later.
		AudioSource shot = Play.Find("AudioManager").GetComponent<AudioManager>().Play(Build.Clip("Ding", 0.5f), Play.Find("Wheel").transform);
		Assert.Equal("Audio: Ding", shot.gameObject.name);
		Play.Do("wait 1");
		Assert.Null(Play.Find("Audio: Ding"));

		// The fader darkens, loads the scene asked for, then clears; it and the music are kept.
		AutoFader.LoadLevel("Sound");
		while (Application.loadedLevelName != "Sound") Host.Frame();
		// Loaded once: the scene's objects are not built a second time.
		GameObject soundTest = Play.Find("SoundTest");
		// Assert.Same compares references, so a rebuilt SoundTest with the same name would fail
		// it.
		Play.Do("wait 0.5");
		Assert.Same(soundTest, Play.Find("SoundTest"));
		Assert.Equal("Sound", Application.loadedLevelName);
		Play.Do("wait 1");
		// startLoadingLevel is a static on AutoFader, so it is read from the class rather than
		// from the Fader object.
		Assert.False(AutoFader.startLoadingLevel);
		Assert.True(Play.Find("Fader").GetComponent<SpriteRenderer>().color.a < 0.02f);
		Assert.NotNull(Play.Find("Jingle"));
	}
}

/// <summary>
/// Plays levels with chosen defenders placed and checks the chilli power-up: fast shooting, lobbed
/// shots at every enemy, the head bomb, the refund on a miss and buying in play.
/// </summary>
public class PowerUpTests
{
	/// <summary>
	/// Fetched on each use, so it always reads whatever instance GetInstance returns after the
	/// latest Play.Start.
	/// </summary>
	static GameManager GM { get { return GameManager.GetInstance(); } }

	/// <summary>A level started from the menu's state with the tutorial done, three kinds picked and placed on tiles.</summary>
	internal static void Level(int level, int coins, params string[] placed)
	{
		Play.Start();
		PlayerPrefs.SetInt("Tutorial", 1);
		PlayerPrefs.SetInt("coins", coins);
		// currentLevel is zero-based: level 1 is stored as 0.
		LevelManagement.currentLevel = level - 1;
		GM.setGameState(GAMESTATES.InGame);
		// Level 1 loads the scene named GamePlay, the others GamePlay plus their number, e.g.
		// level 6 loads GamePlay6.
		EngineHost.LoadScene(level == 1 ? "GamePlay" : "GamePlay" + level);
		Play.Do("wait 1");
		// Each entry of placed is "Kind:Tile"; the part before the colon is tapped now to pick
		// that kind.
		foreach (string kind in placed) Play.Do("tap " + kind.Split(':')[0]);
		// Picks are filled up to three from Freezer, Torcher and Flamer in that order: with two
		// placed kinds only Freezer is added, with none all three.
		foreach (string kind in new[] { "Freezer", "Torcher", "Flamer" }.Take(3 - placed.Length)) Play.Do("tap " + kind);
		// Placement waits until the picks are confirmed and the game has run 13 simulated seconds.
		Play.Do("tap Done", "wait 0.5", "tap StartGame", "wait 13");
		// Each placed kind is put down by tapping its icon clone, then the tile: "Shooter:21" taps
		// ShooterIcon(Clone), then 21.
		foreach (string kind in placed) Play.Do("tap " + kind.Split(':')[0] + "Icon(Clone)", "tap " + kind.Split(':')[1]);
	}

	/// <summary>
	/// The ShootingRange is looked up on the defender's first child, not on the defender itself.
	/// </summary>
	static ShootingRange Range(string defender) { return Play.Find(defender).transform.GetChild(0).GetComponent<ShootingRange>(); }

	[Fact]
	public void AChilliDroppedOnADefenderFiresItsPowerShot()
	{
		Level(6, 0, "Shooter:21", "Lobber:41");
		Assert.Equal(2, GM._TotalChillies);
		// The backdrop scrolls its texture and the clouds drift while the level plays.
		Assert.True(Play.Find("Backdrop").renderer.material.GetTextureOffset("_MainTex").x > 0.3f);
		Assert.True(Play.Find("Clouds").transform.position.x < -1f);
		Play.Do("drag ChilliIcon Shooter(Clone)");
		Assert.Equal(1, GM._TotalChillies);
		// Slots are numbered from zero, so with one chilli left ChilliSlot0 exists and ChilliSlot1
		// does not.
		Assert.NotNull(Play.Find("ChilliSlot0"));
		Assert.Null(Play.Find("ChilliSlot1"));
		Assert.True(Play.Find("Shooter(Clone)").transform.Find("PowerUpEffect").gameObject.activeSelf);
		// The power shot's flags are read only after 0.1 s, once the drop has been handled.
		Play.Do("wait 0.1");
		Assert.True(Range("Shooter(Clone)").IsUsingPowerUp);
		Assert.True(Range("Shooter(Clone)").IsInvoking("ShootBulletAtHighRate"));
		// Four seconds later the power shot is expected to be over and its effect hidden again.
		Play.Do("wait 4");
		Assert.False(Range("Shooter(Clone)").IsUsingPowerUp);
		Assert.False(Play.Find("Shooter(Clone)").transform.Find("PowerUpEffect").gameObject.activeSelf);

		// The lobber throws one arc at every enemy on the field.
		int entered = GameObject.FindGameObjectsWithTag("Enemy").Count(e => e.GetComponent<EnemyMovement>().is_EnemyEntered);
		// Lobber bullets already in the scene are counted first, so the check compares before +
		// entered with the count after the drop.
		int before = EngineHost.SceneObjects().Count(g => g.name == "LobberBullet(Clone)");
		Play.Do("drag ChilliIcon Lobber(Clone)", "wait 0.1");
		Assert.Equal(0, GM._TotalChillies);
		// entered > 0 keeps the bullet count check from passing with no enemies on the field.
		Assert.True(entered > 0);
		Assert.Equal(before + entered, EngineHost.SceneObjects().Count(g => g.name == "LobberBullet(Clone)"));

		// No chilli left: the icon does nothing.
		Play.Do("drag ChilliIcon Shooter(Clone)", "wait 0.1");
		Assert.Null(Play.Find("Chilli(Clone)"));
		Assert.False(Range("Shooter(Clone)").IsUsingPowerUp);
	}

	[Fact]
	public void HeadBombFliesToTheTappedTileAndAMissGivesTheChilliBack()
	{
		Level(1, 120, "Bomber:23");
		Play.Do("drag ChilliIcon Bomber(Clone)", "wait 0.1");
		Assert.Equal(1, GM._TotalChillies);
		// After the drop, tile 04 is shown as a target; tapping it hides the tile again and
		// launches the bomb at it.
		Assert.True(Play.Find("04").renderer.enabled);
		Play.Do("tap 04");
		Shooting bomb = Play.Find("HeadBomb(Clone)").GetComponent<Shooting>();
		Assert.Equal("04", bomb.Tile_Targeted.name);
		Assert.False(Play.Find("04").renderer.enabled);
		Play.Do("wait 1");
		// One second after launch the bomb is over the tile's x, to two decimals, with its
		// collider on.
		Assert.Equal(Play.Find("04").transform.position.x, bomb.transform.position.x, 2);
		Assert.True(bomb.collider.enabled);
		Assert.NotNull(Play.Find("BlastPiece4"));
		// By 2.5 s after the launch the bomb object is expected to be gone.
		Play.Do("wait 1.5");
		Assert.Null(Play.Find("HeadBomb(Clone)"));

		// A tap off the grid: no bomb, the chilli comes back to its slot.
		Play.Do("drag ChilliIcon Bomber(Clone)", "wait 0.1");
		Assert.Equal(0, GM._TotalChillies);
		Play.Do("tap 512,700", "wait 0.1");
		Assert.Null(Play.Find("HeadBomb(Clone)"));
		Assert.Equal(1, GM._TotalChillies);
		Assert.NotNull(Play.Find("ChilliSlot0"));

		// Buying in play: the pop-up opens the buy button; 50 coins a chilli, at most four.
		Play.Do("tap BuyChilli");
		// BuyChilli is expected to stay absent until PowUpPopUp is tapped.
		Assert.Null(Play.Find("BuyChilli"));
		Play.Do("tap PowUpPopUp", "tap BuyChilli");
		Assert.Equal(2, GM._TotalChillies);
		// The first buy costs 50 of the 120 coins: 120 - 50 = 70, and the chilli count goes from 1
		// to 2.
		Assert.Equal(70, GM._TotalCoins);
		Assert.NotNull(Play.Find("ChilliSlot1"));
		Assert.Null(Play.Find("BuyChilli"));
		Play.Do("tap PowUpPopUp", "tap BuyChilli", "tap PowUpPopUp", "tap BuyChilli");
		Assert.Equal(3, GM._TotalChillies);
		// Of the two further buys only one goes through: 70 - 50 = 20, and 20 coins are below the
		// 50 another chilli costs, so the count stops at three.
		Assert.Equal(20, GM._TotalCoins);
	}
}

/// <summary>
/// Walks the first level's tutorial part by part with the input each part asks for, and checks that
/// finishing it is saved in PlayerPrefs.
/// </summary>
public class TutorialTests
{
	/// <summary>
	/// TutorialManager keeps the current part in a static field, read here after each step.
	/// </summary>
	static TutorialManager.TUTORIAL_PART Part { get { return TutorialManager.tutorialPart; } }

	[Fact]
	public void TheTutorialStepsFollowThePlayerAndEndSaved()
	{
		Play.Start();
		// Unlike PowerUpTests.Level this sets no Tutorial pref, so the tutorial is expected to
		// run.
		LevelManagement.currentLevel = 0;
		GameManager.GetInstance().setGameState(GAMESTATES.InGame);
		EngineHost.LoadScene("GamePlay");
		Play.Do("wait 1");
		Assert.Equal(TutorialManager.TUTORIAL_PART.PART_COLLECTBURGER, Part);
		Assert.Equal("Tap a falling\nburger to collect it", Play.Find("TutorialText").GetComponent<TextMesh>().text);
		Assert.Null(Play.Find("ChilliIcon"));
		Assert.Null(Play.Find("PowUpPopUp"));

		// Three kinds picked, then five seconds of play before a Burger(Clone) is tapped.
		Play.Do("tap Shooter", "tap Boomer", "tap Lobber", "tap Done", "wait 0.5", "tap StartGame", "wait 5");
		Play.Do("tap Burger(Clone)", "wait 0.1");
		Assert.Equal(TutorialManager.TUTORIAL_PART.PART_CLICKONPLAYER, Part);
		Assert.NotNull(Play.Find("PowUpPopUp"));
		Play.Do("wait 8", "tap ShooterIcon(Clone)");
		Assert.Equal(TutorialManager.TUTORIAL_PART.PART_PLACEONGRID, Part);
		Play.Do("tap 21", "wait 0.1");
		Assert.Equal(TutorialManager.TUTORIAL_PART.PART_DRAGPOWUPONPLAYER, Part);
		Assert.NotNull(Play.Find("ChilliIcon"));
		// Each part moves the arrow onto its own pointer object: Pointer3 here, Pointer5 later.
		Assert.Equal(Play.Find("Pointer3").transform.position, Play.Find("Arrow").transform.position);
		Play.Do("drag ChilliIcon Shooter(Clone)", "wait 0.1");
		Assert.Equal(TutorialManager.TUTORIAL_PART.PART_CHECKTIMER, Part);
		Assert.NotNull(Play.Find("TimerFrame"));
		Play.Do("wait 5.2");
		// The burger step shows once, then the queued timer calls move on to the part with no case.
		Assert.Equal(TutorialManager.TUTORIAL_PART.PART_SHOWNOTIFICATION, Part);
		Assert.NotNull(Play.Find("BurgerHint"));
		Assert.Equal(Play.Find("Pointer5").transform.position, Play.Find("Arrow").transform.position);
		// The Tutorial pref is still 0 while the last part shows; it only turns to 1 after the
		// final wait.
		Assert.Equal(0, PlayerPrefs.GetInt("Tutorial", 0));
		Play.Do("wait 5.2");
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial", 0));
		Assert.Equal(1, GameManager.GetInstance().isTutorialOn);
		Assert.Null(Play.Find("Tutorial"));
		Assert.Null(Play.Find("Arrow"));
		Assert.Equal("You are ready. Good\nluck!", Play.Find("TutorialText").GetComponent<TextMesh>().text);

		// Done once: the next start of the level has no tutorial.
		EngineHost.LoadScene("GamePlay");
		Play.Do("wait 0.1");
		Assert.Null(Play.Find("Tutorial"));
		Assert.NotNull(Play.Find("ChilliIcon"));
	}
}

public class HazardTests
{
	static LevelManagement LM { get { return LevelManagement.GetInstance(); } }

	/// <summary>
	/// Polls in 0.1 s steps until an object with that name exists or the time runs out, then
	/// asserts it; with seconds 0 it only asserts, as used for the Shooter below.
	/// </summary>
	internal static GameObject WaitFor(string name, float seconds = 20f)
	{
		for (float t = 0; t < seconds && Play.Find(name) == null; t += 0.1f) Play.Do("wait 0.1");
		Assert.NotNull(Play.Find(name));
		return Play.Find(name);
	}

	[Fact]
	public void DroppedBombsBlastWhenSwipedAndKillTheirTargetOtherwise()
	{
		PowerUpTests.Level(2, 0, "Shooter:40");
		GameObject bomb = WaitFor("FallingBomb(Clone)");
		Play.Do("wait 0.1");
		// The falling bomb marks its landing spot with BombTarget at the x of the defender's tile.
		Assert.True(Play.Find("BombTarget").activeSelf);
		Assert.Equal(Play.Find("40").transform.position.x, Play.Find("BombTarget").transform.position.x, 3);
		Assert.True(LM.Bombs_In_Field);
		Assert.Same(Play.Find("Shooter(Clone)"), bomb.GetComponent<ObstacleSlicer>()._targetObject);

		// A tap is not a swipe; a swipe through the bomb blasts it and frees the target.
		Play.Do("tap FallingBomb(Clone)");
		Assert.True(LM.Bombs_In_Field);
		// Dragging from the bomb to Clouds is the swipe; the blast must clear BombTarget, the
		// slash trail and the field flag at once.
		Play.Do("drag FallingBomb(Clone) Clouds");
		Assert.False(LM.Bombs_In_Field);
		Assert.Null(Play.Find("BombTarget"));
		Assert.Null(Play.Find("SlashTrail"));
		// The bomb object itself is expected to be gone within 1.1 s of the blast.
		Play.Do("wait 1.1");
		Assert.Null(Play.Find("FallingBomb(Clone)"));
		Assert.NotNull(Play.Find("Shooter(Clone)"));

		// The next one is left to fall: the defender is lost and its tile is free again.
		WaitFor("FallingBomb(Clone)");
		WaitFor("Shooter(Clone)", 0f);
		// Waits up to 8 s for the fall; the loop stops as soon as the Shooter is gone.
		for (float t = 0; t < 8 && Play.Find("Shooter(Clone)") != null; t += 0.1f) Play.Do("wait 0.1");
		Assert.Null(Play.Find("Shooter(Clone)"));
		// The tile tag goes back to Slot, the tag a free tile carries, in place of slot_occupied.
		Assert.Equal("Slot", Play.Find("40").tag);
		Assert.False(LM.Bombs_In_Field);
	}
}

public class PitTests
{
	[Fact]
	public void PitsSwallowPlacedDefendersAndPushersShoveThemAlong()
	{
		// A pit lands in tile 20's row and swallows the Shooter there, while a pusher shoves the
		// Boomer from tile 31 onto tile 30, moving the tile tags and tile 30's PlayerReference
		// with it.
		PowerUpTests.Level(3, 0, "Shooter:20", "Boomer:31");
		GameObject pit = HazardTests.WaitFor("Pit(Clone)");
		Assert.Equal(Play.Find("20").transform.position.y, pit.transform.position.y, 2);
		GameObject boomer = Play.Find("Boomer(Clone)");
		HazardTests.WaitFor("Pusher(Clone)");
		// Waits up to 15 s for both the Shooter and the Pusher to be gone.
		for (float t = 0; t < 15 && (Play.Find("Shooter(Clone)") != null || Play.Find("Pusher(Clone)") != null); t += 0.1f) Play.Do("wait 0.1");
		Assert.Null(Play.Find("Shooter(Clone)"));
		Assert.Equal("Slot", Play.Find("20").tag);
		Assert.Equal("Slot", Play.Find("31").tag);
		Assert.Equal("slot_occupied", Play.Find("30").tag);
		Assert.Same(boomer, Play.Find("30").GetComponent<PlayerReference>().playerReference);
		Assert.Equal(Play.Find("30").transform.position.x, boomer.transform.position.x, 2);
	}
}

/// <summary>
/// Checks enemy abilities in levels 4 to 7: conversion, freezing shots, a thrower's sidekick, lane
/// dodging and freezing spit.
/// </summary>
public class EnemyAbilityTests
{
	/// <summary>
	/// Polls the condition every 0.1 s of game time up to the limit, then asserts it, so a timeout
	/// fails with the condition still false.
	/// </summary>
	static void Until(Func<bool> done, float seconds = 20f)
	{
		for (float t = 0; t < seconds && !done(); t += 0.1f) Play.Do("wait 0.1");
		Assert.True(done());
	}

	[Fact]
	public void AConverterTurnsTheDefenderItReachesIntoAnEnemy()
	{
		PowerUpTests.Level(4, 0, "Shooter:20");
		HazardTests.WaitFor("Converter(Clone)");
		// The enemy total is read before the conversion so the +1 can be checked after it.
		float total = LevelManagement.GetInstance().totalEnemies;
		Until(() => Play.Find("Shooter(Clone)") == null);
		Assert.NotNull(Play.Find("Poof(Clone)"));
		Assert.Equal("Slot", Play.Find("20").tag);
		Assert.Equal(total + 1, LevelManagement.GetInstance().totalEnemies);
		Assert.Contains(GameObject.FindGameObjectsWithTag("Enemy"), e => e.name.EndsWith("(Clone)") && Math.Abs(e.transform.position.x - Play.Find("20").transform.position.x) < 1f);

		// The next defender it reaches right after a conversion still gets the whole delay.
		PowerUpTests.Level(4, 0, "Shooter:21", "Boomer:20");
		Until(() => Play.Find("Shooter(Clone)") == null, 30f);
		// 1.2 s after the Shooter on 21 is converted, the Boomer on 20 must still stand.
		Play.Do("wait 1.2");
		Assert.NotNull(Play.Find("Boomer(Clone)"));
	}

	[Fact]
	public void FreezingShotsLeaveTheDefenderCountAndAConvertedDefenderLowersIt()
	{
		PowerUpTests.Level(4, 0, "Shooter:20", "Freezer:10", "Jelly:02");
		LevelManagement lm = LevelManagement.GetInstance();
		// Three defenders are placed, so the field count starts at 3.
		Assert.Equal(3, lm.currentPlayers_inField);
		Until(() => GameObject.FindGameObjectsWithTag("Enemy").Any(e => e.GetComponent<EnemyMovement>().EnemyFreezed));
		Play.Do("wait 1");
		Assert.NotNull(Play.Find("Shooter(Clone)"));
		// Freezing an enemy leaves the count at 3; only the conversion below lowers it, to 2.
		Assert.Equal(3, lm.currentPlayers_inField);
		Until(() => Play.Find("Shooter(Clone)") == null);
		Assert.Equal(2, lm.currentPlayers_inField);
	}

	[Fact]
	public void AThrowerLaunchesItsSidekickWhichHurtsDefendersOnTheWayBack()
	{
		PowerUpTests.Level(5, 0, "Shooter:20");
		// The sidekick is looked up as Sidekick, without the (Clone) suffix the other spawned
		// objects carry.
		GameObject kid = HazardTests.WaitFor("Sidekick");
		CharacterProperties shooter = Play.Find("Shooter(Clone)").GetComponent<CharacterProperties>();
		Until(() => kid.GetComponent<SpriteRenderer>().enabled);
		Until(() => kid.transform.position.x <= -6.5f);
		// The shooter counts as hurt once it is gone or its health is below 100.
		Until(() => shooter == null || shooter.propObj.health < 100f);
	}

	[Fact]
	public void ADodgerChangesLanesWithinTheGrid()
	{
		PowerUpTests.Level(6, 0);
		GameObject dodger = HazardTests.WaitFor("Dodger(Clone)");
		float y = dodger.transform.position.y;
		// The dodger must move more than 1.5 units in y within 8 s and stay within y -5.1 to 1.4.
		Until(() => Math.Abs(dodger.transform.position.y - y) > 1.5f, 8f);
		Assert.InRange(dodger.transform.position.y, -5.1f, 1.4f);
	}

	[Fact]
	public void EnemySpitFreezesTheDefenderItAimsAtForAWhile()
	{
		PowerUpTests.Level(7, 0, "Shooter:24");
		CharacterProperties shooter = Play.Find("Shooter(Clone)").GetComponent<CharacterProperties>();
		Until(() => shooter.isFreezed, 30f);
		// The time the freeze began is kept so its length can be checked as 4.8 to 5.3 seconds.
		float frozenAt = Time.time;
		Assert.NotNull(Play.Find("OnionBlast(Clone)"));
		Assert.Equal(0f, shooter.GetComponent<Animator>().speed);
		// A frozen defender takes no chilli.
		Play.Do("drag ChilliIcon Shooter(Clone)");
		// Still two chillies after the drag, so none was spent on the frozen defender.
		Assert.Equal(2, GameManager.GetInstance()._TotalChillies);
		Until(() => !shooter.isFreezed, 6f);
		Assert.InRange(Time.time - frozenAt, 4.8f, 5.3f);
		// The next spit freezes it again for the whole while; the first freeze's end does not cut it short.
		Until(() => shooter.isFreezed, 5f);
		Play.Do("wait 2");
		Assert.True(shooter.isFreezed);
	}
}

public class BombAndJellyTests
{
	[Fact]
	public void BombsBlowUpJelliesFreezeAndLogsRollIntoDefenders()
	{
		PowerUpTests.Level(8, 0, "Bomb:44", "Jelly:22", "Shooter:12");
		GameObject bomb = Play.Find("Bomb(Clone)"), jelly = Play.Find("Jelly(Clone)");
		Assert.Equal("Bomb", bomb.tag);
		Assert.Equal("Player_jelly", jelly.tag);
		string log = "";
		EnemyMovement frozen = null;
		// Steps half a second at a time for up to 30 s until the bomb is gone, a frozen enemy has
		// been seen and the log holds "DeadMeat 1"; each step's output is added to log.
		for (float t = 0; t < 30 && (bomb != null || frozen == null || !log.Contains("DeadMeat 1")); t += 0.5f)
		{
			log += Play.Output(() => Play.Do("wait 0.5"));
			// The first frozen enemy found is kept, because the freeze can end before the loop
			// does.
			frozen = frozen ?? GameObject.FindGameObjectsWithTag("Enemy").Select(e => e.GetComponent<EnemyMovement>()).FirstOrDefault(e => e.EnemyFreezed);
		}
		Play.Do("wait 0.5");
		Assert.True(bomb == null);
		// The bomb's tile is free again, tagged Slot, after it blows up.
		Assert.Equal("Slot", Play.Find("44").tag);
		Assert.NotNull(frozen);
		// The enemy kept from the loop must be at speed 0.
		Assert.Equal(0f, frozen.speed);
		Assert.True(jelly == null);
		Assert.Equal("Slot", Play.Find("22").tag);
		Assert.Contains("DeadMeat 1", log);
	}
}
