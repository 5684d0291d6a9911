// The start: the splash, menu, story, tutorial and sound scenes, and LevelManager's older "level1" to "level3".
using UnityEngine;

public static partial class Scenes
{
	// Splash screens shown in turn by WaitForSecondLogo, the progress bar on the last one and a skip button.
	static WaitForSecondLogo Splash(bool fade, float second, GAMESTATES state, MENUSTATES menu, params string[] screens)
	{
		GameObject[] shown = new GameObject[screens.Length];
		for (int i = 0; i < screens.Length; i++)
		{
			// Only the first screen starts active; the rest start hidden and are handed to
			// WaitForSecondLogo in order as splashScreens.
			shown[i] = Build.Sprite(screens[i]);
			shown[i].SetActive(i == 0);
		}
		// The bar is a child of the last screen, so it shows only while that screen is active; an
		// empty screens list would make this index -1 and throw.
		GameObject bar = Build.Sprite("ProgressBar", shown[screens.Length - 1].transform, 0f, -4f);
		bar.transform.localScale = new Vector3(0f, 0.2f, 1f);
		GameObject skip = null;
		// A one-screen splash, as in Sound, gets no skip button, so skipButton stays null.
		if (screens.Length > 1)
		{
			skip = Build.Button("Skip", null, 5.5f, -4.3f, 1.5f, 0.8f);
			skip.AddComponent<AudioSource>().clip = Build.Clip("SkipPress", 0.3f);
			GameObject glow = Build.Sprite("SkipHighlight", skip.transform);
			glow.SetActive(false);
			Build.Add<SkipButton>(skip, s => s.Buttonhighlight = glow);
		}
		return Build.Add<WaitForSecondLogo>(Build.Obj("Splash"), w =>
		{
			w.Alphafader = fade; w.second = second; w.changeTime = 1f;
			// LevelName and skipToLevel are both Menu for every caller; only fade, second, the two
			// states and the screens differ.
			w.set_gameStateTo = state; w.set_MenuStateTo = menu; w.LevelName = w.skipToLevel = "Menu";
			w.splashScreens = shown; w.progressBar = bar; w.skipButton = skip;
		});
	}

	static void Logo()
	{
		Build.Camera("Camera", 5f, true);
		// InAppPurchase is created only in this scene; its Awake keeps it across loads, so its
		// billing handlers stay subscribed in later scenes.
		Build.Obj("InAppPurchase").AddComponent<InAppPurchase>();
		Build.Obj("Loader").AddComponent<CachingLoadExample>();
		Splash(false, 2f, GAMESTATES.Menu, MENUSTATES.MAINMENU, "StudioLogo", "GameLogo", "Loading");
	}

	static void Story()
	{
		Build.Camera("Camera", 5f, true);
		// Only Story fades, and only Story sets LEVEL_SELECTION rather than MAINMENU.
		Splash(true, 2f, GAMESTATES.Menu, MENUSTATES.LEVEL_SELECTION, "Story1", "Story2", "Story3");
	}

	static void Tutorial()
	{
		Build.Camera("Camera", 5f, true);
		Splash(false, 3f, GAMESTATES.Menu, MENUSTATES.MAINMENU, "HowToPlay1", "HowToPlay2");
	}

	static void Sound()
	{
		Build.Camera("Camera", 5f, true);
		GameObject player = Build.Obj("SoundTest");
		player.AddComponent<AudioSource>();
		Build.Add<global::Sound>(player, s => s.playClip = Build.Clip("TestTune", 3f));
		Splash(false, 3f, GAMESTATES.Menu, MENUSTATES.MAINMENU, "SoundScreen");
	}

