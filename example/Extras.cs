// The start: power-ups, hazards, the tutorial, web stats and scene helpers added to the scenes.
using UnityEngine;

public static partial class Scenes
{
	// Kept across loads by the scripts themselves: made once, found again when the menu is rebuilt.
	static GameObject Once(string name, System.Action<GameObject> make)
	{
		// The lookup is by name, so make runs only when no object of that name is found; a menu
		// rebuilt later reuses the existing object and skips the callback, which keeps these
		// objects from being duplicated.
		GameObject go = GameObject.Find(name);
		if (go == null) { go = Build.Obj(name); make(go); }
		return go;
	}

	/// <summary>
	/// Builds the menu's extra objects: three named objects through Once, then a fresh Helpers
	/// group on each call, with every helper placed under it.
	/// </summary>
	static void MenuExtras()
	{
		Once("KongregateAPI", go => go.AddComponent<MyNamespace.KongregateAPI>());
		Once("Fader", go =>
		{
			go.AddComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0f);
			// The fader starts as fully transparent black. Its speeds and alpha range are set
			// inside Build.Add, so they are in place before the component's Awake.
			Build.Add<AutoFader>(go, f => { f.FadeInspeed = 6f; f.FadeOutspeed = 6f; f.targetAlphaMax = 1f; f.targetAlphaMin = 0f; });
		});
		Once("Jingle", go =>
		{
			go.AddComponent<AudioSource>();
			// global:: makes the name resolve to the top-level Sound type rather than to anything
			// called Sound that is reachable from inside Scenes. The welcome clip is three seconds
			// long.
			Build.Add<global::Sound>(go, s => s.playClip = Build.Clip("Welcome", 3f));
			go.AddComponent<DontDestroy>();
		});

		// The helpers stand behind the menu's buttons (z 1) so taps meant for those reach them first.
		GameObject helpers = Build.Obj("Helpers", null, 0f, 0f, 1f);
		// Every helper below is parented to h. Build.Obj sets only local positions, so each
		// helper's world z is its own z plus Helpers' 1.
		Transform h = helpers.transform;
		Build.Add<AudioManager>(Build.Obj("AudioManager", h));

		GameObject wheel = Build.Button("Wheel", h, -5f, -3f);
		GameObject front = Build.Sprite("FrontWheel", wheel.transform, 0.6f, 0f);
		// The wheel's front wheel is its own child, 0.6 to its right, so it moves with the wheel.
		Build.Add<RotateObject>(wheel, r => { r.angleOfRotation = 90f; r.rotationSpeed = 180f; r.frontWheel = front.transform; });
		// The Rigidbody has to exist before the pendulum is built, because the HingeJoint below
		// takes it as its connected body.
		Rigidbody body = wheel.AddComponent<Rigidbody>();
		GameObject pendulum = Build.Sprite("Pendulum", h, -5f, -1.5f);
		pendulum.AddComponent<HingeJoint>().connectedBody = body;
		pendulum.AddComponent<AdjustTargetPosition>();
		// The dial turns by hand, with a strength factor of 30. It has no front wheel.
		Build.Add<RotateObject>(Build.Button("Dial", h, 5f, -3f), r => { r.manualRotation = true; r.strengthFactor = 30f; });
		// KnobMark is parented to Helpers, not to the knob, so it does not follow the knob's
		// transform.
		Build.Add<RotateObject>(Build.Button("Knob", h, 5f, 3f), r => { r._slide_n_Rotate = true; r.angleOfRotation = 45f; r.rotationSpeed = 180f; r.frontWheel = Build.Obj("KnobMark", h).transform; });

