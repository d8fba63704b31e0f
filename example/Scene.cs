// Scene 0 in code, as the editor's saved scene would hold it: every object,
// component, field value, tag, prefab and onClick listener that the scripts expect.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Build runs while the engine is building a scene, so no script on these objects gets Awake or
/// OnEnable until the whole scene exists. Fields and listeners set here are therefore in place
/// before any script code runs.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Caches sprites by name. The same name always gives the same Sprite object, so a sprite shown
	/// on an Image and the same-named sprite handed to a script are one object and compare equal by
	/// reference.
	/// </summary>
	static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

	/// <summary>
	/// The parent is set before the position, so x and y are relative to the parent; z is always 0.
	/// A child built under an inactive parent is inactive in the hierarchy even though its own
	/// active flag is set.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform);
		go.transform.localPosition = new Vector3(x, y, 0);
		go.SetActive(active);
		return go;
	}

	static Sprite Art(string name)
	{
		if (!sprites.TryGetValue(name, out Sprite s)) sprites[name] = s = new Sprite { name = name };
		return s;
	}

	static Text Label(string name, GameObject parent, string text = "")
	{
		Text t = Obj(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	static Image Picture(string name, GameObject parent, string sprite, bool active = true)
	{
		Image i = Obj(name, parent, 0, 0, active).AddComponent<Image>();
		// A null name leaves the Image without a sprite, so the screen print skips it until a
		// script assigns one.
		i.sprite = sprite == null ? null : Art(sprite);
		return i;
	}

	/// <summary>
	/// Puts an Image, the script T and a Button on one object. The click function receives that
	/// script instance and returns the listener, so s =&gt; s.ok wires the button to that object's
	/// own ok method.
	/// </summary>
	static T Button<T>(string name, GameObject parent, string sprite, System.Func<T, UnityAction> click) where T : Component, new()
	{
		Image image = Picture(name, parent, sprite);
		T script = image.gameObject.AddComponent<T>();
		image.gameObject.AddComponent<Button>().onClick.AddListener(click(script));
		return script;
	}

	/// <summary>
	/// Builds the list in order 1, 2, 3, so index 0 holds the object named with 1, e.g.
	/// EndChallenge1.
	/// </summary>
	static List<T> Three<T>(System.Func<int, T> make)
	{
		return new List<T> { make(1), make(2), make(3) };
	}

	static void Speaker(GameObject go, string clip)
	{
		// Each call adds a separate AudioSource, so an object with several clips holds them in the
		// order the calls were made.
		go.AddComponent<AudioSource>().clip = new AudioClip { name = clip };
	}

	/// <summary>
	/// For a circle, w is the diameter and h is ignored: Box&lt;CircleCollider2D&gt;(coin, 0.8f, 0,
	/// true) gives radius 0.4.
	/// </summary>
	static void Box<T>(GameObject go, float w, float h, bool trigger) where T : Collider2D, new()
	{
		T c = go.AddComponent<T>();
		c.isTrigger = trigger;
		if (c is BoxCollider2D box) box.size = new Vector2(w, h);
		if (c is CircleCollider2D circle) circle.radius = w / 2;
	}

	/// <summary>A coin: trigger, its magnet pull disabled, and a larger magnet trigger.</summary>
	static void Coin(GameObject set, float x, float y)
	{
		GameObject coin = Obj("coin", set, x, y);
		// The tag is set before the whole coin set is made a prefab, so every instantiated copy
		// keeps it.
		coin.tag = "coin";
		Box<CircleCollider2D>(coin, 0.8f, 0, true);
		coin.AddComponent<trauka>().enabled = false;
		// The child trigger has a diameter of 6, so its radius is 3, much larger than the coin's
		// own 0.4.
		Box<CircleCollider2D>(Obj("magnetCol", coin), 6, 0, true);
	}

	public static void Build()
	{
		GameObject camera = Obj("Main Camera");
		camera.tag = "MainCamera";
		// The camera x of -18 matches the x at which Fonas is placed further down.
		camera.transform.localPosition = new Vector3(-18, 5.312f, -22.4f);
		camera.AddComponent<Camera>().orthographicSize = 3.3f;
		CameraFollow follow = camera.AddComponent<CameraFollow>();
		// Both follow scripts start disabled, so they get no Update until something enables them;
		// their targets are filled in later in Build.
		follow.enabled = false;
		FonasFollow fonasFollow = camera.AddComponent<FonasFollow>();
		fonasFollow.enabled = false;

		Prefs prefs = Obj("PlayerPrefs").AddComponent<Prefs>();
		GameObject waterfallGo = Obj("Waterfall");
		Waterfall waterfall = waterfallGo.AddComponent<Waterfall>();
		waterfallGo.AddComponent<DontDestroyBatch>();
		GameObject menuBack = Obj("FonasMenu");
		menuBack.tag = "FonasMenu";
		menuBack.AddComponent<Renderer>();
		menuBack.AddComponent<MenuFonasOffsetChange>().velocityKoef = 0.002f;
		menuBack.AddComponent<DontDestroyFonas>();
		GameObject sm = Obj("SM");
		sm.tag = "SM";
		sm.AddComponent<Sounds>();
		// SM ends up with nine AudioSources in exactly this order.
		foreach (string clip in new[] { "flight", "boost", "ring", "coin", "end", "big hit", "click", "buy", "small hit" })
			Speaker(sm, clip);
		Obj("DontDestroyLoadCross").AddComponent<DontDestroyLoadCross>();
		Obj("DontDestroy").AddComponent<DontDestroy>();

		challenges ch = Obj("challenges").AddComponent<challenges>();
		// Each X and CX pair holds four values that line up index for index; for example, jumpX[0]
		// = 5 sits beside jumpCX[0] = 50.
		ch.jumpX = new List<int> { 5, 15, 30, 60 };
		ch.jumpCX = new List<int> { 50, 100, 200, 400 };
		ch.coinsX = new List<int> { 5, 20, 50, 100 };
		ch.coinsCX = new List<int> { 50, 100, 200, 400 };
		ch.boostsX = new List<int> { 1, 3, 5, 7 };
		ch.boostsCX = new List<int> { 50, 100, 200, 400 };
		ch.ringsX = new List<int> { 1, 2, 4, 7 };
		ch.ringsCX = new List<int> { 50, 100, 200, 400 };
		ch.altitudeX = new List<int> { 2, 5, 10, 20 };
		ch.altitudeCX = new List<int> { 50, 100, 200, 400 };
		ch.backflipsX = new List<int> { 1, 3, 5, 10 };
		ch.backflipsCX = new List<int> { 50, 100, 200, 400 };
		ch.frontflipsX = new List<int> { 1, 3, 5, 10 };
		ch.frontflipsCX = new List<int> { 50, 100, 200, 400 };
		ch.airX = new List<int> { 1, 2, 4, 8 };
		ch.airCX = new List<int> { 50, 100, 200, 400 };
		ch.hitsX = new List<int> { 5, 10, 20, 40 };
		ch.hitsCX = new List<int> { 50, 100, 200, 400 };

		// Consent and menu.
		GameObject consent = Obj("Consent");
		consent.AddComponent<consentAwake>();
		Label("ConsentText", consent, "WE USE ANALYTICS AND ADS");
		Button<btn_ok>("Ok", consent, "btn_ok", s => s.ok);
		Button<btn_moreinfo>("MoreInfo", consent, "btn_moreinfo", s => s.moreinfo);

		GameObject menu = Obj("Menu");
		// Shop and Statistics start inactive, so their scripts get no Awake until the panel is
		// activated.
		GameObject shop = Obj("Shop", null, 0, 0, false);
		GameObject stats = Obj("Statistics", null, 0, 0, false);
		Button<SinglePlay>("Single", menu, "btn_single", s => s.singlePlay).shop = shop;
		MultiPlay1 trial = Button<MultiPlay1>("Trial", menu, "btn_trial", s => s.multiPlay);
		MultiPlay1 marathon = Button<MultiPlay1>("Marathon", menu, "btn_marathon", s => s.multiPlay);
		trial.shop = marathon.shop = shop;
		// Both multi buttons share the multiPlay listener; whichMulti, 1 for Trial and 2 for
		// Marathon, is what tells them apart.
		trial.whichMulti = 1;
		marathon.whichMulti = 2;
		// The listener runs statistics() first and only then activates the panel, so UpdateStats
		// wakes after that call.
		Button<Statistics>("Stats", menu, "btn_stats", s => () => { s.statistics(); stats.SetActive(true); });
		Mute mute = Button<Mute>("Mute", menu, "btn_sound", s => s.toggleMute);
		// These come from the sprite cache, so mute.not is the very sprite already shown on the
		// button's Image.
		mute.mute = Art("btn_sound_off");
		mute.not = Art("btn_sound");
		Button<FacebookButton>("Facebook", menu, "btn_facebook", s => s.fb);
		Button<Twitter>("Twitter", menu, "btn_twitter", s => s.tw);
		Button<Youtube>("Youtube", menu, "btn_youtube", s => s.you);
		Button<MoreGames>("MoreGames", menu, "btn_moregames", s => s.more);
		Button<LoadLeaderboard>("Leaderboard", menu, "btn_leaderboard", s => s.loadLeaderbaord);
		Button<Achievements>("Achievements", menu, "btn_achievements", s => s.loadAchievements);
		GameObject logo = Picture("Logo", menu, "logo").gameObject;
		logo.AddComponent<Animator>();
		Speaker(logo, "whoosh");
		logo.AddComponent<animationSpeed>();
		logo.AddComponent<ShowInterstitial>();

		// Statistics.
		UpdateStats us = stats.AddComponent<UpdateStats>();
		// The stats labels start with empty text, so none of them prints until UpdateStats fills
		// it.
		us.tgames = Label("TotalGames", stats);
		us.sumd = Label("TotalDistance", stats);
		us.tcoins = Label("TotalCoins", stats);
		us.trims = Label("TotalRings", stats);
		us.thits = Label("TotalHits", stats);
		us.tfflips = Label("TotalFrontflips", stats);
		us.tbflips = Label("TotalBackflips", stats);
		us.distance = Label("BestDistance", stats);
		us.coins = Label("BestCoins", stats);
		us.backflips = Label("BestBackflips", stats);
		us.frontflips = Label("BestFrontflips", stats);
		us.hits = Label("BestHits", stats);
		us.air = Label("BestAirtime", stats);
		us.altitude = Label("BestAltitude", stats);
		Button<Back>("Back", stats, "btn_back", s => s.back).main = menu;

		// Shop: children 0 bank, 1 free coins, 2 Go, 3 Back, 4 the scroll view whose child 0 holds
		// the six power-up rows and child 1 the four hero rows.
		ShopSetup setup = shop.AddComponent<ShopSetup>();
		// The PlayerPrefs object reaches the shop through this link even though the shop is
		// inactive.
		prefs.shopSetup = setup;
		setup.bank = Label("Bank", shop);
		ShowRew rew = Button<ShowRew>("FreeCoins", shop, "bar_coins", s => s.showR);
		rew.waterfall = waterfall;
		// The button's own Image is handed over so its sprite can be swapped between ad and noad.
		// It starts as bar_coins, which is the same object as noad.
		setup.adsBtn = rew.GetComponent<Image>();
		setup.ad = Art("bar_coins_freecoins");
		setup.noad = Art("bar_coins");
		Go go = Button<Go>("Go", shop, "btn_go", s => s.go);
		Button<Back>("Back", shop, "btn_back", s => s.back).main = menu;
		GameObject scroll = Obj("Scroll", shop);
		setup.scrollRect = scroll.AddComponent<ScrollRect>();
		scrollStatus status = scroll.AddComponent<scrollStatus>();
		status.scroll = setup.scrollRect;
		// The scroll status script learns of each change through this listener; the float value
		// the listener receives is ignored.
		setup.scrollRect.onValueChanged.AddListener(v => status.changedVal());
		GameObject powerUps = Obj("PowerUps", scroll);
		GameObject heroes = Obj("Heroes", scroll);
		// Index by index, the first six entries belong to the power-up rows and the last four to
		// Giraffe, Rhino, Pug and Croco; Giraffe's price is 0. costTexts and buttons are filled in
		// the same order, so costs[7] = 1000 goes with Rhino's label and button.
		setup.costs = new List<int> { 100, 150, 200, 250, 300, 350, 0, 1000, 2000, 3000 };
		// The ten limits follow the same order as costs; every hero entry is 0.
		setup.limits = new List<int> { 1, 2, 1, 1, 2, 2, 0, 0, 0, 0 };
		setup.costTexts = new List<Text>();
		setup.bought = new List<Text>();
		setup.coins = new List<GameObject>();
		setup.buttons = new List<Button>();
		string[] items = { "Magnet", "Hamburger", "Bounce", "DoubleCoins", "Pepper", "Refill" };
		for (int i = 0; i < 6; i++)
		{
			GameObject row = Obj(items[i] + "Row", powerUps);
			BuyAsset buy = Button<BuyAsset>(items[i], row, "buy", s => s.buyAsset);
			buy.shopSetup = setup;
			// Power-ups are numbered from 1, so Magnet is 1 and Refill is 6.
			buy.kelintas = i + 1;
			buy.cost = Label(items[i] + "Cost", row);
			setup.costTexts.Add(buy.cost);
			// Only the power-up rows get a bought label, so bought has six entries while coins,
			// filled by the hero rows, has four.
			setup.bought.Add(Label(items[i] + "Bought", row));
			Picture(items[i] + "Coin", row, "coin");
			setup.buttons.Add(buy.GetComponent<Button>());
		}
		string[] heroNames = { "Giraffe", "Rhino", "Pug", "Croco" };
		Image[] heroImages = new Image[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject row = Obj(heroNames[i] + "Row", heroes);
			BuyOrUse use = Button<BuyOrUse>(heroNames[i], row, "use", s => s.buyOrUse);
			// Heroes are numbered 1 to 4, the same numbering as the chero preference the spawners
			// read: 1 Giraffe, 2 Rhino, 3 Pug, 4 Croco.
			use.whichHero = i + 1;
			use.shopSetup = setup;
			setup.costTexts.Add(Label(heroNames[i] + "Cost", row));
			setup.coins.Add(Picture(heroNames[i] + "Coin", row, "coin").gameObject);
			// The sprite name is the lower-case hero name, e.g. rhino, the same cached object
			// given to setup.rhino below.
			heroImages[i] = Picture(heroNames[i] + "Picture", row, heroNames[i].ToLower());
			setup.buttons.Add(use.GetComponent<Button>());
		}
		// Giraffe's picture, at index 0, is not given to the shop setup; only the other three
		// heroes have image fields.
		setup.rhinoI = heroImages[1];
		setup.pugI = heroImages[2];
		setup.crocoI = heroImages[3];
		setup.buy = Art("buy");
		setup.buy_disabled = Art("buy_disabled");
		setup.use = Art("use");
		setup.use_disabled = Art("use_disabled");
		setup.rhino = Art("rhino");
		setup.rhino_disabled = Art("rhino_disabled");
		setup.pug = Art("pug");
		setup.pug_disabled = Art("pug_disabled");
		setup.croco = Art("croco");
		setup.croco_disabled = Art("croco_disabled");

		// In-game HUD.
		GameObject ingame = Obj("InGame", null, 0, 0, false);
		InGameVars vars = ingame.AddComponent<InGameVars>();
		Text counterText = Label("Counter", ingame);
		counter cnt = counterText.gameObject.AddComponent<counter>();
		// The counter script starts disabled; cnt is handed to PlayMulti, PlaySingle and each
		// hero's control script.
		cnt.enabled = false;
		cnt.tekstas = counterText;
		Speaker(cnt.gameObject, "beep");
		Speaker(cnt.gameObject, "go beep");
		Slider bar = Obj("Energy", ingame).AddComponent<Slider>();
		bar.maxValue = 100;
		// The energy bar starts full: 100 of a maximum of 100.
		bar.value = 100;
		Image fire = Picture("Fire", ingame, "btn_fire");
		GameObject statusPanel = Obj("Status", ingame, 0, 0, false);
		Picture("StatusBack", statusPanel, "status");
		Label("StatusLabel", statusPanel).gameObject.AddComponent<textAppear>();
		GameObject meter = Label("Altitude", ingame).gameObject;
		meter.AddComponent<UpdateMeter>();
		// Label has no active parameter, so the altitude meter is deactivated only after its
		// script is added.
		meter.SetActive(false);
		GameObject holder = Picture("Holder", ingame, "hold", false).gameObject;
		ScaleX progress = Picture("Progress", ingame, "progress").gameObject.AddComponent<ScaleX>();
		// The top bar starts with no sprite; CorrectBar receives both candidate sprites, single
		// and multi.
		Image topBar = Picture("TopBar", ingame, null);
		CorrectBar correct = topBar.gameObject.AddComponent<CorrectBar>();
		correct.single = Art("bar_single");
		correct.multi = Art("bar_multi");
		Picture("TapHint", ingame, "tap").gameObject.AddComponent<blinktap>();
		// The distance, coin and player labels are created under these two panels further down.
		vars.single = Obj("SinglePanel", ingame);
		vars.multi = Obj("MultiPanel", ingame);
		GameObject quit = Button<Quit>("Quit", ingame, "btn_quit", s => s.quit).gameObject;

		// Match turn panel, end manager, end window and game over.
		GameObject turnPanel = Obj("Turn", null, 0, 0, false);
		TurnText turn = turnPanel.AddComponent<TurnText>();
		// The Turn panel's own Image serves as the background, with first and not as its two
		// sprites.
		turn.fonas = turnPanel.AddComponent<Image>();
		turn.first = Art("turn_first");
		turn.not = Art("turn");
		turn.turn = Label("TurnTitle", turnPanel);
		turn.kelintas = Label("TurnJump", turnPanel);
		turn.aprasymas = Label("TurnRules", turnPanel);
		PlayMulti playMulti = Label("TapToStart", turnPanel, "TAP TO START").gameObject.AddComponent<PlayMulti>();
		playMulti.ingame = ingame;
		playMulti.bar = bar;
		playMulti.counter = cnt;

		GameObject endWindow = Obj("EndWindow", null, 0, 0, false);
		GameObject gameOver = Obj("GameOver", null, 0, 0, false);
		enableEndWindow end = Obj("EndManager").AddComponent<enableEndWindow>();
		// The end manager's object stays active while its script is disabled; each hero's control
		// script gets that object as endManager.
		end.enabled = false;
		end.endWindow = endWindow;
		end.multi = turnPanel;
		end.gameOver = gameOver;
		end.ingame = ingame;
		end.ex = quit;
		end.bar = bar;

		UpdateEnd ue = endWindow.AddComponent<UpdateEnd>();
		endWindow.AddComponent<Interstitial>();
		ue.distance = Label("EndDistance", endWindow);
		ue.coins = Label("EndCoins", endWindow);
		ue.front = Label("EndFrontflips", endWindow);
		ue.back = Label("EndBackflips", endWindow);
		ue.hits = Label("EndHits", endWindow);
		ue.rims = Label("EndRings", endWindow);
		ue.air = Label("EndAirtime", endWindow);
		ue.altitude = Label("EndAltitude", endWindow);
		ue.completed = Art("challenge_done");
		ue.notc = Art("challenge");
		ue.ch = ch;
		// Each of these lists has three entries; index 0 belongs to the first challenge slot.
		ue.titles = Three(i => Label("EndChallenge" + i, endWindow));
		ue.descriptions = Three(i => Label("EndChallenge" + i + "Text", endWindow));
		ue.costs = Three(i => Label("EndChallenge" + i + "Reward", endWindow));
		ue.icons = Three(i => Picture("EndChallenge" + i + "Icon", endWindow, null));
		ue.ticks = Three(i => Picture("EndChallenge" + i + "Tick", endWindow, "tick").gameObject);
		Label("TapToMenu", endWindow, "TAP TO CONTINUE");

		multiResult result = gameOver.AddComponent<multiResult>();
		result.jump11 = Label("P1Jump1", gameOver);
		result.jump12 = Label("P1Jump2", gameOver);
		result.jump13 = Label("P1Jump3", gameOver);
		result.jump21 = Label("P2Jump1", gameOver);
		result.jump22 = Label("P2Jump2", gameOver);
		result.jump23 = Label("P2Jump3", gameOver);
		result.total1 = Label("P1Total", gameOver);
		result.total2 = Label("P2Total", gameOver);
		result.status = Label("Winner", gameOver);
		Label("TapToMulti", gameOver, "TAP TO CONTINUE").gameObject.AddComponent<ToMulti>();

		// Challenge screen.
		GameObject challenge = Obj("Challenge", null, 0, 0, false);
		setupChallenge sc = challenge.AddComponent<setupChallenge>();
		sc.ch = ch;
		sc.titles = Three(i => Label("Challenge" + i, challenge));
		sc.descriptions = Three(i => Label("Challenge" + i + "Text", challenge));
		sc.costs = Three(i => Label("Challenge" + i + "Reward", challenge));
		Text tapToPlay = Label("TapToPlay", challenge, "TAP TO PLAY");
		tapToPlay.gameObject.AddComponent<blinktapText>();
		PlaySingle playSingle = tapToPlay.gameObject.AddComponent<PlaySingle>();
		playSingle.ingame = ingame;
		playSingle.cnt = cnt;

		// The level.
		GameObject level = Obj("scene", null, 0, 0, false);
		level.AddComponent<Renderer>();
		GameObject marker = Obj("marker", null, 20.5f, -5.5f, false);
		marker.AddComponent<Renderer>();
		GameObject ground = Obj("ground", null, 0, -11, false);
		// A solid box 10 high centred at y -11 has its top edge at -6. The heroes' 1-unit boxes
		// centred at -5.5 therefore rest exactly on it.
		Box<BoxCollider2D>(ground, 100000, 10, false);
		// Local y 5 puts this thin 0.4-high trigger at the ground's top edge, straddling the
		// surface the heroes stand on.
		Box<BoxCollider2D>(Obj("ground", ground, 0, 5), 100000, 0.4f, true);
		GameObject fonas = Obj("Fonas", null, -18, 0, false);
		fonas.tag = "Fonas";
		// The camera's FonasFollow receives this background root, which starts inactive.
		fonasFollow.fonas = fonas;
		GameObject[] layers = { Obj("Mountains", fonas, 0, 2), Obj("Clouds", fonas, 0, 4), Obj("Hills", fonas, 0, 0) };
		List<OffsetChange> offsets = new List<OffsetChange>();
		// The factors pair with the layers by index: Mountains 0.5, Clouds 0.3, Hills 0.2.
		float[] parallax = { 0.5f, 0.3f, 0.2f };
		for (int i = 0; i < 3; i++)
		{
			layers[i].AddComponent<Renderer>();
			// Clouds get their own offset script and stay out of offsets, so only Mountains and
			// Hills receive the hero references further down.
			if (i == 1) layers[i].AddComponent<CloudsOffsetChange>().velocityKoef = 0.001f;
			else offsets.Add(layers[i].AddComponent<OffsetChange>());
			layers[i].AddComponent<VerticalParallax>().koef = parallax[i];
			// This loop disables every script just added to the layer.
			foreach (Behaviour b in layers[i].GetComponents<MonoBehaviour>()) b.enabled = false;
		}

		// The four heroes: child 0 the body, child 1 a second part. The body starts left of
		// releaseGiraffe on the ground; its rotation is left free, since the scripts unfreeze only
		// the parts from child 1 on and a frozen body could never flip. Mass, drag, jump, torque
		// and a first jump armed are the scene's values for the stand-in's plain physics.
		GameObject[] roots = new GameObject[4];
		Rigidbody2D[] bodies = new Rigidbody2D[4];
		for (int i = 0; i < 4; i++)
		{
			// Each hero root is named in lower case and starts inactive. Its Setup lists start
			// empty.
			roots[i] = Obj(heroNames[i].ToLower(), null, 0, 0, false);
			Setup pose = roots[i].AddComponent<Setup>();
			pose.positions = new List<Vector3>();
			pose.rotations = new List<Quaternion>();
			pose.fixedAngles = new List<bool>();
			// The body sits at local x 8 and the part at x 7, so the part trails the body by one
			// unit at the same height.
			GameObject body = Obj(heroNames[i].ToLower() + " body", roots[i], 8, -5.5f);
			bodies[i] = body.AddComponent<Rigidbody2D>();
			bodies[i].mass = 20;
			bodies[i].drag = 1;
			Box<BoxCollider2D>(body, 1, 1, false);
			GiraffeControl gc = body.AddComponent<GiraffeControl>();
			gc.enabled = false;
			// Each hero's control script starts disabled. Every hero shares the same HUD objects,
			// bar, counter and end manager.
			gc.firstTime = true;
			gc.upForce = 200;
			gc.torqueImpulse = 5;
			gc.bar = bar;
			gc.endManager = end.gameObject;
			gc.baras = topBar.gameObject;
			gc.altitudeMeter = meter;
			gc.status = statusPanel;
			gc.counterTimer = cnt;
			gc.holder = holder;
			gc.btn_fire = fire.gameObject;
			Obj("flying", body).AddComponent<Renderer>();
			Obj("particles", body).AddComponent<ParticleSystem>();
			GameObject flame = Obj("fire", body, -0.6f, 0);
			flame.AddComponent<Renderer>();
			flame.AddComponent<fireAnimation>();
			flame.AddComponent<scaleFire>();
			GameObject part = Obj(heroNames[i].ToLower() + " part", roots[i], 7, -5.5f);
			Rigidbody2D partBody = part.AddComponent<Rigidbody2D>();
			// The second part weighs 5 against the body's 20.
			partBody.mass = 5;
			partBody.freezeRotation = true;
			Box<BoxCollider2D>(part, 1, 1, false);
			part.AddComponent<CollectWithOtherParts>().status = statusPanel;
		}
		// The follow script gets the bodies rather than the roots, so it tracks the moving physics
		// object.
		follow.giraffe = bodies[0];
		follow.rhino = bodies[1];
		follow.pug = bodies[2];
		follow.croco = bodies[3];
		// The progress bar is given only the Giraffe body.
		progress.giraffe = bodies[0].transform;
		foreach (OffsetChange oc in offsets)
		{
			oc.giraffe = bodies[0].gameObject;
			oc.rhino = bodies[1].gameObject;
			oc.pug = bodies[2].gameObject;
			oc.croco = bodies[3].gameObject;
		}

		// Prefabs: two sets of coins, a ring and a boost.
		GameObject coinRow = Obj("CoinRow");
		GameObject column = Obj("CoinColumn");
		for (int i = 0; i < 5; i++)
		{
			// Each set holds five coins 1.2 apart, from 0 to 4.8: along x in CoinRow and along y
			// in CoinColumn.
			Coin(coinRow, i * 1.2f, 0);
			Coin(column, 0, i * 1.2f);
		}
		// Making a set a prefab takes it and all its coins out of the scene, so coins appear only
		// as copies made by the spawners.
		Engine.MakePrefab(coinRow);
		Engine.MakePrefab(column);
		GameObject ring = Engine.MakePrefab(Obj("ring"));
		ring.tag = "ring";
		// The two upright triggers at x ±0.6, each 0.5 wide, leave a 0.7 gap between their inner
		// edges.
		Box<BoxCollider2D>(Obj("colliderThroughLeft", ring, -0.6f, 0), 0.5f, 5, true);
		Box<BoxCollider2D>(Obj("colliderThroughRight", ring, 0.6f, 0), 0.5f, 5, true);
		GameObject boost = Engine.MakePrefab(Obj("boost"));
		boost.tag = "boost";
		Box<BoxCollider2D>(boost, 1, 3, true);

		// The score manager and its spawners.
		GameObject scoreM = Obj("ScoreM", null, 0, 0, false);
		scoreM.tag = "ScoreM";
		ScoreManager score = scoreM.AddComponent<ScoreManager>();
		score.distanceT = Label("Distance", vars.single);
		score.coinsT = Label("Coins", vars.single);
		score.distanceT1 = Label("Distance2", vars.multi);
		score.p1 = Label("P1", vars.multi);
		score.p2 = Label("P2", vars.multi);
		AddCoins coins = scoreM.AddComponent<AddCoins>();
		coins.sets = new List<GameObject> { coinRow, column };
		// AddCoins places its first set at x 35 once the hero passes x 25. Each later set comes 15
		// to 30 further on, e.g. the next one at x 50 to 65.
		coins.perspective = 35;
		coins.startY = -5.5f;
		coins.nextAfterMin = 15;
		coins.nextAfterMax = 30;
		AddCoinsLast coinsLast = scoreM.AddComponent<AddCoinsLast>();
		coinsLast.sets = new List<GameObject> { coinRow, column };
		coinsLast.perspective = 60;
		coinsLast.kiekEiluciuIVirsu = 2;
		coinsLast.startY = -3;
		coinsLast.yStep = 2.5f;
		coinsLast.nextAfterMin = 30;
		coinsLast.nextAfterMax = 50;
		AddRing rings = scoreM.AddComponent<AddRing>();
		rings.ring = ring;
		rings.startY = 1;
		rings.nextX = 150;
		rings.perspective = 60;
		rings.atsiradimoTikimybe = 100;
		AddBoost boosts = scoreM.AddComponent<AddBoost>();
		boosts.boost = boost;
		boosts.startY = -5;
		boosts.nextX = 250;
		boosts.perspective = 45;
		// With a chance of 100, AddBoost's test is Random.Range(0, 100) + 100 >= 100, which always
		// holds. A boost is therefore placed at every column: x 45, then 295 and 545, with the
		// first once the hero passes x 35.
		boosts.atsiradimoTikimybe = 100;
		// All four spawners follow the bodies, which move, rather than the inactive roots.
		coins.giraffe = coinsLast.giraffe = rings.giraffe = boosts.giraffe = bodies[0].transform;
		coins.rhino = coinsLast.rhino = rings.rhino = boosts.rhino = bodies[1].transform;
		coins.pug = coinsLast.pug = rings.pug = boosts.pug = bodies[2].transform;
		coins.croco = coinsLast.croco = rings.croco = boosts.croco = bodies[3].transform;

		go.challenge = challenge;
		go.scene = level;
		// Go receives the whole hero roots, body and part together, unlike the spawners, which
		// receive only the bodies.
		go.giraffe = roots[0];
		go.rhino = roots[1];
		go.pug = roots[2];
		go.croco = roots[3];
		go.ground = ground;
		go.marker = marker;
		go.fonas = fonas;
		go.ingame = ingame;
		go.scoreManager = scoreM;
		go.multiplayer = turnPanel;
	}
}