	// LevelManager's older screen: level N open (a button tagged LevelN) or locked (a plain sprite).
	static void OldLevels(Transform parent)
	{
		// Each level gets an open button and a locked sprite at the same spot, x = -2, 0 or 2 at y
		// -3; the button starts hidden, so only the locked sprite shows at first.
		GameObject[] on = new GameObject[3], off = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			on[i] = Build.Button("OldLevel" + (i + 1), parent, -2f + 2f * i, -3f);
			on[i].tag = "Level" + (i + 1);
			on[i].SetActive(false);
			off[i] = Build.Sprite("OldLevel" + (i + 1) + "Locked", parent, -2f + 2f * i, -3f);
		}
		Build.Add<LevelManager>(Build.Obj("LevelManager", parent), m =>
		{
			m.level1Unlocked = on[0]; m.level1locked = off[0];
			m.level2Unlocked = on[1]; m.level2locked = off[1];
			m.level3Unlocked = on[2]; m.level3locked = off[2];
		});
	}

	static void OldLevel(int level)
	{
		Build.Camera("Camera", 5f, true);
		Build.Text("Title", null, 0f, 3f, "Level " + level);
		OldLevels(null);
	}

	static GameObject Page(string name, bool active = false)
	{
		GameObject page = Build.Obj(name);
		// Pages start inactive unless asked; in Menu only MainPage is built active.
		page.SetActive(active);
		return page;
	}

	static GameObject Tagged(string name, Transform parent, float x, float y, string tag = null)
	{
		GameObject b = Build.Button(name, parent, x, y, 1.5f, 1f);
		// The tag defaults to the name, so Play is tagged Play; mode and level buttons pass Mode1
		// and GamePlay instead, keeping their index or number as the name.
		b.tag = tag ?? name;
		return b;
	}

	static void Menu()
	{
		Build.Camera("Camera", 5f, true);
		Camera guiCam = Build.Camera("GUICamera");

		GameObject sound = Build.Obj("SoundManager");
		sound.tag = "SoundManager";
		AudioSource sfx = sound.AddComponent<AudioSource>();
		// Music plays from a child's AudioSource, looping at 0.8, while effects use the one on the
		// manager; each goes to SoundManager in its own one-item array.
		AudioSource music = Build.Obj("MenuTune", sound.transform).AddComponent<AudioSource>();
		music.clip = Build.Clip("MenuTune", 60f);
		music.loop = true;
		music.volume = 0.8f;
		Build.Add<SoundManager>(sound, s =>
		{
			s.sfxSource = new[] { sfx }; s.musicSource = new[] { music };
			s.playButton = Build.Clip("PlayButton"); s.settingButton = Build.Clip("SettingButton");
			s.socialButton = Build.Clip("SocialButton"); s.storeButton = Build.Clip("StoreButton");
			s.BackButton = Build.Clip("BackButton"); s.LevelButtonSound = Build.Clip("LevelButton");
			s.playButtonVolume = s.settingButtonVolume = s.socialButtonVolume = s.storeButtonVolume = s.BackButtonSound = s.LevelButtonSoundVolme = 1f;
		});

		// Six pages: only MainPage starts active, and AllButtons later gets all of them plus the
		// level pages.
		GameObject menu = Page("MainPage", true), modes = Page("ModePage"), setting = Page("SettingPage");
		GameObject social = Page("SocialPage"), store = Page("StorePage"), score = Page("ScorePage");
		Transform m = menu.transform;
		Tagged("Play", m, 0f, 2f);
		Tagged("Setting", m, -3f, 0f);
		Tagged("Social", m, 0f, 0f);
		Tagged("Store", m, 3f, 0f);
		OldLevels(m);

		// Coins go on the score page; the burger count is a TextMesh on its own hidden page,
		// BurgerCount.
		TextMesh coins = Build.Text("Coins", score.transform, 5f, 4.5f);
		GameObject burgers = Page("BurgerCount");
		Build.Add<main>(Build.Obj("Main"), g =>
		{
			g.guiCam = guiCam; g.TotalCoins = coins;
			g.TotalBurgers = burgers.AddComponent<TextMesh>();
		});

		// The mode page (mode buttons named by index) and a level page per mode (buttons named by level number).
		Tagged("ModeToMenu", modes.transform, -5.5f, 4f);
		GameObject[] modeOn = new GameObject[3], modeOff = new GameObject[3], levelPages = new GameObject[3];
		// 3 modes of 9 levels give 27 level slots indexed n = i * 9 + j; mode 1, slot 4 is n = 13,
		// a button named 14 with sprites Level14Open and Level14Locked.
		GameObject[] levelOn = new GameObject[27], levelOff = new GameObject[27];
		for (int i = 0; i < 3; i++)
		{
			// Every mode button is tagged Mode1 whatever its index, and its name is 0, 1 or 2.
			GameObject mode = Tagged("" + i, modes.transform, -4f + 4f * i, 0f, "Mode1");
			// The button's own sprite is hidden, so what shows is its Open or Locked child.
			mode.GetComponent<SpriteRenderer>().enabled = false;
			modeOn[i] = Build.Sprite("Mode" + i + "Open", mode.transform);
			modeOff[i] = Build.Sprite("Mode" + i + "Locked", mode.transform);
			levelPages[i] = Page("LevelPage" + i);
			Tagged("LevelToMode", levelPages[i].transform, -5.5f, 4f);
			for (int j = 0; j < 9; j++)
			{
				int n = i * 9 + j;
				// j % 3 picks the column x = -3, 0, 3 and j / 3 the row y = 2, 0, -2; slot 4 sits
				// at (0, 0).
				GameObject level = Tagged("" + (n + 1), levelPages[i].transform, -3f + 3f * (j % 3), 2f - 2f * (j / 3), "GamePlay");
				level.GetComponent<SpriteRenderer>().enabled = false;
				levelOn[n] = Build.Sprite("Level" + (n + 1) + "Open", level.transform);
				levelOn[n].SetActive(false);
				levelOff[n] = Build.Sprite("Level" + (n + 1) + "Locked", level.transform);
			}
		}
		Build.Add<MapManager>(Build.Obj("MapManager"), g =>
		{
			g.levelTextureOn = levelOn; g.levelTextureOff = levelOff; g.ModeTextureOn = modeOn; g.ModeTextureOff = modeOff;
		});

		Transform s = setting.transform;
		Tagged("Back", s, -5.5f, 4f);
		Tagged("Sound", s, -3f, -3f);
		Tagged("Instruction", s, 3f, -3f);
		foreach (string tag in new[] { "Music", "SFX" })
		{
			// Music sits at y 1.5 and SFX at -0.5; each slider button starts at x 2, with its
			// track sprite at x -2 as centrePt and a step of 0.25.
			float y = tag == "Music" ? 1.5f : -0.5f;
			Transform zero = Build.Sprite(tag + "Track", s, -2f, y).transform;
			Build.Add<Slider>(Tagged(tag, s, 2f, y), k => { k.centrePt = zero; k.incrementFactor = 0.25f; });
		}

		Transform so = social.transform;
		Tagged("Close", so, -5.5f, 4f);
		Tagged("Facebook", so, -3f, 1.5f);
		Tagged("Twitter", so, 0f, 1.5f);
		Tagged("Curry", so, 3f, 1.5f);
		Tagged("Leaderboards", so, -3f, -1f);
		Tagged("GameCentre", so, 0f, -1f);
		Tagged("Sharekamcord", so, 3f, -1f);

		// The store: five tabs over a board, the coin packs with their prices, the items bought with coins.
		Transform st = store.transform;
		Tagged("Back", st, -6f, 4.3f);
		GameObject board = Build.Sprite("StoreBoard", st, 0f, 0f, 0.5f);
		Transform[] tabs = new Transform[5];
		for (int i = 0; i < 5; i++)
		{
			tabs[i] = Build.Button("Tab" + (i + 1), st, -4f + 2f * i, 3.5f, 1.5f, 0.8f).transform;
			Build.Sprite("Tab" + (i + 1) + "Chosen", tabs[i]).SetActive(false);
		}
		string[] packs = { "Coins_Mini_Pack", "coin_pack_1", "coin_pack_2", "box_of_coins", "bucket_of_coins" };
		// priceOf reorders the labels: pack i's label goes to prices[priceOf[i]], so coin_pack_2
		// (i = 2) fills prices[1] and bucket_of_coins fills prices[0]; inAppPrices follows that
		// order, not the packs'.
		int[] priceOf = { 3, 2, 1, 4, 0 };
		TextMesh[] prices = new TextMesh[5];
		for (int i = 0; i < 5; i++)
		{
			GameObject pack = Build.Button(packs[i], st, -5f + 2.5f * i, 1.5f, 2f, 1f);
			prices[priceOf[i]] = Build.Text(packs[i] + "_price", pack.transform, 0f, -0.6f);
		}
		string[] items = { "Burger_Page", "Extra_life", "unlock_stage1_levels", "skip_a_level", "Remove_Ad", "video_Ad", "facebook_site", "web_site" };
		for (int i = 0; i < items.Length; i++)
			Build.Button(items[i], st, -5f + 2.5f * (i % 5), i < 5 ? -0.5f : -2.5f, 2f, 1f);
		Build.Add<StoreManager>(store, g =>
		{
			g.backBoard = board; g.StoreButtons = tabs; g.inAppPrices = prices;
			g.backGrndColor = new[] { Color.white, Color.yellow, Color.green, Color.black, Color.red };
		});

		GameObject fade = Build.Sprite("Flash", null, 0f, 0f, 1f);
		// Flash starts fully transparent (alpha 0) and goes to AllButtons as alphaBG.
		fade.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		Build.Add<AllButtons>(Build.Obj("AllButtons"), a =>
		{
			a.menupage = menu; a.modePage = modes; a.levelPage = levelPages; a.settingPage = setting;
			a.socialPage = social; a.storePage = store; a.scorePage = score; a.alphaBG = fade;
		});

		// The message board: always found by its tag; tapping its OK spot closes the panel unless locked.
		GameObject msg = Build.Obj("MessageBoard", null, 0f, -4.3f, -3f);
		msg.tag = "MessageBoard";
		msg.AddComponent<BoxCollider>().size = new Vector3(1.5f, 0.8f, 1f);
		GameObject panel = Build.Sprite("MessagePanel", msg.transform, 0f, 4.3f);
		GameObject ok = Build.Sprite("OK", msg.transform);
		// OK is made on the board, then put under the panel so it is hidden and shown with it; the
		// panel itself starts hidden.
		ok.transform.parent = panel.transform;
		panel.SetActive(false);
		GUIText text = Build.Obj("MessageText", panel.transform).AddComponent<GUIText>();
		Build.Add<MessageBoard>(msg, b => { b.messageBoard = panel; b.OkButton = ok; b.MsgDisplay = text; });

		// The characters-unlocked notice: a panel over the menu until it has been stepped through once.
		GameObject notice = Build.Button("CharactersUnlocked", null, 0f, 0f, 6f, 5f);
		notice.transform.position = new Vector3(0f, 0f, -2f);
		string[] names = { "Chef", "Jelly" };
		GameObject[] art = new GameObject[2];
		// Each character image is an engine prefab given a SpriteRenderer with a sprite named
		// after it; index 0 is Chef and 1 is Jelly, as in CharName and CharDesc.
		for (int i = 0; i < 2; i++) (art[i] = EngineHost.Prefab(names[i])).AddComponent<SpriteRenderer>().sprite = new Sprite { name = names[i] };
		GameObject image = Build.Sprite("CharImage", notice.transform, 0f, 1f);
		GUIText charName = Build.Obj("CharName", notice.transform).AddComponent<GUIText>();
		GUIText charDesc = Build.Obj("CharDesc", notice.transform).AddComponent<GUIText>();
		Build.Add<CharactersUnlockedNotification>(notice, c =>
		{
			c.Version = 1; c.TotalCharacters = 2; c.CharImage = art; c.ImageDisplay = image; c.Name = charName; c.Description = charDesc;
			c.CharName = new[] { "Chef*Unlocked!", "Jelly*Unlocked!" };
			c.CharDesc = new[] { "Throws*burgers*at*the*enemy", "Slows*enemies*down" };
		});

		MenuExtras();
	}
}