		Build.Add<Scrolling>(Build.Sprite("Credits", h, 0f, -6f), s =>
		{
			s.vertical = true; s.Smooth = 5f; s.Sensitivity = 10f;
			// The start point sits where Credits itself sits (0, -6) and the end point at (0, 6),
			// so the scroll covers 12 units upward.
			s.Startingpoint = Build.Obj("CreditsTop", h, 0f, -6f).transform;
			s.finalPostion = Build.Obj("CreditsEnd", h, 0f, 6f).transform;
		});
		GameObject[] cards = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// Cards are placed at -3 + 3i, giving x = -3, 0 and 3, and each is drawn at half
			// scale.
			cards[i] = Build.Sprite("Card" + i, h, -3f + 3f * i, -4.5f);
			cards[i].transform.localScale = new Vector3(0.5f, 0.5f, 1f);
			GameObject face = Build.Button("CardFace" + i, cards[i].transform);
			// Layer 2 is Unity's built-in Ignore Raycast layer, so raycasts with the default mask
			// pass through the card faces.
			face.layer = 2;
		}
		Build.Add<Scrolling>(Build.Obj("Carousel", h), s =>
		{
			s.Horizontal = true; s._hasButtonScaleAnim = true; s.Sensitivity = 10f; s.Smooth = 5f; s.scaleFactor = 1f; s.moveButtonDir = 1;
			s.buttonsForScaling = cards;
			// The four slots sit at x -6, -3, 3 and 6 on the cards' row. buttonsForScaling
			// receives the same three card objects made above.
			s.movePoints = new[] { Build.Obj("Slot0", h, -6f, -4.5f).transform, Build.Obj("Slot1", h, -3f, -4.5f).transform, Build.Obj("Slot2", h, 3f, -4.5f).transform, Build.Obj("Slot3", h, 6f, -4.5f).transform };
		});

		GameObject burst = Build.Sprite("Burst", h, 0f, 2f);
		// The burst starts at a tenth of its size. PlaneExpansion_Anim receives an increment
		// factor of 0.5.
		burst.transform.localScale = new Vector3(0.1f, 0.1f, 1f);
		Build.Add<PlaneExpansion_Anim>(burst, p => p.incrementFactor = 0.5f);
		Build.Add<PlaneResolutionSpecific>(Build.Sprite("Ground", h, 0f, -4f), p => p._yOffset = 0.5f);
		GameObject zone = Build.Button("TouchZone", h, 0f, 6f);
		// The touch zone is also on the Ignore Raycast layer. Its ColliderExpander is given a
		// center x of 1, a size x of 3 and a speed of 1.
		zone.layer = 2;
		Build.Add<ColliderExpander>(zone, c => { c.centerX = 1f; c.sizeX = 3f; c.speed = 1f; });
		// In the message the words are joined by * instead of spaces. TextWrap receives it in that
		// form, with a TextMesh to write into and a line length of 12.
		Build.Add<TextWrap>(Build.Obj("Tip", h, 0f, 4f), t => { t.Msg = Build.Text("TipText", h, 0f, 4f); t.DisplayMsg = "Swipe*the*bombs*before*they*land"; t.LineLength = 12; });
		Build.Add<RendererTest>(Build.Sprite("Sign", h, 3f, 4f), r => r.newMaterial = new Material { name = "Shiny" });
		GameObject feed = Build.Obj("CamFeed", h, -3f, 4f);
		feed.AddComponent<MeshRenderer>();
		// The MeshRenderer is added before CamTex, so CamTex finds a renderer already present when
		// its own Awake runs.
		feed.AddComponent<CamTex>();
	}

	static GameObject Prop(string name, string tag, float w = 0.8f, float h = 0.8f)
	{
		// This is the common base for placeables, hazards and effects: a prefab with a tag, a
		// sprite, a w by h box collider and an Animator. Scripts are added afterwards by the
		// caller.
		GameObject p = EngineHost.Prefab(name);
		p.tag = tag;
		p.AddComponent<SpriteRenderer>();
		p.AddComponent<BoxCollider>().size = new Vector3(w, h, 1f);
		p.AddComponent<Animator>();
		return p;
	}

	/// <summary>A placeable defender without a range (bomb, jelly) or the chilli dragged from its icon.</summary>
	static GameObject Placeable(string name, string tag, int cost, bool powerUp = false)
	{
		GameObject p = Prop(name, tag);
		Build.Add<CharacterProperties>(p, c => c.propObj = new CharacterProperties.CharProperties { health = 100f, cost = cost });
		// CharAudio must be added before Clips, because Clips reads it back with GetComponent and
		// fills in its clips.
		p.AddComponent<CharAudio>();
		Clips(p);
		// Only the chilli is flagged as a power-up. The bomb and the jelly drag as ordinary
		// placeables.
		Build.Add<Drag>(p, d => d.IsAPowerUp = powerUp);
		return p;
	}

	/// <summary>The effect a chilli turns on; returns the defender's range.</summary>
	static ShootingRange Effect(GameObject defender)
	{
		// The effect sprite is added as the defender's last child.
		defender.GetComponent<CharacterProperties>().PowerUpEffect = Build.Sprite("PowerUpEffect", defender.transform);
		// Defender creates HeroRange as the first child and Muzzle after it. The effect goes on
		// the end, so child 0 is still the range.
		return defender.transform.GetChild(0).GetComponent<ShootingRange>();
	}

	/// <summary>A walking enemy sent by a spawner of the extra wave.</summary>
	static void Send(GameObject enemy, int lane, float x)
	{
		// The Hazards group is made on the first call and found on later ones. Spawners are
		// numbered by the group's child count: HazardSpawner0, HazardSpawner1, and so on.
		Transform wave = enemyPattern.transform.Find("Hazards") ?? Build.Obj("Hazards", enemyPattern.transform).transform;
		GameObject spawner = Build.Obj("HazardSpawner" + wave.childCount, wave, x, laneY[lane]);
		Build.Add<EnemyPatternSpwaner>(spawner, s => { s.enemyChar = enemy; s._Zoffset = 0.1f; s.Speed = 2f; });
		// The extra enemy is added to main's enemySize, so the count covers both the regular waves
		// and the hazards. enemyPattern, laneY and levelController must already have been set by
		// GamePlay.
		levelController.GetComponent<main>().enemySize++;
	}

	/// <summary>
	/// This is called last in GamePlay. It relies on every static that GamePlay fills in and adds
	/// level-specific content for levels 1 to 8.
	/// </summary>
	static void LevelExtras(int level)
	{
		// Power-ups: every defender shows an effect when a chilli lands on it, and fires its style's power shot.
		for (int i = 0; i < defenderPrefabs.Length; i++)
		{
			ShootingRange r = Effect(defenderPrefabs[i]);
			shootingStyle style = bulletPrefabs[i].GetComponent<Shooting>().style;
			// Index i pairs each defender with its own bullet. NormalShoot and Boomerang turn on
			// the speed power-up, which covers Shooter, Boomer and Freezer.
			r.hasSpeedThrowPowUp = style == shootingStyle.NormalShoot || style == shootingStyle.Boomerang;
			// Only Torcher has the FlameThrow_HitAndMove style, and its power shot becomes
			// bulletPrefabs[3], the Flamer's bullet.
			if (style == shootingStyle.FlameThrow_HitAndMove) r.PowerUpBullet = bulletPrefabs[3];
		}
		GameObject headBomb = Bullet("HeadBomb", shootingStyle.HeadBombProjectile, s => { s.speed = 1.5f; s.heightOfProjectile = 3f; s._isIndestructable = true; s._bulletDestroyTime = 1f; });
		((BoxCollider)headBomb.collider).size = new Vector3(3.5f, 3.5f, 1f);
		// The head bomb's large 3.5 square collider starts disabled.
		headBomb.collider.enabled = false;
		GameObject blast = Build.Obj("Blast", headBomb.transform);
		// This lays out a 3 by 3 grid of pieces in the same steps as the tile scale. For example,
		// i = 5 gives column 5 % 3 - 1 = 1 and row 5 / 3 - 1 = 0, so the piece sits at (1.15, 0).
		// Every piece starts inactive.
		for (int i = 0; i < 9; i++) Build.Sprite("BlastPiece" + i, blast.transform, (i % 3 - 1) * 1.15f, (i / 3 - 1) * 1.6f).SetActive(false);
		// The Bomber fires the Shooter's bullet. It is built after the loop and is not in
		// defenderPrefabs, so only the line below sets its power shot.
		GameObject bomber = Defender("Bomber", bulletPrefabs[0], 4, false);
		Effect(bomber).PowerUpBullet = headBomb;
		// Six icons already exist, so the Bomber's is index 6. That gives 6 % 6 = 0 and 6 / 6 = 1,
		// placing it at (-4, -1.4), the start of the second row.
		AddSelectionIcon("Bomber", bomber, 4);

		// The chilli costs nothing and is the only placeable flagged as a power-up.
		GameObject chilli = Placeable("Chilli", "Untagged", 0, true);
		GameObject chilliIcon = Button("ChilliIcon", "Untagged", null, -0.5f, 4.5f, 0.9f);
		Build.Add<CharIcons>(chilliIcon, c => { c.character = chilli; c.IsAPowerUp = true; });
		GameObject powUpPopUp = Button("PowUpPopUp", "IngamePowUpPopUp", null, 3f, 4.5f, 0.9f);
		// The buy button starts hidden under its pop-up.
		Button("BuyChilli", "BuyPowerUpIngame", powUpPopUp.transform, 0f, -0.9f, 0.9f).SetActive(false);

		// Bomb and jelly defenders: a placed bomb blows up the enemy that walks into it, a jelly freezes it.
		AddSelectionIcon("Bomb", Placeable("Bomb", "Bomb", 3), 3);
		// The Bomb takes icon index 7 and the Jelly index 8, putting them at x = -2.4 and x = -0.8
		// on the second row.
		AddSelectionIcon("Jelly", Placeable("Jelly", "Player_jelly", 2), 2);

		// Scrolling backdrop, laid out for 1024x768 and rescaled to the screen.
		GameObject back = Build.Sprite("Backdrop", null, 0f, 0f, 5f);
		// The backdrop scrolls at 0.05. The clouds in front of it scroll manually at 0.2.
		Build.Add<BGScroll>(back, b => b.scrollSpeed = 0.05f);
		GameObject clouds = Build.Sprite("Clouds", null, 0f, 4f, 4f);
		Build.Add<BGScroll>(clouds, b => { b.isManual = true; b.scrollSpeed = 0.2f; });
		// The backdrop is listed in Planes and the clouds only in Planes_OnlyPosShift.
		Build.Add<DeviceSpecificResolution>(Build.Obj("Resolution"), r => { r.Planes = new[] { back }; r.Planes_OnlyPosShift = new[] { clouds }; });

		// Each level from 1 to 8 adds one set of content below. Any other level adds none of it.
		if (level == 1) Tutorial(chilliIcon, powUpPopUp);
		if (level == 2) DropBombs();
		if (level == 3)
		{
			GameObject pit = Prop("Pit", "Pit");
			Build.Add<CharacterShifter>(pit, c => { c.isPit = true; c.speed = 1f; });
			GameObject pusher = Prop("Pusher", "Pusher");
			Build.Add<CharacterShifter>(pusher, c => { c._direction = CharacterShifter.DIRECTIONS.LEFT; c.speed = 1f; });
			// The pit goes to lane 2, at y = -5.078865 + 3.2 = -1.878865, starting at x 16. The
			// pusher goes to lane 3, starting at x 18.
			Send(pit, 2, 16f);
			Send(pusher, 3, 18f);
		}
		if (level == 4)
		{
			GameObject poof = Prop("Poof", "Untagged");
			GameObject converter = Enemy("Converter", 400f);
			Build.Add<ChangePlayerToEnemy>(Build.Obj("Touch", converter.transform), c => { c._enemyType = new[] { enemyPrefab, grabberPrefab }; c._particleEffect = poof; c.beginTime = 1f; })
				.gameObject.AddComponent<BoxCollider>().size = new Vector3(1.4f, 0.5f, 1f);
			Send(converter, 2, 30f);
		}
		if (level == 5)
		{
			GameObject thrower = Enemy("Thrower", 400f);
			GameObject seat = Build.Obj("Seat", thrower.transform);
			GameObject kid = Prop("Sidekick", "Sidekick", 0.5f, 0.5f);
			// The sidekick prefab is put under the thrower, and its sprite is hidden. Its start
			// point is the Seat, at the thrower's origin.
			kid.transform.parent = thrower.transform;
			kid.GetComponent<SpriteRenderer>().enabled = false;
			Build.Add<JumpnAttack>(kid, j => { j._Parent = thrower; j.StartPos_Transform = seat.transform; j.DestinationPoint = -7f; j.shootTime = 60f; j._speedOfTrajectory = 1f; j._speedOnGround = 2f; j.heightOfProjectile = 3f; j._healthDamage = 40; });
			Send(thrower, 4, 30f);
		}
		if (level == 6)
		{
			GameObject dodger = Enemy("Dodger", 300f);
			// The dodger's limits are the top and bottom lanes: laneY[4] = 1.321135 and laneY[0] =
			// -5.078865. Its offset of 1.6 equals one lane step.
			Build.Add<ShiftSoldier3>(dodger, s => { s._shiftSpeed = 2f; s._shiftOffset = 1.6f; s.maxY_up = laneY[4]; s.maxY_down = laneY[0]; });
			Send(dodger, 2, 30f);
		}
		if (level == 7)
		{
			GameObject onion = Prop("OnionBlast", "Untagged");
			GameObject spit = Bullet("Spit", shootingStyle.Projectile, s => { s.speed = 1.5f; s.heightOfProjectile = 1f; s.OnionBlast = onion; });
			// This overrides the "bullet" tag that Bullet gives, so the spit is tagged
			// EnemyBullet.
			spit.tag = "EnemyBullet";
			GameObject spitter = Enemy("Spitter", 400f);
			EngineHost.AddAnimationEvent(spitter.GetComponent<Animator>(), "Fire", "EnableFiring");
			Build.Add<EnemyBulletThrow>(spitter, e => e.bullet = spit);
			GameObject mouth = Build.Obj("Mouth", spitter.transform, -0.4f, 0.2f);
			GameObject range = Build.Obj("EnemyRange", spitter.transform);
			range.layer = 2;
			BoxCollider box = range.AddComponent<BoxCollider>();
			box.size = new Vector3(6f, 0.5f, 1f);
			// A width of 6 centered at -3.5 covers local x from -6.5 to -0.5. That is in front of
			// the spitter on its left, where a defender's range points right.
			box.center = new Vector3(-3.5f, 0f, 0f);
			Build.Add<ShootingRange>(range, r => { r.isEnemy = true; r.enableShoot = true; r.CharacterType = "Player"; r.NormalBullet = spit; r.bulletSpawnPoint = mouth.transform; r.shootTime = 30; });
			Send(spitter, 2, 30f);
		}
		if (level == 8)
		{
			Build.Add<Obstacle>(Build.Button("Log", null, 16f, laneY[1], 0.8f, 0.8f), o => o.speed = 0.8f);
			Build.Add<FullRowFire>(Build.Obj("RowFire", null, 0f, laneY[0]));
			// SetHero receives every defender prefab, the tile prefab and a Hero value of 0.
			Build.Add<SetHero>(Build.Obj("HeroSetter"), s => { s.heros = defenderPrefabs; s.Tile = tilePrefab; s.Hero = 0f; });
		}
	}

	static void DropBombs()
	{
		GameObject bomb = Prop("FallingBomb", "DropBomb", 1f, 1f);
		// CharAudio goes on before Clips for the same reason as in Placeable. The blast sound is
		// set after Clips.
		bomb.AddComponent<CharAudio>();
		Clips(bomb);
		bomb.GetComponent<CharAudio>().DropBombBlastSound = Build.Clip("BombBlast");
		Build.Add<ObstacleSlicer>(bomb, o => { o.hasGravity = true; o._mass = 1f; o._gravity = 1.5f; });
		GameObject marker = Build.Sprite("BombTarget");
		marker.AddComponent<Animator>();
		// The target marker starts inactive. DropBomb receives it together with the bomb, a start
		// delay of 6 and an interval of 8.
		marker.SetActive(false);
		Build.Add<DropBomb>(Build.Obj("BombDropper", null, 0f, 6f), d => { d.Bomb = bomb; d.target = marker; d.startDelay = 6; d.spawnInterval = 8; });
		GameObject trail = Build.Sprite("SlashTrail");
		trail.SetActive(false);
		Build.Add<SlashEffect>(Build.Obj("Slash"), s => s.slashEffect = trail);
	}

	static void Tutorial(GameObject chilliIcon, GameObject powUpPopUp)
	{
		GameObject board = Build.Sprite("TutorialBoard", null, 0f, 2.8f, -2f);
		TextMesh text = Build.Text("TutorialText", board.transform);
		GameObject timerFrame = Build.Sprite("TimerFrame", null, 4f, 4.5f);
		GameObject burgerHint = Build.Sprite("BurgerHint", null, -4.5f, 3.7f);
		// Each row is the (x, y) of one pointer. Row i becomes Pointer i below, so row 2, for
		// example, puts Pointer2 at (0, -2).
		float[,] at = { { 0f, 3f }, { -5.5f, 2f }, { 0f, -2f }, { -0.5f, 3.8f }, { 4f, 3.8f }, { -4.5f, 3.8f }, { -0.5f, 3.2f }, { 0f, 0f }, { -5.5f, 3.8f } };
		Transform[] pointers = new Transform[9];
		for (int i = 0; i < 9; i++) pointers[i] = Build.Obj("Pointer" + i, null, at[i, 0], at[i, 1]).transform;
		Build.Add<TutorialManager>(Build.Obj("Tutorial"), t =>
		{
			t.MessageDisplay = text; t.MsgBoard = board; t.Pointers = pointers;
			t.ArrowIndicator = Build.Sprite("Arrow");
			t.Exclamations0 = Build.Sprite("Exclamation0"); t.Exclamations1 = Build.Sprite("Exclamation1"); t.Exclamations2 = Build.Sprite("Exclamation2");
			// TutorialManager receives these four objects: the chilli pop-up, the chilli icon, the
			// timer frame and the burger hint.
			t.ObjectsToHide = new[] { powUpPopUp, chilliIcon, timerFrame, burgerHint };
			t.Messages = new[] { "Tap a falling burger to collect it", "Tap a character icon", "Now tap a free tile to place it", "Drag the chilli onto your character", "The bar fills as the wave comes: hold out until it is full", "Out of burgers? Buy more here", "", "You are ready. Good luck!" };
		});
	}
}
