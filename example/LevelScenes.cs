// The start: the level scenes ("GamePlay", "GamePlay2" to "GamePlay27").
using System;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	static GameObject[] defenderPrefabs;	// defender kinds: Shooter, Boomer, Lobber, Flamer, Torcher, Freezer
	static GameObject[] defenderIcons;	// the in-game icon (CharIcons) of each kind, child 0 of its selection icon
	static GameObject[] bulletPrefabs;	// the normal bullet of each defender kind, same order
	static GameObject enemyPrefab;	// the walking enemy
	static GameObject grabberPrefab;	// an enemy whose child "Hand" (BurgerGrabber) pulls burgers away
	static GameObject burgerPrefab;	// the burger BurgerSpawn drops (CoinCollectionLerp)
	static GameObject tilePrefab;	// a grid slot made by tiles
	static GameObject[] chilliSlots;	// Timer.powerUpSlot: the four chilli slots of the HUD
	static GameObject levelController;	// "GameController": main, AllButtons, TouchHandling
	static GameObject soundManager;	// tag SoundManager
	static GameObject iconsGroup;	// CharacterSelection.iconsGroup: one selection icon (tag Icon) per kind
	static GameObject enemyPattern;	// CameraPan.enemypattern: waves of EnemyPatternSpwaner, shown after the pan
	static GameObject entryPoint;	// tag EnemyEntryPoint
	static Camera levelCamera, guiCamera, notificationCamera;	// main camera, GUI and notification cameras
	static float[] laneY;	// y of each grid row (tile step 1.6 from -5.08)

	static void GamePlay(int level)
	{
		// Host.Point projects object names onto the screen through this camera, since it is the
		// one tagged main.
		levelCamera = Build.Camera("Main Camera", 5f, true);
		guiCamera = Build.Camera("GUICamera");
		notificationCamera = Build.Camera("NotificationCamera");
		laneY = new float[5];
		// The lanes run from row 0 to row 4 at y = -5.08, -3.48, -1.88, -0.28 and 1.32.
		for (int r = 0; r < 5; r++) laneY[r] = -5.078865f + 1.6f * r;

		soundManager = Build.Obj("SoundManager");
		soundManager.tag = "SoundManager";
		soundManager.AddComponent<AudioSource>();
		Build.Add<SoundManager>(soundManager, s =>
		{
			// Inside Build.Add, so before Awake: every public AudioClip field gets a clip named
			// after the field, and every public float field gets 1. Fields of other types are left
			// alone.
			foreach (FieldInfo f in typeof(SoundManager).GetFields())
				if (f.FieldType == typeof(AudioClip)) f.SetValue(s, Build.Clip(f.Name));
				else if (f.FieldType == typeof(float)) f.SetValue(s, 1f);
			s.sfxSource = new[] { Build.Obj("SFX", soundManager.transform).AddComponent<AudioSource>() };
			s.musicSource = new[] { Build.Obj("Music", soundManager.transform).AddComponent<AudioSource>() };
			s.musicSource[0].clip = Build.Clip("LevelMusic", 120f);
		});

		// prefabs
		tilePrefab = EngineHost.Prefab("tile");
		tilePrefab.transform.localScale = new Vector3(1.15f, 1.6f, 1f);
		// The tile's renderer is off, so the tile is invisible, but its collider remains. Its y
		// scale of 1.6 equals the lane step.
		tilePrefab.AddComponent<SpriteRenderer>().enabled = false;
		tilePrefab.AddComponent<BoxCollider>();
		tilePrefab.AddComponent<PlayerReference>();

		GameObject burgerTarget = Build.Obj("BurgerTarget", null, -5.5f, 4.5f);
		burgerPrefab = EngineHost.Prefab("Burger");
		burgerPrefab.AddComponent<SpriteRenderer>();
		burgerPrefab.AddComponent<BoxCollider>().size = new Vector3(0.6f, 0.6f, 4f);
		GameObject sparkle = Build.Sprite("Sparkle", burgerPrefab.transform);
		Build.Add<CoinCollectionLerp>(burgerPrefab, c => { c.finalPosition = burgerTarget.transform; c.smooth = 6f; c.ParticleObj = sparkle; });

		// These arrays are parallel and indexed by i. LevelExtras depends on this order, for
		// example when it takes bulletPrefabs[3] as the Flamer's bullet.
		string[] kinds = { "Shooter", "Boomer", "Lobber", "Flamer", "Torcher", "Freezer" };
		shootingStyle[] styles = { shootingStyle.NormalShoot, shootingStyle.Boomerang, shootingStyle.Projectile, shootingStyle.FlameThrow, shootingStyle.FlameThrow_HitAndMove, shootingStyle.NormalShoot };
		int[] costs = { 3, 4, 5, 5, 5, 4 }, damages = { 20, 35, 40, 25, 25, 20 };
		defenderPrefabs = new GameObject[kinds.Length];
		bulletPrefabs = new GameObject[kinds.Length];
		for (int i = 0; i < kinds.Length; i++)
		{
			bool freezer = kinds[i] == "Freezer", lobber = styles[i] == shootingStyle.Projectile, flame = styles[i] == shootingStyle.FlameThrow || styles[i] == shootingStyle.FlameThrow_HitAndMove;
			// The lambda runs at once inside Build.Add, so styles[i] reads the current i.
			bulletPrefabs[i] = Bullet(kinds[i] + "Bullet", styles[i], s =>
			{
				// The Lobber's bullet moves at 1.5, the Boomer's at 6 and every other at 8.
				s.speed = lobber ? 1.5f : styles[i] == shootingStyle.Boomerang ? 6f : 8f;
				// Boomer, Flamer and Torcher bullets are indestructible. The flame bullets also
				// travel 3 from their start point instead of 1.
				s._isIndestructable = styles[i] == shootingStyle.Boomerang || flame;
				s.distFromInitPoint = flame ? 3f : 1f;
				s.heightOfProjectile = 2f;
				s._bulletDestroyTime = 0.3f;
				s._CanFreezeEnemy = freezer;
			});
			// Only the Lobber detects by motion, which gives it the small range box in Defender.
			defenderPrefabs[i] = Defender(kinds[i], bulletPrefabs[i], costs[i], lobber, damages[i]);
		}

		enemyPrefab = Enemy("Walker", 100f);
		grabberPrefab = Enemy("Grabber", 60f);
		// The hand sits 0.5 to the grabber's left. Its delay offset is one frame time.
		Build.Add<BurgerGrabber>(Build.Obj("Hand", grabberPrefab.transform, -0.5f), g => { g._grabSpeed = 4f; g._delayOffset = Host.FrameTime; });

		// HUD
		TextMesh burgers = Build.Text("BurgerCount", null, -5.5f, 4.5f);
		TextMesh coins = Build.Text("CoinCount", null, -3.5f, 4.5f);
		Button("Pause", "Pause", null, 6f, 4.5f);
		GameObject popUp = Button("BurgerPopUp", "IngameBurgerPopUp", null, -4.5f, 4.5f);
		Button("BuyBurgers", "BuyBurgersIngame", popUp.transform, 0f, -0.9f).SetActive(false);
		chilliSlots = new GameObject[4];
		// The slots sit at x = 0.5, 1.1, 1.7 and 2.3. The first two start active, matching
		// No_of_PowerUps = 2 below.
		for (int i = 0; i < 4; i++) (chilliSlots[i] = Build.Sprite("ChilliSlot" + i, null, 0.5f + 0.6f * i, 4.5f)).SetActive(i < 2);
		GameObject timer = Build.Sprite("Timer", null, 4f, 4.5f);
		GameObject timerBar = Build.Sprite("TimerBar", timer.transform);
		// The timer bar starts with zero width. The Timer is given 3 minutes and 0 seconds.
		timerBar.transform.localScale = new Vector3(0f, 1f, 1f);
		Build.Add<Timer>(timer, t => { t.TimerBar = timerBar; t.chilliBar = timer; t.powerUpSlot = chilliSlots; t.Minutes = 3f; t.Seconds = 0f; });
		GameObject note = Build.Obj("Notification", null, 0f, 3.8f);
		TextMesh noteText = Build.Text("NotificationText", note.transform);
		Build.Add<NotificationScroll>(note, n => { n.textMesh = noteText; n.scrollSpeed = 2f; n.Message = "0 Enemies Crossed; Damage Limited To 5"; });
		GameObject pausePage = Page("PausePage", "Resume", "Restart", "Menu");
		GameObject winPage = Page("WinPage", "NextLevel", "Restart", "Menu");
		GameObject losePage = Page("LosePage", "Respawn", "Restart", "Menu");
		Build.Add<ReviveButtonText>(Build.Obj("ReviveLabel", losePage.transform), r =>
		{
			r.guiText = r.gameObject.AddComponent<GUIText>();
			r.guiSizeForIphone = 30; r._guiColor_On = Color.white; r._guiColor_Off = Color.grey;
		});

		// There are 3 + level enemies, so level 5 has 8.
		int enemies = 3 + level;
		levelController = Build.Obj("GameController");
		Build.Add<main>(levelController, m =>
		{
			m.TotalCoins = coins; m.TotalBurgers = burgers;
			// Integer division sets the limit to 3 for levels 1 to 4 and to 4 for levels 5 to 9.
			m._MinimumBurger = 10; m.No_of_PowerUps = 2; m._EnemyCompromiseLimit = 3 + level / 5;
			m.gameWinPage = winPage; m.gameLosePage = losePage; m.gamePausePage = pausePage;
			m.guiCam = guiCamera; m.notificationCam = notificationCamera;
			// The same division sets the player cap to 3 for levels 1 to 3 and to 4 for levels 4
			// to 7.
			m.restrictPlayers_inField = true; m.restrictPlayersCount = 3 + level / 4;
			m.enemySize = enemies;
		});
		Build.Add<AllButtons>(levelController, b => b.levelPage = new GameObject[0]);
		levelController.AddComponent<TouchHandling>();

		GameObject grid = Build.Obj("Grid");
		Build.Add<tiles>(grid, t => t.tile = tilePrefab);
		entryPoint = Build.Obj("EnemyEntryPoint", null, 6f, 0f);
		entryPoint.tag = "EnemyEntryPoint";
		Build.Add<BurgerSpawn>(Build.Obj("BurgerSpawner", null, 0f, 6f), s => { s.burgers = burgerPrefab; s.startDelay = 3; s.spawnInterval = 8; });

		// character selection: the panel covers the StartGame button until Done
		Button("StartGame", "StartGame", null, 0f, 0f);
		GameObject selection = Build.Sprite("CharacterSelection", null, 0f, -1f, -5f);	// at its Origin: play comes in with time stopped
		selection.AddComponent<BoxCollider>().size = new Vector3(11f, 7.5f, 0.2f);
		GameObject done = Button("Done", "Done", selection.transform, 4f, -3f);
		// A parented button gets local z 0, so Done is moved to -0.1 to sit just in front of the
		// panel.
		done.transform.localPosition = new Vector3(4f, -3f, -0.1f);
		iconsGroup = Build.Obj("Icons", selection.transform, 0f, 1f, -0.1f);
		defenderIcons = new GameObject[kinds.Length];
		// Each entry is the in-game icon returned by AddSelectionIcon, not the selection icon
		// itself.
		for (int i = 0; i < kinds.Length; i++) defenderIcons[i] = AddSelectionIcon(kinds[i], defenderPrefabs[i], costs[i]);
		TextMesh selectionNote = Build.Text("SelectionNote", selection.transform, 0f, 2.8f);
		Build.Add<CharacterSelection>(selection, c =>
		{
			c.iconsGroup = iconsGroup; c.notificationText = selectionNote; c.maxSelection = 3;
			c.initFixPointPos = new Vector3(-6.2f, 2.5f, -1f); c.spacing = 1.1f; c.inSpeed = 6f;
		});

		// waves: spawners walk at 2 units/s to the entry point; the first enemy comes 12 s after the pan, then one every 4 s
		enemyPattern = Build.Obj("EnemyPattern");
		// n counts enemies and w counts waves of up to three. With level 2, for example, there are
		// 5 enemies: Wave1 holds spawners 0 to 2 and Wave2 holds spawners 3 and 4.
		for (int w = 0, n = 0; n < enemies; w++)
		{
			GameObject wave = Build.Obj("Wave" + (w + 1), enemyPattern.transform);
			for (int k = 0; k < 3 && n < enemies; k++, n++)
			{
				// From level 2 on, every third enemy (n = 2, 5, 8, and so on) is a grabber.
				GameObject enemy = level > 1 && n % 3 == 2 ? grabberPrefab : enemyPrefab;
				// Spawners start at x = 31 + 8n. The lane is 1 + (3n + level) % 4, so it always
				// falls between 1 and 4. With level 2, spawners 0, 1 and 2 go to lanes 3, 2 and 1.
				GameObject spawner = Build.Obj("Spawner" + n, wave.transform, 31f + 8f * n, laneY[1 + (n * 3 + level) % 4]);
				Build.Add<EnemyPatternSpwaner>(spawner, s => { s.enemyChar = enemy; s._Zoffset = 0.1f; s.Speed = 2f; });
			}
		}
		// EnemyCount is added only once every wave and spawner exists.
		enemyPattern.AddComponent<EnemyCount>();
		GameObject samples = Build.Sprite("EnemySamples", null, 8f, 0f);
		Build.Add<CameraPan>(Build.Obj("CameraPan"), p =>
		{
			p.cameras = new[] { levelCamera, guiCamera };
			p._notificationCam = notificationCamera; p.GUICam = guiCamera;
			p.enemypattern = enemyPattern; p.enemySamples = samples;
			p.StartPoint_X = 0f; p.EndPoint_X = 4f; p._speed = 8f; p.TimeDelay = 0.5f;
		});

		Build.Add<RandomCharSelection>(Build.Obj("AirDrop"), a =>
		{
			a.instancePoints = new[] { Build.Obj("DropPoint1", null, -2f, 6f, -1f).transform, Build.Obj("DropPoint2", null, 2f, 6f, -1f).transform };
			a.Icons = new[] { RandomIcon(defenderPrefabs[0]), RandomIcon(defenderPrefabs[1]) };
			a._speed = 0.5f; a._repeatTime = 15f; a._repeatRate = 20f;
		});

		// This runs last because it relies on every static set above.
		LevelExtras(level);
	}

	/// <summary>A selection icon (tag Icon) under iconsGroup, with its in-game icon (CharIcons, off) as child 0.</summary>
	static GameObject AddSelectionIcon(string kind, GameObject character, int cost)
	{
		// Icons are laid out six to a row by index. Index 7, for example, goes to (-4 + 1.6, -1.4)
		// = (-2.4, -1.4).
		int i = iconsGroup.transform.childCount;
		GameObject icon = Button(kind, "Icon", iconsGroup.transform, -4f + 1.6f * (i % 6), -1.4f * (i / 6));
		GameObject play = Button(kind + "Icon", "Untagged", icon.transform, 0f, 0f, 0.9f);
		// The in-game icon starts inactive and its CharIcons starts disabled.
		play.SetActive(false);
		GameObject glow = Build.Sprite("Glow", play.transform);
		GameObject reloader = Build.Sprite("Reloader", play.transform);
		reloader.AddComponent<Animator>();
		Build.Add<IconHighlight>(play, h => h._highlight = glow);
		Build.Add<CharIcons>(play, c => { c.character = character; c.costPrice = cost; c.iconHighlight = glow; c.iconReolader = reloader; c.enabled = false; });
		return play;
	}

	static GameObject RandomIcon(GameObject character)
	{
		GameObject icon = EngineHost.Prefab("Free" + character.name);
		icon.AddComponent<SpriteRenderer>();
		icon.AddComponent<BoxCollider>().size = new Vector3(0.9f, 0.9f, 1f);
		icon.transform.position = new Vector3(0f, 0f, -1f);
		Build.Add<CharIcons>(icon, c => { c.character = character; c.isRandomIcon = true; });
		return icon;
	}

	static GameObject Defender(string name, GameObject bullet, int cost, bool byMotion, float damage = 20f)
	{
		GameObject d = EngineHost.Prefab(name);
		d.tag = "Player";
		d.AddComponent<SpriteRenderer>();
		d.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 1f);
		Animator anim = d.AddComponent<Animator>();
		EngineHost.AddAnimationEvent(anim, "Fire", "EnableFiring");
		EngineHost.AddAnimationEvent(anim, "SuperPower", "EnableFiring");
		GameObject range = Build.Obj("HeroRange", d.transform);
		range.layer = 2;
		BoxCollider box = range.AddComponent<BoxCollider>();
		// The normal range is 10 wide and centered at 5.5, so it covers local x from 0.5 to 10.5
		// ahead of the defender. A motion range is a 0.5 square on the defender itself.
		box.size = byMotion ? new Vector3(0.5f, 0.5f, 1f) : new Vector3(10f, 0.5f, 1f);
		box.center = byMotion ? Vector3.zero : new Vector3(5.5f, 0f, 0f);
		GameObject muzzle = Build.Obj("Muzzle", d.transform, 0.4f, 0.2f);
		// The power bullet defaults to the normal bullet. LevelExtras replaces it for the Torcher
		// and the Bomber.
		Build.Add<ShootingRange>(range, r => { r.NormalBullet = bullet; r.PowerUpBullet = bullet; r.bulletSpawnPoint = muzzle.transform; r.shootTime = 20; r._detectByMotion = byMotion; });
		Build.Add<CharacterProperties>(d, p => p.propObj = new CharacterProperties.CharProperties { health = 100f, enemyDamage = damage, enemyDamageOnPowerUp = 60, cost = cost });
		d.AddComponent<CharAudio>();
		d.AddComponent<Drag>();
		Clips(d);
		return d;
	}

	static GameObject Bullet(string name, shootingStyle style, Action<Shooting> set)
	{
		GameObject b = EngineHost.Prefab(name);
		b.tag = "bullet";
		b.layer = 2;
		b.AddComponent<SpriteRenderer>();
		b.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 1f);
		b.AddComponent<Animator>();
		b.AddComponent<CharAudio>();
		Clips(b);
		// The style is set before the caller's callback, so the callback sees it and may still
		// change it.
		Build.Add<Shooting>(b, s => { s.style = style; set(s); });
		return b;
	}

	static GameObject Enemy(string name, float health)
	{
		GameObject e = EngineHost.Prefab(name);
		e.tag = "Enemy";
		e.AddComponent<SpriteRenderer>();
		e.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 1f);
		e.AddComponent<Animator>();
		Build.Add<CharacterProperties>(e, p => p.propObj = new CharacterProperties.CharProperties { health = health, enemyDamage = 40f });
		e.AddComponent<CharAudio>();
		Clips(e);
		Build.Add<EnemyMovement>(e, m => { m.speed = 1f; m.spriteMaterial = new[] { new Material { name = "Normal" }, new Material { name = "Frozen" } }; m.spriteParts = new GameObject[0]; });
		return e;
	}

	/// <summary>The CharAudio clips of a character or bullet (CharAudio adds its AudioSource in Awake).</summary>
	static void Clips(GameObject go)
	{
		// CharAudio must already be on go. GetComponent returns null otherwise, and the
		// assignments below would throw.
		CharAudio a = go.GetComponent<CharAudio>();
		a.fire = Build.Clip("Fire"); a.hit = Build.Clip("Hit"); a.death = Build.Clip("Death"); a.appear = Build.Clip("Appear"); a.walk = Build.Clip("Walk", 2f); a.powerUpFire = Build.Clip("PowerUpFire");
		a.fireVolume = a.hitVolume = a.deathVolume = a.appearVolume = a.walkVolume = a.powerUpFireVolume = 1f;
	}

	static GameObject Button(string name, string tag, Transform parent, float x, float y, float size = 1f)
	{
		GameObject b = Build.Button(name, parent, x, y, size, size);
		b.tag = tag;
		// Only parentless buttons are moved to world z -1. Parented ones keep local z 0.
		if (parent == null) b.transform.position = new Vector3(x, y, -1f);
		return b;
	}

	/// <summary>An end or pause page (off) with its buttons one under the other.</summary>
	static GameObject Page(string name, params string[] buttons)
	{
		GameObject page = Build.Sprite(name, null, 0f, 0f, -8f);
		// Each button is tagged with its own name. Three buttons land at y = 1.5, 0 and -1.5.
		for (int i = 0; i < buttons.Length; i++) Button(buttons[i], buttons[i], page.transform, 0f, 1.5f - 1.5f * i);
		page.SetActive(false);
		return page;
	}
}
