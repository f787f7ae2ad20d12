// What Unity's scenes and prefabs would hold, built by the host: the first scene, and the screens that
// SceneLoader loads by name (LOADINGSCREEN, TITLESCREEN, GAMESCENE, SCORESCREEN, FACEBOOKSCREEN), with the
// objects, names, tags, colliders and inspector values that the scripts read. The screen is 960 by 640 pixels
// and every camera shows one world unit a pixel. Pictures, sounds and clips are blank placeholders with names.
// Two more scenes hold the scripts that no screen of the game holds: the vehicle manager's, and the object scripts'.
using System.Linq;
using UnityEngine;

/// <summary>
/// Every builder here places objects by world position and wires the inspector values directly.
/// Build, Vehicles or Objects is called once by the Game constructor, after EngineHost.Reset and
/// before the first frame.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Five objects outlive screen loads: the camera, which comes from Camera(null) and has no
	/// parent, and the four kept by DontDestroyOnLoad. Scripts find the last three by name. Each
	/// screen is built here, at once, and handed to EngineHost.Register under the name that
	/// SceneLoader loads.
	/// </summary>
	public static void Build()
	{
		// The camera helper tags it MainCamera, the tag that Unity's Camera.main looks for.
		// Game.ScreenPoint turns world positions into tap points through Camera.main.
		Camera(null).name = "Main Camera";
		Object.DontDestroyOnLoad(Obj("SceneLoader").AddComponent<sceneloader>().gameObject);
		var ads = Obj("chartboost");
		ads.AddComponent<AdsStandIn>();
		ads.AddComponent<showad>();
		Object.DontDestroyOnLoad(ads);
		Object.DontDestroyOnLoad(Obj("ui").AddComponent<FacebookUIStandIn>().gameObject);
		Object.DontDestroyOnLoad(Obj("!_DO_NOT_DESTROY").AddComponent<AnalyticsStandIn>().gameObject);
		EngineHost.Register("LOADINGSCREEN", LoadingScreen());
		EngineHost.Register("TITLESCREEN", TitleScreen());
		EngineHost.Register("GAMESCENE", GameScene());
		EngineHost.Register("SCORESCREEN", ScoreScreen());
		EngineHost.Register("FACEBOOKSCREEN", FacebookScreen());
	}

	/// <summary>
	/// The position is set after parenting and is a world position, not an offset from the parent.
	/// So Button("start", root, 0, -100) sits at world (0, -100, 0), wherever root is.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// Returns the same object so that the tag can be set inline around another builder.
	/// </summary>
	static GameObject Tagged(GameObject go, string tag)
	{
		go.tag = tag;
		return go;
	}

	/// <summary>
	/// The sphere collider defaults to a radius of 30 units, which is 30 pixels with these cameras.
	/// The Renderer gives the button a material whose texture can be set later, as the audio
	/// button's is.
	/// </summary>
	static GameObject Button(string name, GameObject parent, float x, float y, float radius = 30)
	{
		var go = Obj(name, parent, x, y);
		go.AddComponent<SphereCollider>().radius = radius;
		go.AddComponent<Renderer>();
		return go;
	}

	static GameObject Text(string name, GameObject parent, float x, float y, string text = "")
	{
		var go = Obj(name, parent, x, y);
		go.AddComponent<TextMesh>().text = text;
		return go;
	}

	/// <summary>
	/// A null clip leaves the Animation with no default clip.
	/// </summary>
	static GameObject Animated(string name, GameObject parent, float x = 0, float y = 0, AnimationClip clip = null)
	{
		var go = Obj(name, parent, x, y);
		go.AddComponent<Animation>().clip = clip;
		return go;
	}

	static GameObject Picture(string name, GameObject parent, float x, float y, Texture2D texture)
	{
		var go = Obj(name, parent, x, y);
		go.AddComponent<Renderer>().material.mainTexture = texture;
		return go;
	}

	static Texture2D Texture(string name) => new Texture2D { name = name };
	static AudioClip Sound(string name) => new AudioClip { name = name };

	/// <summary>
	/// Each pair becomes one event that calls the named function at that time. For example,
	/// Clip("paperSpin", (1f, "ShowPaper")) calls ShowPaper one second in.
	/// </summary>
	static AnimationClip Clip(string name, params (float time, string function)[] events)
	{
		var clip = new AnimationClip { name = name };
		foreach (var e in events) clip.AddEvent(new AnimationEvent { time = e.time, functionName = e.function });
		return clip;
	}

	/// <summary>
	/// orthographicSize 320 is half the view height. The camera therefore sees y from -320 to 320,
	/// which is 640 units over 640 pixels, and x from -480 to 480 at 960 pixels wide. The z of -500
	/// keeps it in front of objects at z 0, -10 and -100.
	/// </summary>
	static GameObject Camera(GameObject parent)
	{
		var go = Tagged(Obj("Camera", parent, 0, 0, -500), "MainCamera");
		go.AddComponent<Camera>().orthographicSize = 320;
		return go;
	}

	/// <summary>
	/// Sets the time that dieInSeconds reads. Callers use 1, 1.5 or 3 seconds.
	/// </summary>
	static GameObject Dies(GameObject go, float seconds)
	{
		go.AddComponent<dieInSeconds>().timeToDie = seconds;
		return go;
	}

	static GameObject LoadingScreen()
	{
		var root = Obj("LOADINGSCREEN");
		Camera(root);
		// loadgame reads the two fields set below.
		var load = root.AddComponent<loadgame>();
		load.loading = Text("loading", root, 0, 0, "LOADING...");
		load.iris = Animated("iris", root);
		return root;
	}

	static GameObject TitleScreen()
	{
		var root = Obj("TITLESCREEN");
		Camera(root);
		var title = root.AddComponent<titleScreenTouchScript>();
		// Tap points come from the transform position, so each button is hit at its centre. The
		// start button has the larger radius, 60.
		Button("start", root, 0, -100, 60);
		Button("Leaderboard", root, -300, -250);
		Button("review", root, 300, -250);
		Button("facebook", root, -400, 250);
		Button("twitter", root, 400, 250);
		title.loading = Text("loading", root, 0, 50, "LOADING...");
		title.iris = Animated("iris", root);
		return root;
	}

	static GameObject ScoreScreen()
	{
		var root = Obj("SCORESCREEN");
		Camera(root);
		root.AddComponent<AudioSource>();
		// The clip on the root calls ShowPaper on the root's scripts one second in. spinningPaper
		// is the only script on the root.
		root.AddComponent<Animation>().clip = Clip("paperSpin", (1f, "ShowPaper"));
		var score = root.AddComponent<spinningPaper>();
		score.paper = Picture("paper", root, 0, 0, Texture("paper"));
		score.msgText = Text("msgText", root, 0, 150);
		score.scoreText = Text("scoreText", root, 0, 50);
		score.hiscoretext = Text("hiscoretext", root, 0, -50);
		score.hiscoretext.AddComponent<sethiscore>();
		score.loadingtext = Text("loadingtext", root, 0, 0, "LOADING...");
		score.iris = Animated("iris", root);
		// Six named sounds, kept in this order.
		score.sounds = new[] { "tryHarder", "notBad", "prettyGood", "awesome", "incredible", "godlike" }.Select(Sound).ToArray();
		Button("restart", root, -300, -250);
		Button("review", root, -100, -250);
		Button("main", root, 100, -250);
		Button("Leaderboard", root, 300, -250);
		return root;
	}

	static GameObject FacebookScreen()
	{
		var root = Obj("FACEBOOKSCREEN");
		Camera(root);
		var facebook = root.AddComponent<facebookTouchScript>();
		Button("restart", root, -200, -250);
		Button("AddScore", root, 0, -250);
		Button("Post", root, 200, -250);
		facebook.iris = Animated("iris", root);
		return root;
	}

	// Babies, poop, bombs and rocks.
	static GameObject Thrown(string name, int objType, int glows)
	{
		// All four kinds share the tag "rock". Only objType, set below, tells them apart: 0 for
		// Baby, 1 for Rock, 2 for Poop and 3 for Bomb.
		var go = Tagged(Animated(name, null), "rock");
		go.AddComponent<Rigidbody>();
		go.AddComponent<SphereCollider>().radius = 15;
		var rock = go.AddComponent<rockScript>();
		rock.objType = objType;
		// Creates glow0 up to glow(n-1) as children. A baby gets five and the others none.
		rock.glows = Enumerable.Range(0, glows).Select(i => Obj("glow" + i, go)).ToArray();
		return EngineHost.MakePrefab(go);
	}

	// An effect whose clip ends by calling explosion.Die.
	static GameObject Effect(string name, float seconds = 1)
	{
		// The clip's single event fires at `seconds`: 1 by default, 2 for dizzy and 10 for
		// poopFumes.
		var go = Animated(name, null, 0, 0, Clip(name, (seconds, "Die")));
		go.AddComponent<explosion>();
		return go;
	}

	/// <summary>
	/// The trigger flag makes Game.Hit send OnTriggerEnter and OnTriggerStay instead of
	/// OnCollisionEnter.
	/// </summary>
	static GameObject Trigger(GameObject go, float radius)
	{
		var zone = go.AddComponent<SphereCollider>();
		zone.radius = radius;
		zone.isTrigger = true;
		return go;
	}

	static GameObject FloatingText(string name)
	{
		var go = Text(name, null, 0, 0);
		go.AddComponent<Renderer>();
		// gotoobj1 is given its own object as glowObj.
		go.AddComponent<gotoobj1>().glowObj = go;
		return EngineHost.MakePrefab(Dies(go, 1));
	}

	static GameObject TextPrefab(string name, string text, float seconds)
	{
		var go = Text(name, null, 0, 100, text);
		// A seconds value of 0 adds no dieInSeconds, so gameOverText and announce stay until
		// something removes them.
		return EngineHost.MakePrefab(seconds > 0 ? Dies(go, seconds) : go);
	}

	static GameObject Menu()
	{
		var menu = Obj("menuScene");
		Text("menuTitle", menu, 0, 100).AddComponent<getLanguageString>().txt = "play";
		Tagged(Button("1", menu, -100, 0), "levelButton");
		Tagged(Button("2", menu, 100, 0), "levelButton");
		Text("levelSelectText", menu, 0, -60);
		return EngineHost.MakePrefab(menu);
	}

	/// <summary>
	/// Six points stepping from (x, y) by (dx, dy). For example, Rows(1.5f, 2, -0.2f, -0.2f) gives
	/// (1.5, 2), (1.3, 1.8) and so on down to (0.5, 1.0).
	/// </summary>
	static Vector3[] Rows(float x, float y, float dx, float dy) => Enumerable.Range(0, 6).Select(i => new Vector3(x + dx * i, y + dy * i, 0)).ToArray();

	static GameObject GameScene()
	{
		var root = Obj("GAMESCENE");
		var manager = Obj("GameManager", root);
		manager.AddComponent<AudioSource>();
		var gm = manager.AddComponent<gameManager>();
		gm.gameCam = Camera(root);
		gm.gameCam.name = "gameCam";
		gm.gameCam.AddComponent<Animation>();
		gm.GameObjs = Obj("GameObjs", root);
		gm.iris = Animated("iris", root);
		gm.music = Obj("music", root);
		gm.music.AddComponent<AudioSource>();
		gm.soundSwitch = true;
		gm.speakerButtons = new[] { Texture("speakerOn"), Texture("speakerOff") };
		// 34 sounds, named sound0 to sound33.
		gm.sounds = Enumerable.Range(0, 34).Select(i => Sound("sound" + i)).ToArray();
		var sound = Tagged(Obj("soundObj"), "sound");
		sound.AddComponent<AudioSource>();
		// Each played sound object is tagged "sound" and removes itself after one second.
		gm.soundObj = EngineHost.MakePrefab(Dies(sound, 1));
		gm.dragImages = new[] { Texture("dragging"), Texture("notDragging") };
		gm.babyXicon = new[] { Texture("babyIcon"), Texture("babyX") };
		// Eleven icons along y 230, from x -460 to x -160 in steps of 30, each showing babyIcon.
		gm.healthObjs = Enumerable.Range(0, 11).Select(i => Picture("health" + i, root, -460 + 30 * i, 230, gm.babyXicon[0])).ToArray();
		gm.touchPoints = new[] { Picture("touchLeft", root, -300, -290, gm.dragImages[1]), Picture("touchRight", root, 300, -290, gm.dragImages[1]) };
		gm.scoreDisplay = Text("scoreDisplay", root, 420, 200, "0");
		gm.scoreDisplay.AddComponent<Animation>();
		gm.timeDisplay = Text("timeDisplay", root, 320, 200);
		gm.timeDisplay.AddComponent<Animation>();
		gm.streakBar = Obj("streakBar", root, 0, 230);
		// The bar starts with an x scale of zero.
		gm.streakBar.transform.localScale = new Vector3(0, 1, 1);
		gm.upObj = Obj("upObj", root);
		gm.collapseSmoke = Obj("collapseSmoke", root);
		// Six fires at x -420, with y from -100 to 150 in steps of 50. All start inactive, and
		// only emitSpot0 starts active.
		gm.extraFires = Enumerable.Range(0, 6).Select(i => Obj("fire" + i, root, -420, -100 + 50 * i, -10)).ToArray();
		gm.emitSpots = Enumerable.Range(0, 6).Select(i => Obj("emitSpot" + i, root, -420, -100 + 50 * i)).ToArray();
		foreach (var fire in gm.extraFires) fire.active = false;
		foreach (var spot in gm.emitSpots.Skip(1)) spot.active = false;
		// emitterRange runs from (0, 1) to (0, 6). speedRange runs from (100, 150) to (150, 200),
		// and numRange from (1, 1) to (1, 3.5). Each table, like typeRange, timeRange and
		// levelPassScores, has six entries.
		gm.emitterRange = Rows(0, 1, 0, 1);
		gm.speedRange = Rows(100, 150, 10, 10);
		gm.typeRange = new[] { new Vector3(0, 1, 0), new Vector3(0, 2, 0), new Vector3(0, 3, 0), new Vector3(0, 4, 0), new Vector3(0, 4, 0), new Vector3(0, 4, 0) };
		gm.timeRange = Rows(1.5f, 2, -0.2f, -0.2f);
		gm.numRange = Rows(1, 1, 0, 0.5f);
		gm.levelPassScores = new[] { 3, 6, 10, 15, 20, 30 };
		// The array order (Baby, Poop, Bomb, Rock) differs from the objType order 0, 2, 3, 1.
		gm.emitObjs = new[] { Thrown("Baby", 0, 5), Thrown("Poop", 2, 0), Thrown("Bomb", 3, 0), Thrown("Rock", 1, 0) };

		var blood = Tagged(Obj("bloodSpray"), "blood");
		blood.AddComponent<bloodPosition>();
		gm.bloodSpray = EngineHost.MakePrefab(blood);
		// deadBaby gets a body and a collider like a thrown object and sprays the blood prefab. It
		// becomes a prefab through the Select below, as index 1 of explosions.
		var dead = Tagged(Obj("deadBaby"), "deadBaby");
		dead.AddComponent<Rigidbody>();
		dead.AddComponent<SphereCollider>().radius = 15;
		dead.AddComponent<deadBaby>();
		dead.AddComponent<emitBlood>().bloodSpray = gm.bloodSpray;
		// poopSplat and bombBlast are trigger zones of radius 40 and 60. They sit at indexes 5 and
		// 6 of the eleven explosions.
		var poopSplat = Trigger(Effect("poopSplat"), 40);
		poopSplat.AddComponent<poopScript>();
		var bombBlast = Trigger(Effect("bombBlast"), 60);
		bombBlast.AddComponent<bombScript>();
		gm.explosions = new[] { Effect("smoke"), dead, Effect("catchSplash"), Effect("flyerExplosion"), Effect("rockExplosion"), poopSplat,
			bombBlast, Effect("babyBlast"), Effect("splash"), Effect("poopFumes", 10), Effect("fireBurst") }.Select(EngineHost.MakePrefab).ToArray();
		gm.steam = EngineHost.MakePrefab(Effect("steam"));
		gm.dizzy = EngineHost.MakePrefab(Effect("dizzy", 2));

		var coin = Obj("coin");
		coin.AddComponent<Rigidbody>();
		coin.AddComponent<SphereCollider>().radius = 15;
		// The coin's stars are their own effect prefab and end after one second.
		coin.AddComponent<coin>().stars = EngineHost.MakePrefab(Effect("stars"));
		gm.coin = EngineHost.MakePrefab(coin);
		// The flyer's trigger has radius 30, and the flyer starts at (-500, 200), past the left
		// edge at x -480. Its flames are a child at the same point.
		var flyer = Trigger(Obj("flyer", null, -500, 200), 30);
		flyer.AddComponent<Rigidbody>();
		var flying = flyer.AddComponent<fly>();
		flying.numBabies = 2;
		flying.flames = Obj("flames", flyer, -500, 200);
		flying.pushForce = new Vector3(120, 0, 0);
		flying.deathForce = new Vector3(0, -100, 0);
		// Enumerable.Repeat fills all six entries with the one prefab, not six different ones.
		gm.flyers = Enumerable.Repeat(EngineHost.MakePrefab(flyer), 6).ToArray();
		var angel = Obj("angel");
		angel.AddComponent<Rigidbody>();
		// The angel is pushed upward by a force of 2000 and removes itself after three seconds.
		angel.AddComponent<addForce>().force = new Vector3(0, 2000, 0);
		gm.angel = EngineHost.MakePrefab(Dies(angel, 3));

		gm.pointsDisplay = FloatingText("points");
		gm.babyDisplay = FloatingText("babyPoints");
		gm.levelUpTextObj = TextPrefab("levelUpText", "LEVEL UP!", 1.5f);
		gm.oneUpTextObj = TextPrefab("oneUpText", "1UP", 1.5f);
		gm.gameOverObj = TextPrefab("gameOverText", "GAME OVER", 0);
		gm.announce = TextPrefab("announce", "", 0);
		gm.levels = new[] { EngineHost.MakePrefab(Obj("level1")) };
		gm.scenes = new[] { Menu() };

		// The help page sits at z -100, in front of the z-0 objects. Its radius-200 collider
		// covers most of the screen, and it shows page one's texture from the start.
		var help = Obj("instructions", root, 0, 0, -100);
		help.AddComponent<SphereCollider>().radius = 200;
		var pages = help.AddComponent<flipbook>();
		pages.pageTextures = new[] { Texture("help1"), Texture("help2"), Texture("help3") };
		help.AddComponent<Renderer>().material.mainTexture = pages.pageTextures[0];
		gm.instructions = help;

		gm.game = Obj("game", root);
		var countdown = Picture("countdown", gm.game, 0, 0, null);
		countdown.AddComponent<gameCountdown>().textures = new[] { Texture("three"), Texture("two"), Texture("one"), Texture("go") };
		// Count is called at each whole second from 1 to 5.
		countdown.AddComponent<Animation>().clip = Clip("countdown", (1f, "Count"), (2f, "Count"), (3f, "Count"), (4f, "Count"), (5f, "Count"));

		// LEFT and RIGHT are heavy bodies, with mass 2000 and 1500 and drag 20. rightGuyMove finds
		// its partner by the name "RIGHT", so that object's name must stay as it is.
		var left = Tagged(Obj("LEFT", gm.game, -150, -200), "firemen");
		var leftBody = left.AddComponent<Rigidbody>();
		leftBody.mass = 2000;
		leftBody.drag = 20;
		left.AddComponent<SphereCollider>().radius = 50;
		left.AddComponent<AudioSource>();
		var firemen = left.AddComponent<rightGuyMove>();
		firemen.objToFollow = "RIGHT";
		// The trampoline is tagged Player and is a child of LEFT, so it moves with the firemen.
		firemen.tramp = Tagged(Animated("trampolineRigged", left, -150, -140), "Player");
		firemen.tramp.AddComponent<SphereCollider>().radius = 20;
		firemen.trampGUI = Obj("trampGUI", gm.game, 0, -250);
		Animated("ultrafiremanA", left, -180, -200);
		Animated("ultrafiremanB", left, -120, -200);
		Obj("DizzyPositionA", left, -180, -160);
		Obj("DizzyPositionB", left, -120, -160);
		firemen.Aroot = Obj("Aroot", left, -180, -200);
		firemen.ALegs = Obj("ALegs", firemen.Aroot, -180, -220);
		// Each pair of legs gets a clip registered under the name "idle".
		firemen.ALegs.AddComponent<Animation>().AddClip(Clip("idle"), "idle");
		firemen.Atorso = Obj("Atorso", firemen.Aroot, -180, -180);
		firemen.Broot = Obj("Broot", left, -120, -200);
		firemen.BLegs = Obj("BLegs", firemen.Broot, -120, -220);
		firemen.BLegs.AddComponent<Animation>().AddClip(Clip("idle"), "idle");
		firemen.Btorso = Obj("Btorso", firemen.Broot, -120, -180);

		var right = Tagged(Obj("RIGHT", gm.game, 150, -200), "ambulence");
		var rightBody = right.AddComponent<Rigidbody>();
		rightBody.mass = 1500;
		rightBody.drag = 20;
		right.AddComponent<SphereCollider>().radius = 50;
		right.AddComponent<AudioSource>();
		Animated("ambulance", right, 150, -200);
		Animated("ambulanceAttach", right, 150, -200);
		// The catch zone, named "Clean", sits above the ambulance at y -160.
		gm.catchObj = Tagged(Obj("Clean", right, 150, -160), "catch");
		gm.catchObj.AddComponent<SphereCollider>().radius = 20;
		Obj("newpool", right, 150, -170);
		Animated("waterColor", right, 150, -170);
		Obj("splashA", right, 110, -170);
		Obj("splashB", right, 190, -170);
		Obj("poopFumesPosition", right, 150, -150);
		Obj("DizzyPositionC", right, 150, -120);
		Obj("ground", gm.game, 0, -300);
		gm.leftFollow = left;
		gm.rightFollow = right;
		// This is called after every object under game has been added, so the countdown, both
		// teams and the ground all start inactive.
		gm.game.SetActiveRecursively(false);

		string[] bar = { "menu", "pauseMenu", "nextLevel", "restart", "mainMenu", "quitgame", "audioButton", "languageMenu", "loadleaderboards", "postScore" };
		// Ten buttons in a row at y 280, x from -400 to 320 in steps of 80. The index into bar
		// picks the button, so buttons[1] is pauseMenu and buttons[6] is audioButton.
		var buttons = bar.Select((name, i) => Button(name, root, -400 + 80 * i, 280)).ToArray();
		gm.pauseMenu = buttons[1];
		buttons[6].renderer.material.mainTexture = gm.speakerButtons[0];
		gm.languageMenu = Obj("languages", root, 0, 150);
		// Language buttons named 1 to 7, tagged "language", at x -300 to 300 along y 150. They are
		// added before the menu is hidden, so they start inactive with it.
		for (int i = 1; i <= 7; i++) Tagged(Button(i.ToString(), gm.languageMenu, -400 + 100 * i, 150), "language");
		gm.languageMenu.SetActiveRecursively(false);
		gm.fbleaderboards = Text("fbleaderboards", root, 0, 0, "LEADERBOARD");
		gm.fbleaderboards.active = false;
		// Two photo objects at x 100 and 300, each with getFacebookPics.
		for (int i = 1; i <= 2; i++) Tagged(Obj("fbPhoto" + i, root, -100 + 200 * i, 0), "facebook").AddComponent<getFacebookPics>();
		return root;
	}

	// The vehicle manager (gameManagerScript): its scenes (start in scene 1), the camera copied for a level,
	// a level with its LevelStart, a vehicle with its CARBODY, the explosion, the win sound and the buttons.
	public static void Vehicles()
	{
		Camera(null).name = "Main Camera";
		var manager = Obj("GameManager");
		manager.AddComponent<AudioSource>();
		var script = manager.AddComponent<gameManagerScript>();
		// The start button is added to scene1 before the scenes go to MakePrefab, so it is part of
		// what MakePrefab is given.
		var scenes = Enumerable.Range(0, 4).Select(i => Obj("scene" + i)).ToArray();
		Button("start", scenes[1], 0, -100, 60);
		script.scenes = scenes.Select(EngineHost.MakePrefab).ToArray();
		script.gameCam = Camera(null);
		script.gameCam.name = "gameCam";
		EngineHost.MakePrefab(script.gameCam);
		var level = Obj("level0");
		// LevelStart sits at (100, 50) inside level0.
		Obj("LevelStart", level, 100, 50);
		script.levels = new[] { EngineHost.MakePrefab(level) };
		var vehicle = Obj("vehicle");
		Obj("CARBODY", vehicle);
		script.vehicles = new[] { EngineHost.MakePrefab(vehicle) };
		script.explosion = EngineHost.MakePrefab(Obj("carExplosion"));
		script.winSound = Sound("win");
		// The text and the three buttons have no parent and are found by name.
		Text("timeAmountText", null, 0, 200);
		Button("go", null, -100, -250);
		Button("forward", null, 100, -250);
		Button("backward", null, 200, -250);
	}

	// One object for each object script that no screen holds, with the inspector values that it reads.
	public static void Objects()
	{
		var cam = Camera(null);
		cam.name = "Main Camera";
		Obj("GameManager");
		Obj("broken").AddComponent<MeshFilter>().mesh = new Mesh { name = "crumbled" };
		Animated("explosion", null, 0, 250);
		// The blocks are radius 5 at x -200, -180 and 0. The first two are 20 apart, which leaves
		// a 10-unit gap between their spheres.
		foreach (var (name, x) in new[] { ("block1", -200f), ("block2", -180f), ("block3", 0f) })
		{
			var block = Obj(name, null, x, -200);
			block.AddComponent<Rigidbody>();
			block.AddComponent<SphereCollider>().radius = 5;
			block.AddComponent<block>();
		}
		Trigger(Obj("wind", null, 250, 0), 50).AddComponent<windField>().x = 50;
		// The bullet starts at (250, 0), the wind zone's centre, so it is already inside the
		// radius-50 trigger.
		var bullet = Tagged(Obj("bullet", null, 250, 0), "bullet");
		bullet.AddComponent<Rigidbody>();
		bullet.AddComponent<SphereCollider>().radius = 5;
		Obj("floor", null, 300, 100).AddComponent<gotofloor>().height = -160;
		// The follower starts at x -300, 100 units left of its target, and is its own glowObj.
		var follower = Picture("follower", null, -300, 100, null);
		var follow = follower.AddComponent<gotoobj>();
		follow.obj = Obj("target", null, -200, 100);
		follow.glowObj = follower;
		Obj("corner").AddComponent<topRight>().gameCam = cam;
		Obj("tilted").AddComponent<tile>().tiltMult = 10;
		Obj("shooter").AddComponent<shooterScript>();
		Animated("popper", null).AddComponent<pop>();
		Obj("hidden").AddComponent<hideonenable>();
		Obj("pointer").AddComponent<fingerpoint>();
		Obj("dying").AddComponent<die>().timeToDie = 0.5f;
		Obj("told").AddComponent<dieInSeconds1>().timeToDie = 9;
	}
}
