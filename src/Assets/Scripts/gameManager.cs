/*
 * Runs a touch-driven catching game from one MonoBehaviour. FingerGestures finger events push two
 * physics objects, leftFollow and rightFollow, sideways toward each finger's x, and taps on named
 * colliders drive the menus, language choice, sound toggling and level loading. LoadLevel must run
 * first: it resets the counters, builds the level, and calls StartLevel to fill the emitter
 * parameters from the per-difficulty tables. Once GameOn sets gameOn, Update calls GameUpdate
 * every frame, which counts down the hit timers, eases the camera and spawns prefabs at emitSpots
 * on a random timer. BabyScore raises difficulty through LevelUp, while losses go through
 * MinusHealth until EndLevel sends play to the score screen.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class gameManager : MonoBehaviour {
	
	
	public GameObject GameObjs;
	public UnityEngine.GameObject game;
	/// <summary>
	/// Set by a finger-down on the collider named LEFT and cleared by that finger's lift or by a
	/// focus or pause change; the move and stationary handlers push leftFollow only while it is
	/// set.
	/// </summary>
	public bool leftDragging;

    public int leftFingerNum;

    /// <summary>
    /// The finger that started the left drag; move events from any other finger are ignored for the
    /// left object.
    /// </summary>
    public FingerGestures.Finger leftFinger;
	public bool rightDragging;

    public int rightFingerNum;

    public FingerGestures.Finger rightFinger;

	/// <summary>
	/// Indexed by difficultyLevel in BabyScore, so it needs an entry for each level from 0 up to 5,
	/// the cap set in LevelUp.
	/// </summary>
	public int[] levelPassScores;
	/// <summary>
	/// Seconds left of weakened left pushing after hitPlayer sets it to 2. While it is at or below
	/// 0, the push multiplier is 800000; otherwise it is 100000.
	/// </summary>
	public float playerHitCount;
	/// <summary>
	/// Seconds left of weakened right pushing after hitAmbulance sets it to 2. The normal
	/// multiplier is 600000 and the weakened one is 100000.
	/// </summary>
	public float ambulanceHitCount;
	public Texture2D[] dragImages;
	public int amboDir;
	public GameObject iris;
	public GameObject leftFollow;
	public GameObject rightFollow;
	public UnityEngine.GameObject[] extraFires;
	public UnityEngine.GameObject[] scenes;
	/// <summary>
	/// Index into scenes most recently used by ChangeScene.
	/// </summary>
	private int sceneNumber = 0;
	/// <summary>
	/// Instance made by ChangeScene; both ChangeScene and LoadLevel destroy it before building
	/// anew.
	/// </summary>
	private UnityEngine.GameObject sceneLoaded;
	public UnityEngine.GameObject gameCam;
	/// <summary>
	/// Set to gameCam by LoadLevel; Dead and WaitAndReset destroy whatever it refers to.
	/// </summary>
	private UnityEngine.GameObject currentGameCam;
	/// <summary>
	/// World point of the latest finger event, taken 200 units in front of the main camera.
	/// </summary>
	private Vector3 currentDragPos;
	public UnityEngine.GameObject[] levels;
	private UnityEngine.GameObject level;
	public UnityEngine.GameObject[] enemies;
	public UnityEngine.GameObject pointsDisplay;

	public UnityEngine.GameObject babyDisplay;
	public UnityEngine.GameObject scoreDisplay;
	public UnityEngine.GameObject timeDisplay;
	public UnityEngine.GameObject announce;
	/// <summary>
	/// One icon per health slot, indexed directly by health; LoadLevel starts health at the last
	/// index.
	/// </summary>
	public UnityEngine.GameObject[] healthObjs;


	public int health;
	public UnityEngine.GameObject[] touchPoints;
	/// <summary>
	/// Texture index 0 is applied when AddHealth gains a slot, index 1 when MinusHealth loses one.
	/// </summary>
	public UnityEngine.Texture2D[] babyXicon;


	public UnityEngine.GameObject gameOverObj;
	
	/// <summary>
	/// Its own position serves as the spawn point for both the level-up and the extra-health texts.
	/// </summary>
	public UnityEngine.GameObject levelUpTextObj;
	public UnityEngine.GameObject oneUpTextObj;

	public int babyScore;
	public int currentLevel;
	public int currentScore;
	/// <summary>
	/// Grows by each BabyScore amount and decays in Update toward 0.01. The streak bar aims at
	/// streak * 0.1, so a streak near 10 fills the bar and grants a health.
	/// </summary>
	public float streak;
	/// <summary>
	/// Runs from 0 to 5 and indexes every per-level table (emitterRange, speedRange, timeRange,
	/// typeRange, numRange, levelPassScores, flyers, extraFires); GameUpdate spawns from spots 0
	/// through this value.
	/// </summary>
	public int difficultyLevel;

	/// <summary>
	/// Gate for GameUpdate: GameOn sets it, while Dead and EndLevel clear it.
	/// </summary>
	private bool gameOn = false;
	public UnityEngine.GameObject endLevel;
	public UnityEngine.GameObject pauseMenu;
	public UnityEngine.GameObject languageMenu;

	public GameObject fbleaderboards;


	public UnityEngine.GameObject[] explosions;
	public bool paused;
	public UnityEngine.GameObject upObj;
	public UnityEngine.GameObject soundObj;
	/// <summary>
	/// Indexed by PlaySound's soundData.x, so any index passed there must exist in this array.
	/// </summary>
	public UnityEngine.AudioClip[] sounds;
	
	/// <summary>
	/// PlaySound does nothing while this is false; soundSwitcher flips it and saves it under the
	/// PlayerPrefs key "audio".
	/// </summary>
	public bool soundSwitch;
	public UnityEngine.Texture2D[] speakerButtons;
	public UnityEngine.GameObject music;

	
	public UnityEngine.GameObject angel;
	public UnityEngine.GameObject coin;
	public UnityEngine.GameObject bloodSpray;
	public UnityEngine.GameObject collapseSmoke;
	public UnityEngine.GameObject steam;
	public UnityEngine.GameObject dizzy;
	
	/// <summary>
	/// One hundredth of the screen size in pixels, computed once in Start.
	/// </summary>
	private float screenx;
	private float screeny;
	
	  
	
	private Vector3 finger3DPos;
	/// <summary>
	/// LoadLevel sets it to 90 and AddTime adds to it.
	/// </summary>
	public float gameTimer;
//help
	public UnityEngine.GameObject instructions;
	
	public int helpNum;
	public UnityEngine.Texture2D[] helpImages;
	
	//timers
	
	public GameObject[] flyers;
	/// <summary>
	/// Seconds since the last flyer spawned; GameUpdate resets it after 15.
	/// </summary>
	public float flyerTimer;
    //emitter stuffs
	public GameObject[] emitObjs;
	public float emitTimer = 0;
	/// <summary>
	/// Counts every spawn made in GameUpdate; LoadLevel does not reset it.
	/// </summary>
	public int babyEmitNum = 0;
	public Vector3[] babyEmitInfo;
	/// <summary>
	/// Seconds until the next spawn. GameUpdate re-rolls it from timeRange, and LevelUp and
	/// LevelDown set it to 3 to leave a short gap.
	/// </summary>
	public float babytimer = 0;
	/// <summary>
	/// Spawn points; only indexes 0 through difficultyLevel are used, and LevelUp activates the
	/// next one.
	/// </summary>
	public GameObject[] emitSpots;
	/// <summary>
	/// Per-difficulty tables, each indexed by difficultyLevel, where x is a minimum and y a
	/// maximum; z is not read in this class. speedRange is indexed by spawn spot in GameUpdate.
	/// </summary>
	public Vector3[] emitterRange;
	public Vector3[] speedRange;
	public Vector3[] typeRange;
	public Vector3[] timeRange;
	public Vector3[] numRange;
	public int lowEmitter = 0;
	public int hiEmitter;
	public float lowSpeed;
	public float hiSpeed;
	public float minTime;
	public float maxTime;
	public int minObject;
	public int maxObject;
	/// <summary>
	/// Spawn-count range copied from numRange; once multiBaby has run for 30 seconds, GameUpdate
	/// forces both values to 1.
	/// </summary>
	public int minObjects;
	public int maxObjects;
	public int numObjects;
	/// <summary>
	/// Eased height of upObj, which drives the camera's orthographic size in Update.
	/// </summary>
	public float camUp;
	public int currentNumBabies = 0;
	public float multiTimer;
	public bool multiBaby = false;
	/// <summary>
	/// Enables the camera zoom in Update; LoadLevel sets it, and MinusHealth clears it when it
	/// starts EndLevel.
	/// </summary>
	public bool camMove;
	public Vector3 camPos;
	public int levelAmounts = 0;
	/// <summary>
	/// Last x of the right push vector in OnFingerMove; a sign change against it triggers Splash.
	/// </summary>
	public float oldDir;
	public bool poison = false;
	public GameObject catchObj;
	public GameObject analyticsObj;
	/// <summary>
	/// While either explosion countdown is above 0, the matching object's push strength is forced
	/// to 0.
	/// </summary>
	public float ambulanceExplosionCountdown;
	public float playerExplosionCountdown;


	
	/// <summary>
	/// Its x scale eases toward streak * 0.1 each frame, and reaching 0.98 grants a health.
	/// </summary>
	public GameObject streakBar;
	/// <summary>
	/// Coroutine that destroys the instructions, waits 0.1 s, loads levels[0] when any level
	/// exists, activates the game root and restarts the iris opening animation.
	/// </summary>
	public IEnumerator SkipHelp () {
		Destroy(instructions);
	yield return new WaitForSeconds (.1f);
		int levelNumb = 1;
		if (levelNumb <= levels.Length)
			LoadLevel(levelNumb-1);
		game.SetActiveRecursively(true);
		iris.animation.Stop();
		iris.animation.Play("irisOpen");
		
		print("Skip Help");
	}
	
	
	
	/// <summary>
	/// Raycasts from the touch point and dispatches on the name of the collider hit; touches on
	/// nothing do nothing.
	/// </summary>
	public virtual  void OnFingerDown( FingerDownEvent e ) {
		
		print("fingrdown");
		
		FingerGestures.Finger finger = e.Finger;
		Vector2 fingerPos = e.Position;
		GameObject pickedObject = PickObject(fingerPos);
		if (pickedObject != null)
		{
			
			
			currentDragPos = Camera.main.ScreenToWorldPoint(new Vector3(fingerPos.x, fingerPos.y, 200));
			
			//if press the menu
			if (pickedObject.name == "loadleaderboards") {
				// Toggles the leaderboard panel; on closing it, every object tagged "facebook" is
				// also destroyed.
				if (fbleaderboards.active){
					fbleaderboards.SetActiveRecursively(false);
					GameObject[] FBphotos = GameObject.FindGameObjectsWithTag("facebook");
					foreach (GameObject theFBphoto in FBphotos)
						Destroy(theFBphoto);
				} else if (fbleaderboards.active == false)
					fbleaderboards.SetActiveRecursively(true);
					
				}
				
			if (pickedObject.name == "postScore")
				GameObject.Find("ui").SendMessage("postScore", currentScore);
			
			// The else binds to the inner if, so for menu or pauseMenu a time scale of 1 becomes 0
			// and any other value becomes 1; other names leave time untouched.
			if (pickedObject.name == "menu" || pickedObject.name == "pauseMenu") 
				if (Time.timeScale == 1) 
					Time.timeScale = 0;
			else
				Time.timeScale = 1;
			
			
			if (pickedObject.name == "nextLevel" || pickedObject.name == "restart") 
				GameObject.Find("SceneLoader").SendMessage("LoadLevel","GAMESCENE"); 
			
			if (pickedObject.name == "mainMenu" || pickedObject.name =="quitgame") 
				GameObject.Find("SceneLoader").SendMessage("LoadLevel","TITLESCREEN"); 
			
			
			Vector3 forceToApply = new Vector3();
			

			// Starts the left drag with this finger and swaps the touch marker to dragImages[0];
			// OnFingerUp swaps it back to dragImages[1].
			if (pickedObject.name == "LEFT") {
				Vector3 leftPos = leftFollow.rigidbody.transform.position;
				forceToApply = new Vector3(leftPos.x - currentDragPos.x,0,0);
				leftDragging = true;
				leftFinger = finger;
				touchPoints[0].renderer.material.mainTexture = dragImages[0];
			}
			if (pickedObject.name == "RIGHT") {
				Vector3 rightPos = rightFollow.rigidbody.transform.position;
				forceToApply = new Vector3(rightPos.x - currentDragPos.x,0,0); 
				if (rightFollow.transform.position.x >= leftFollow.transform.position.x) {
				}
				rightDragging = true;
				rightFinger = finger;
				touchPoints[1].renderer.material.mainTexture = dragImages[0];
			} 
			
		}
	}
	
	
	
	
	
	/// <summary>
	/// Pushes each dragged object along x toward its own finger. For example, with leftFollow at x
	/// 100 and the finger at 160, forceToApply.x is -60, the direction is +x and the strength is 60
	/// * 800000, so a force of 48,000,000 is applied. Vector3.Normalize gives zero for a near-zero
	/// vector, so a finger right over the object pushes nothing.
	/// </summary>
	public virtual  void OnFingerMove( FingerMotionEvent e ) {

		FingerGestures.Finger finger = e.Finger;
		Vector2 fingerPos = e.Position;
		
		GameObject pickedObject = this.PickObject(fingerPos);
		currentDragPos = Camera.main.ScreenToWorldPoint(new Vector3(fingerPos.x, fingerPos.y, 200));
		Vector3 forceToApply = new Vector3();
		float strength = 0;
		Vector3 direction = new Vector3();
		Vector3 force = new Vector3();
		Vector3 pos;
		Vector3 pos2;

		if (leftDragging) {
			
			if (finger == leftFinger) {
				Vector3 leftPos = leftFollow.rigidbody.transform.position;
				forceToApply = new Vector3(leftPos.x - currentDragPos.x,0,0);
				
				if (playerHitCount <= 0) strength = forceToApply.magnitude * 800000;
				else strength = forceToApply.magnitude* 100000; 
				
				if (playerExplosionCountdown > 0) strength = 0;
				
				direction = Vector3.Normalize(-forceToApply);
				force = direction * strength;
				leftFollow.rigidbody.AddForce(force);
				
				// Keeps the right object at least 200 units right of the left one. With the left
				// at 300 and the right at 450, 450 < 500, so the right one jumps to 510.
				if (rightFollow.transform.position.x < (leftFollow.transform.position.x + 200)) {
					pos = rightFollow.transform.position;
					pos.x = leftFollow.transform.position.x + 210;
					rightFollow.transform.position = pos;
				}
				leftFinger = finger;
			}
		}
		
		if (rightDragging) {
			if (finger == rightFinger) {
				Vector3 rightPos = rightFollow.rigidbody.transform.position;
				forceToApply = new Vector3(rightPos.x - currentDragPos.x,0,0); 
				
				// A positive x means the finger is now left of the object; a flip from the
				// previous sign spawns a splash on the side the motion reverses toward.
				if (forceToApply.x > 0 && oldDir < 0 ) Splash(1);
				else if (forceToApply.x < 0 && oldDir > 0) Splash(2);
				
				if (ambulanceHitCount <= 0) 
					strength = forceToApply.magnitude * 600000; 
				else strength = forceToApply.magnitude* 100000;
				
				
				if (ambulanceExplosionCountdown > 0) strength = 0;
				
				direction = Vector3.Normalize(-forceToApply);
				force = direction * strength;
				
				rightFinger = finger;
				
				// Maps push strength to engine sound. A 50-unit gap gives strength 30,000,000, so
				// soundLevel is 0.6, volume 0.38 and pitch 0.78.
				float soundLevel = (strength * 0.00000002f);
				rightFollow.audio.volume = (soundLevel * 0.3f + 0.2f);
				rightFollow.audio.pitch = (soundLevel * 0.3f + 0.6f);
				print(soundLevel);
				// Force is applied only below x 950; at or beyond it, the object is pinned to 949
				// so the next event can push it again.
				if (rightFollow.transform.position.x < 950) 
					rightFollow.rigidbody.AddForce(force);
				else  { 
					Vector3 clampPos = rightFollow.transform.position;
					clampPos.x = 949;
					rightFollow.transform.position = clampPos;
				}
				
				if (rightFollow.transform.position.x < (leftFollow.transform.position.x + 200)) {
					pos2 = rightFollow.transform.position;
					pos2.x = leftFollow.transform.position.x + 210;
					rightFollow.transform.position = pos2;
				}
				
				// Only this handler updates oldDir, so splashes fire on moving fingers and never
				// on stationary ones.
				oldDir = forceToApply.x;
				
				
				
			}
			
		} 
		
		
	}
	
	
	/// <summary>
	/// Coroutine that marks the water as poisoned for 10 seconds. It plays turnBrown, renames
	/// catchObj to Dirty, and attaches a fumes effect under poopFumesPosition so it follows that
	/// marker; afterwards the name returns to Clean and poison clears.
	/// </summary>
	public IEnumerator poopWater() {
		
		
		poison = true;
		GameObject.Find("waterColor").animation.Stop();
		GameObject.Find("waterColor").animation.Play("turnBrown");
		catchObj.name = "Dirty";
		GameObject pos = GameObject.Find("poopFumesPosition");
        GameObject fx = explosions[9];
		GameObject fxclone = (GameObject) Instantiate(fx, pos.transform.position, fx.transform.rotation);
		fxclone.transform.parent = pos.transform;
		yield return new WaitForSeconds (10);
		catchObj.name = "Clean";
		
		poison = false;
		
	}
	
	
	/// <summary>
	/// Direction 2 spawns explosions[8] at splashA, and any other value spawns it at splashB; each
	/// uses explosions[2]'s rotation and is parented to the marker.
	/// </summary>
	public void Splash (int dir) {
		
		GameObject left = GameObject.Find("splashA");
		GameObject right = GameObject.Find("splashB");
		if (dir == 2) {
			GameObject clone = (GameObject) Instantiate(explosions[8], left.transform.position, explosions[2].transform.rotation);
			clone.transform.parent = left.transform;
		} else {
			GameObject clone2 = (GameObject) Instantiate(explosions[8], right.transform.position, explosions[2].transform.rotation);
			clone2.transform.parent = right.transform;
		}
		
	}
	
	/// <summary>
	/// Repeats OnFingerMove's push for a finger held still, so a resting finger keeps pulling its
	/// object; it skips the splash and oldDir logic, so changes to the push math must be made in
	/// both handlers.
	/// </summary>
	public virtual  void OnFingerStationary( FingerMotionEvent e ) {
		
		FingerGestures.Finger finger = e.Finger;
		Vector2 fingerPos = e.Position;
		
		GameObject pickedObject = this.PickObject(fingerPos);
		currentDragPos = Camera.main.ScreenToWorldPoint(new Vector3(fingerPos.x, fingerPos.y, 200));
		Vector3 forceToApply = new Vector3();
		float strength = 0;
		Vector3 direction = new Vector3();
		Vector3 force = new Vector3();
		Vector3 pos;
		Vector3 pos2;

		
		if (leftDragging) {
			if (finger == leftFinger) {
				Vector3 leftPos = leftFollow.rigidbody.transform.position;
				forceToApply = new Vector3(leftPos.x - currentDragPos.x,0,0);
				if (playerHitCount <= 0) strength = forceToApply.magnitude * 800000;
				else strength = forceToApply.magnitude* 100000; 
				
				if (playerExplosionCountdown > 0) strength = 0;
				
				direction = Vector3.Normalize(-forceToApply);
				force = direction * strength;
				leftFollow.rigidbody.AddForce(force);
				
				if (rightFollow.transform.position.x < (leftFollow.transform.position.x + 200)) {
					pos = rightFollow.transform.position;
					pos.x = leftFollow.transform.position.x + 210;
					rightFollow.transform.position = pos;
				}
				leftFinger = finger;
			}
		}
		
		if (rightDragging) {
			if (finger == rightFinger) {
				Vector3 rightPos = rightFollow.rigidbody.transform.position;
				forceToApply = new Vector3(rightPos.x - currentDragPos.x,0,0); 
				if (ambulanceHitCount <= 0) 
					strength = forceToApply.magnitude * 600000; 
				else strength = forceToApply.magnitude* 100000;
				
				
				if (ambulanceExplosionCountdown > 0) strength = 0;
				
				direction = Vector3.Normalize(-forceToApply);
				force = direction * strength;
				
				float soundLevel = (strength * 0.00000002f);
				
				
				rightFollow.audio.volume = soundLevel*0.3f + 0.2f;
				rightFollow.audio.pitch = soundLevel*0.3f + 0.6f;
				
				if (rightFollow.transform.position.x < 950){ 
					rightFollow.rigidbody.AddForce(force);
				}else  { 
					Vector3 clampPos = rightFollow.transform.position;
					clampPos.x = 949;
					rightFollow.transform.position = clampPos;
				}
				
				
				if (rightFollow.transform.position.x < (leftFollow.transform.position.x + 200)) {
					pos2 = rightFollow.transform.position;
					pos2.x = leftFollow.transform.position.x + 210;
					rightFollow.transform.position = pos2;
				}
				rightFinger = finger;
			}
			
		} 
		
		
		
	}
	
	/// <summary>
	/// Reloads English on every enable, and the tap subscription is paired with the removal in
	/// OnDisable so each enable adds one handler.
	/// </summary>
	public virtual  void OnEnable() {
		LanguageManager.LoadLanguageFile( Language.English );
		FingerGestures.OnTap += FingerGestures_OnTap;
	}
	
	
	public virtual  void OnDisable() {
		FingerGestures.OnTap -= FingerGestures_OnTap;
	}
	
	
	
	/// <summary>
	/// Hides the game, its objects and the iris until a start tap or SkipHelp brings them back, and
	/// logs a launch only when the persistent analytics object exists.
	/// </summary>
	public virtual  void Start() {
		GameObjs.SetActiveRecursively(false);
		
		game.SetActiveRecursively(false);
		analyticsObj = GameObject.Find("!_DO_NOT_DESTROY");
		iris.SetActiveRecursively(false);
		if (analyticsObj != null)
		analyticsObj.SendMessage("logLaunch");
		string theId = "guest";
		
		camPos = new Vector3 (0,0,-300);
		screenx = (Screen.width * 0.01f);
		screeny = (Screen.height * 0.01f);
		
	}
	
	
	
	
	/// <summary>
	/// The Escape check also catches the Android back button, which Unity reports as Escape.
	/// </summary>
	public virtual  void Update() {
	
		if (Input.GetKey (KeyCode.Escape)) {
			Application.Quit ();
		}
		
		if (gameOn)
			GameUpdate();
		
		if (camMove == true) {
			 // Target size is camUp * 0.6 + 150. With camUp at 300 the target is 330, so a camera
			 // at size 300 with dt 0.02 eases to 300.6 and moves to y 70.6, x 100.6. In the
			 // clamped branches only the size changes and the position stays put.
			 var lvl_adjust = (camUp * 0.6f) + 150;
			 var zoom_cam = Mathf.Lerp(gameCam.camera.orthographicSize, lvl_adjust, Time.deltaTime * 1);
			if (zoom_cam < 250 ) gameCam.camera.orthographicSize = 250;
			else if (zoom_cam > 390) gameCam.camera.orthographicSize = 390;
			else {
			gameCam.camera.orthographicSize = zoom_cam;
			var position = gameCam.transform.position;
			position.y = zoom_cam - 230;
			gameCam.transform.position = position;
			position = gameCam.transform.position;
			position.x = zoom_cam - 200;
			gameCam.transform.position = position;
			}
		}
		
		var tilt = -Input.acceleration.y;
		if (tilt > .5f) tilt = .5f;
		else if (tilt < -.5f) tilt = -.5f;
		
		// The bar target is read before this frame's decay.
		var barTarget = streak * 0.1f;
		if (streakBar != null) {
		// Streak decays faster at higher difficulty: a fraction of 0.02 * dt per frame at level 0
		// and 0.12 * dt at level 5.
		streak = Mathf.Lerp(streak, 0.01f, Time.deltaTime * ((difficultyLevel + 1) * 0.02f)); 
		var barScale = Mathf.Lerp(streakBar.transform.localScale.x, barTarget, Time.deltaTime * 3);
		// A full bar adds a health, empties the streak, plays sound 33 and spawns the extra-health
		// text.
		if (barScale > 0.98f) {
			AddHealth();
			streak = 0;
			PlaySound(new Vector3(33,1.4f,1));
			Instantiate(oneUpTextObj, levelUpTextObj.transform.position, levelUpTextObj.transform.rotation);
		}
		streakBar.transform.localScale = new Vector3 (barScale,1,1);
		}
		
		
	}
	
	/// <summary>
	/// Per-frame play logic, run only while gameOn is set.
	/// </summary>
	public virtual  void GameUpdate() {
	
		// multiBaby
		if (multiBaby) {
			multiTimer += Time.deltaTime;
			if (multiTimer > 30) {
				minObjects = 1;
				maxObjects = 1;
				multiBaby = false;
			}
		}
		
		
		
		 // Each countdown decrements only while it is at or above 0, so it settles just below
		 // zero, which the push code's <= 0 and > 0 tests treat as expired.
		 if (playerHitCount >= 0) playerHitCount -= Time.deltaTime;
		 if (ambulanceHitCount >= 0) ambulanceHitCount -= Time.deltaTime;
		if (ambulanceExplosionCountdown >= 0) ambulanceExplosionCountdown -= Time.deltaTime;
		if (playerExplosionCountdown >= 0) playerExplosionCountdown -= Time.deltaTime;
		
		
		// Level Up Cam Adjuster
		camUp = Mathf.Lerp(camUp, upObj.transform.position.y, Time.deltaTime * 3); 
		
		// Emitters
		babytimer -= Time.deltaTime;
		// Random.Range with ints excludes the maximum, so the prefab index runs from minObject to
		// maxObject - 1 and the spot runs from 0 to difficultyLevel. The clone keeps the prefab's
		// name, stays kinematic, and gets a Jump message built from speedRange[spot].y. The next
		// delay is a float in timeRange[difficultyLevel], so (1,3) gives 1 to 3 seconds.
		if (babytimer < 0) {
			var babyType = Random.Range(minObject, maxObject);
			var spot = Random.Range(0, difficultyLevel + 1);
			var throwObj = emitObjs[babyType];
			var emitter_type = Random.Range(lowEmitter, hiEmitter);
			var clone = (GameObject) Instantiate(throwObj, emitSpots[spot].transform.position, throwObj.transform.rotation);
			clone.name = throwObj.name;
			currentNumBabies++;
			clone.rigidbody.isKinematic = true;
			var thisSpeed = speedRange[spot].y;
			clone.SendMessage("Jump", new Vector3(thisSpeed,thisSpeed,0));
			babyEmitNum++;
			minTime = timeRange[difficultyLevel].x;
			maxTime = timeRange[difficultyLevel].y;
			babytimer = Random.Range(minTime,maxTime);
			minObject = Mathf.FloorToInt(typeRange[difficultyLevel].x);
			maxObject = Mathf.FloorToInt(typeRange[difficultyLevel].y);
		}
		  
		flyerTimer += Time.deltaTime;
		// Every 15 seconds a flyer spawns at its prefab's own position, but only when the flyers
		// array has a non-null entry for the current level.
		if (flyerTimer > 15) {
			flyerTimer = 0;
			if (difficultyLevel <= flyers.Length - 1 && flyers[difficultyLevel] != null)  Instantiate(flyers[difficultyLevel], flyers[difficultyLevel].transform.position, flyers[difficultyLevel].transform.rotation);
		}
		
		
			
		
		
	}
	
	/// <summary>
	/// x is the clip index (truncated), y the pitch and z the volume; each call creates a new
	/// soundObj instance at the manager's position.
	/// </summary>
	public virtual  void PlaySound( Vector3 soundData ) {
	
		if ( soundSwitch ) {
			int whichSound = (int) soundData.x;
			float mypitch = soundData.y;
			float myvolume = soundData.z;
			GameObject this_go = (GameObject) Instantiate(soundObj,this.transform.position, Quaternion.identity);
			
			this_go.audio.clip = sounds[whichSound];
			this_go.audio.pitch = mypitch;
			this_go.audio.volume = myvolume;
			this_go.audio.Play();	
		}
	}
	
	/// <summary>
	/// Flips sound on or off, persists 1 or 0 under "audio", resumes or pauses the music, and shows
	/// speakerButtons[0] when on or [1] when off on the tapped object.
	/// </summary>
	public virtual  void soundSwitcher( GameObject obj ) {
	
		Texture2D speakerButton = null;
		if ( soundSwitch == false ) {
			soundSwitch = true;
			
			PlayerPrefs.SetInt( "audio", 1 );
			music.audio.Play();
			speakerButton = speakerButtons[0];
		} else {
			music.audio.Pause();
			soundSwitch = false;
			PlayerPrefs.SetInt( "audio", 0 );
			speakerButton = speakerButtons[1];
		}
		obj.renderer.material.mainTexture = speakerButton;
	}
	
	/// <summary>
	/// With health 3, the call leaves 2 and marks healthObjs[3] as lost. At 0 it starts EndLevel,
	/// stops the zoom, then drops to -1 and marks slot 0; later calls return at once while health
	/// stays negative.
	/// </summary>
	public virtual  void MinusHealth() {
		if (health < 0) return; //the game is already over
		if (health == 0) {
			StartCoroutine(EndLevel());
			camMove = false;
		}
		health--;
		healthObjs[health + 1].renderer.material.mainTexture = babyXicon[1];
	}
	
	/// <summary>
	/// Caps health at 10 and reactivates the gained slot, so healthObjs needs index 10 for that cap
	/// to be reachable.
	/// </summary>
	public virtual void AddHealth() {
		if (health < 10) {
			health++;
			healthObjs[health].SetActiveRecursively(true);
			healthObjs[health].renderer.material.mainTexture = babyXicon[0];
		}
	}
	
	/// <summary>
	/// For 2 seconds the right push strength is 0; a dizzy effect is attached at DizzyPositionC.
	/// </summary>
	public virtual  void hitAmbulanceExplosion() {
		ambulanceExplosionCountdown = 2;
		GameObject pos = GameObject.Find("DizzyPositionC");
		GameObject clone2 = (GameObject) Instantiate(dizzy, pos.transform.position, dizzy.transform.rotation);
		clone2.transform.parent = pos.transform;
		GameObject.Find("ambulanceAttach").animation.Play();
	}
	
	/// <summary>
	/// For 2 seconds the left push strength is 0; both characters play hurt animations and each
	/// gets a dizzy effect.
	/// </summary>
	public virtual  void hitPlayerExplosion() {
		playerExplosionCountdown = 2;
		GameObject pos = GameObject.Find("DizzyPositionA");
		GameObject pos2 = GameObject.Find("DizzyPositionB");
		GameObject.Find("ultrafiremanA").animation.Play("hurta");
		GameObject.Find("ultrafiremanB").animation.Play("hurtb");
		GameObject clone = (GameObject) Instantiate(dizzy, pos.transform.position, dizzy.transform.rotation);
		clone.transform.parent = pos.transform;
		GameObject clone2 = (GameObject) Instantiate(dizzy, pos2.transform.position, dizzy.transform.rotation);
		clone2.transform.parent = pos2.transform;
		
	}
	
	/// <summary>
	/// Unlike the explosion variant, this weakens the right push for 2 seconds rather than stopping
	/// it, and it also plays headSpin.
	/// </summary>
	public virtual  void hitAmbulance() {
		ambulanceHitCount = 2;
		GameObject pos = GameObject.Find("DizzyPositionC");
		GameObject clone2 = (GameObject) Instantiate(dizzy, pos.transform.position, dizzy.transform.rotation);
		clone2.transform.parent = pos.transform;
		GameObject.Find("ambulanceAttach").animation.Play();
		GameObject.Find("ambulance").animation.Play("headSpin");
	}
	
	/// <summary>
	/// Weakens the left push for 2 seconds and shows the same hurt and dizzy effects as
	/// hitPlayerExplosion.
	/// </summary>
	public virtual  void hitPlayer() {
		playerHitCount = 2;
		GameObject pos = GameObject.Find("DizzyPositionA");
		GameObject pos2 = GameObject.Find("DizzyPositionB");
		GameObject.Find("ultrafiremanA").animation.Play("hurta");
		GameObject.Find("ultrafiremanB").animation.Play("hurtb");
		GameObject clone = (GameObject) Instantiate(dizzy, pos.transform.position, dizzy.transform.rotation);
		clone.transform.parent = pos.transform;
		GameObject clone2 = (GameObject) Instantiate(dizzy, pos2.transform.position, dizzy.transform.rotation);
		clone2.transform.parent = pos2.transform;
		
	}
	
	// make an emplosion
	public virtual  void makeExplosion( Vector3 explosionInfo ) {
	
	int explosionType = (int) explosionInfo.x;
		var pos = new Vector3 (explosionInfo.y, explosionInfo.z, -20);
		GameObject clone = (GameObject) Instantiate(explosions[explosionType],pos, explosions[explosionType].transform.rotation);
		
	}
	
	/// <summary>
	/// Only y and z are used, as the position at depth 0.
	/// </summary>
	public virtual  void makeAngel( Vector3 explosionInfo ) {
	
	int explosionType = (int) explosionInfo.x;
		var pos = new Vector3 (explosionInfo.y, explosionInfo.z, 0);
		GameObject clone = (GameObject) Instantiate(angel,pos, Quaternion.identity);
		
	}
	
	/// <summary>
	/// The whole vector is the position, and the steam is parented under newpool.
	/// </summary>
	public virtual  void makeSteam( Vector3 explosionInfo ) {
		GameObject steamy = (GameObject) Instantiate(steam, explosionInfo, steam.transform.rotation);
		steamy.transform.parent = GameObject.Find("newpool").transform;	
	}
	
	
	/// <summary>
	/// Ends only the drag owned by the lifted finger; releasing the right one also silences its
	/// engine audio.
	/// </summary>
	public virtual  void OnFingerUp( FingerUpEvent e ) {
		
		FingerGestures.Finger finger = e.Finger;
		Vector2 fingerPos = e.Position;
		
		
		if (rightDragging) {
			if (finger == rightFinger){
				rightDragging = false;
				rightFollow.audio.volume = 0;
				touchPoints[1].renderer.material.mainTexture = dragImages[1];
			}
			
		}
		
		if (leftDragging) {
			if (finger == leftFinger){
				leftDragging = false;
				touchPoints[0].renderer.material.mainTexture = dragImages[1];
			}
		}
		
		
		
	}
	
	
	/// <summary>
	/// x and y position the popup, and z is shown after a plus sign, so 5 displays as "+5".
	/// </summary>
	public virtual  void displayPoints( Vector3 info ) {
	
		var posi = new Vector3(info.x,info.y,0);
		float points = info.z;
		var pointsGO = (GameObject) Instantiate(pointsDisplay, posi, Quaternion.identity);
		((TextMesh) pointsGO.GetComponent(typeof(TextMesh))).text = "+" + points;
	}
	
	/// <summary>
	/// Each band below 10 sends SetColorb with white (1,1,1); for 10 or more no color message is
	/// sent.
	/// </summary>
	public virtual  void displayBabys( Vector3 info ) {
	
		var posi = new Vector3(info.x,info.y,0);
		float kids = info.z;
		var babyGO = (GameObject) Instantiate(babyDisplay, posi, Quaternion.identity);
		var theBabyTxt = (TextMesh) babyGO.GetComponent(typeof(TextMesh));
		theBabyTxt.text = "+" + kids;
		
		if (kids < 2) { babyGO.SendMessage("SetColorb",new Vector3(1,1,1));
		} else 
		if (kids >= 2 && kids < 4) { babyGO.SendMessage("SetColorb",new Vector3(1,1,1));
		} else
		if (kids >= 4 && kids < 6) { babyGO.SendMessage("SetColorb",new Vector3(1,1,1));
		} else
		if (kids >= 6 && kids < 8) { babyGO.SendMessage("SetColorb",new Vector3(1,1,1));
		} else
		if (kids >= 8 && kids < 10) { babyGO.SendMessage("SetColorb",new Vector3(1,1,1)); 
		}

		
	}
	
	/// <summary>
	/// Dispatches taps by the name or tag of the collider hit; a tap on nothing returns at once.
	/// </summary>
	public virtual  void FingerGestures_OnTap( Vector2 fingerPos, int tapCount ) {
		
		GameObject pickedObject = PickObject(fingerPos);
		if (pickedObject == null) return;
		
		
		 
		// logLaunch goes to this manager's own GameObject, then levels[0] loads when any level
		// exists.
		if (pickedObject.name == "start") {
			gameObject.SendMessage("logLaunch","blah");
			
			
			pickedObject.renderer.material.SetColor("_MainColor", new Color (0,0,1,1));
			int levelNum = 1;
			if (levelNum <= levels.Length)
			LoadLevel(levelNum-1);
			iris.animation.Play("irisOpen");
		}  
			
		if (pickedObject.name == "RIGHT") {  
			PlaySound(new Vector3(1,1,1)); 
		}
		
		if (pickedObject.name == "audioButton") {
			soundSwitcher(pickedObject);
		}
		

		// The button's name is parsed as a 1-based level number, and int.Parse throws for a
		// non-numeric name. Numbers past the level count only show a message.
		if (pickedObject.tag == "levelButton") {
			var lNum = int.Parse(pickedObject.name);
			if (lNum <= levels.Length)
			LoadLevel(lNum-1);
			else{
				var theLvlTxt = (TextMesh) GameObject.Find("levelSelectText").GetComponent(typeof(TextMesh));
				theLvlTxt.text = "level " + lNum + " does not exist";
			}
		}
		
		
		// When the menu is already open, this only resumes time; the menu is hidden once a
		// language is chosen.
		if (pickedObject.name == "languageMenu") {
			if (languageMenu.active) {
				Time.timeScale = 1;
			}
			else if (languageMenu.active == false) {
				languageMenu.SetActiveRecursively(true);
				Time.timeScale = 0;
			}
		}
		
		
		
		
		// Names 1 to 7 select a language; any other name loads nothing but still hides the menu
		// and shows scene 0.
		if (pickedObject.tag == "language") {
			if (pickedObject.name == "1") {
				LanguageManager.LoadLanguageFile( Language.Chinese );
				print("chinese");
			}
			
			if (pickedObject.name == "2")
				LanguageManager.LoadLanguageFile( Language.English );
			
			if (pickedObject.name == "3")
				LanguageManager.LoadLanguageFile( Language.Espanol );
			
			if (pickedObject.name == "4")
				LanguageManager.LoadLanguageFile( Language.Francais );
			
			if (pickedObject.name == "5")
				LanguageManager.LoadLanguageFile( Language.Indonesian );
			
			if (pickedObject.name == "6")
				LanguageManager.LoadLanguageFile( Language.Italiano);
			
			if (pickedObject.name == "7")
				LanguageManager.LoadLanguageFile( Language.Korean );
			
			
			languageMenu.SetActiveRecursively(false);
			ChangeScene(0);
		}
		
		
		
	}
	
	/// <summary>
	/// Clears both drags on any focus change, so a finger held across the switch must touch again
	/// to drag.
	/// </summary>
	public virtual  void OnApplicationFocus() {
		
	
		leftDragging = false;
		rightDragging = false;
		
	}
	
	public virtual  void OnApplicationPause() {
		
	
		leftDragging = false;
		rightDragging = false;
		
		
		
	}
	
	/// <summary>
	///    A nice simple coroutine
	/// </summary>
	public virtual  IEnumerator coinSounds( int num ) {
	
	int w;
		
		w = 0;
		while (w < num) {
			PlaySound(new Vector3 (2, 1+(w*0.2f),1));
			yield return new WaitForSeconds (.2f);
			w++;
		}
	}
	
	public virtual  void HitGround() {
		
	}
	
	public virtual  void BombExplode() {
		
	}
	
	/// <summary>
	/// Waits 2 seconds, then loads the first scene in the build.
	/// </summary>
	public virtual  IEnumerator WaitAndDie() {
	
	AudioClip clip = sounds[6];
		audio.clip = clip;
		audio.pitch = Random.Range (1.1f,1.1f);
		yield return new WaitForSeconds (2);
		Application.LoadLevel(0);
	}
	
	
	/// <summary>
	/// Returns the closest collider's object along the main camera's ray through the screen point,
	/// or null when nothing is hit.
	/// </summary>
	public virtual  GameObject PickObject( Vector2 screenPos ) {
		
		
		Ray ray = Camera.main.ScreenPointToRay(screenPos);
		RaycastHit hit = new RaycastHit();
		
		if (Physics.Raycast(ray, out hit))
		{
			
			return hit.collider.gameObject;
		}		
		return null;
		
	}
	
	
	public virtual  void MakeCoin( Vector3 pos ) {
	
	Vector3 coinPos = new Vector3(pos.x, pos.y, 0);
		GameObject coinNew = (GameObject)Instantiate(coin, coinPos, Quaternion.identity);
		// Random.Range with ints excludes the maximum, so each velocity axis falls between -300
		// and 299.
		coinNew.rigidbody.velocity = new Vector3(Random.Range(-300,300),Random.Range(-300,300),Random.Range(-300,300));
	}
	
	
	
	/// <summary>
	/// currentScore rises by 1 per catch whatever the score value, and the value only feeds streak.
	/// At difficulty 5, every catch at or past the threshold calls LevelUp again, which replays its
	/// effects and resets babytimer to 3.
	/// </summary>
	public virtual  void BabyScore( int score ) {
	
		streak += score;
		currentScore++;
		TextMesh scoreTxt = (TextMesh) scoreDisplay.GetComponent(typeof(TextMesh));
		scoreTxt.text =  "" + currentScore;
		scoreDisplay.animation.Play();
		if (currentScore >= levelPassScores[difficultyLevel]) LevelUp();
			
	}
	
	/// <summary>
	/// Adds whole seconds to gameTimer and plays coin sound 2.
	/// </summary>
	public virtual  void AddTime( int score ) {
	
		
		gameTimer += score;
		timeDisplay.animation.Play();
		PlaySound(new Vector3(2,1,1));
			
	}
	
	/// <summary>
	/// After 2 seconds, removes the level and the camera reference and shows scene 0.
	/// </summary>
	public virtual  IEnumerator WaitAndReset() {
	
	yield return new WaitForSeconds (2f);
		
		Destroy(level);
		Destroy(currentGameCam);
		ChangeScene(0);
		
	}

	public virtual  void Reset() {
		
		Application.LoadLevel(0);
	}
	
	
	/// <summary>
	/// x selects the emitObjs prefab and y the emitSpots index.
	/// </summary>
	public virtual  void emitBaby( Vector3 info ) {
	
		
		var go = (GameObject) Instantiate(emitObjs[(int) info.x], emitSpots[(int) info.y].transform.position, Quaternion.identity);
		
	}
	
	/// <summary>
	/// Always spawns emitObjs[0] as a dynamic body moving up at 100, with an x speed drawn between
	/// lowSpeed and hiSpeed.
	/// </summary>
	public virtual  void makeBaby( Vector3 info ) {
	
		print(info);
		var go = (GameObject) Instantiate(emitObjs[ 0], info, Quaternion.identity);
		go.rigidbody.velocity = new Vector3(Random.Range(lowSpeed,hiSpeed),100,0);
		go.rigidbody.isKinematic = false;
		
		
	}
	
	/// <summary>
	/// Below level 5, lights the next fire and places an effect at the next spot before
	/// incrementing, then reloads every emitter parameter for the new level; the camera, sound and
	/// text effects run even at the cap.
	/// </summary>
	public virtual  void LevelUp() {
		
		if (difficultyLevel < 5) {
			currentNumBabies = 0;
			extraFires[difficultyLevel + 1].SetActiveRecursively(true);
			Instantiate (explosions[10], new Vector3(emitSpots[difficultyLevel + 1].transform.position.x, emitSpots[difficultyLevel + 1].transform.position.y, -180),explosions[10].transform.rotation);
			difficultyLevel++;
			numObjects = (int) numRange[difficultyLevel].y;
			emitSpots[difficultyLevel].SetActiveRecursively(true);
			lowEmitter = Mathf.FloorToInt(emitterRange[difficultyLevel].x);
			hiEmitter = Mathf.FloorToInt(emitterRange[difficultyLevel].y);
			lowSpeed = Mathf.FloorToInt(speedRange[difficultyLevel].x);
			hiSpeed = Mathf.FloorToInt(speedRange[difficultyLevel].y);
			minTime = timeRange[difficultyLevel].x;
			maxTime = timeRange[difficultyLevel].y;
			minObject = Mathf.FloorToInt(typeRange[difficultyLevel].x);
			maxObject = Mathf.FloorToInt(typeRange[difficultyLevel].y);
			minObjects = Mathf.FloorToInt(numRange[difficultyLevel].x);
			maxObjects = Mathf.FloorToInt(numRange[difficultyLevel].y);
		}
		gameCam.animation.Play();
		PlaySound(new Vector3(13,1,1));
		Instantiate(levelUpTextObj, levelUpTextObj.transform.position, levelUpTextObj.transform.rotation);
		babytimer = 3;
		
		
	}
	
	/// <summary>
	/// Turns off the current level's fire before stepping down. Even at level 0 it clears all
	/// rocks; Destroy takes effect at frame end, so each rock's position is still readable for its
	/// explosion.
	/// </summary>
	public virtual  void LevelDown() {
		
		if (difficultyLevel > 0) {
			extraFires[difficultyLevel].SetActiveRecursively(false);
			difficultyLevel--;
			numObjects = (int) numRange[difficultyLevel].y;
			emitSpots[difficultyLevel].SetActiveRecursively(true);
			lowEmitter = Mathf.FloorToInt(emitterRange[difficultyLevel].x);
			hiEmitter = Mathf.FloorToInt(emitterRange[difficultyLevel].y);
			lowSpeed = Mathf.FloorToInt(speedRange[difficultyLevel].x);
			hiSpeed = Mathf.FloorToInt(speedRange[difficultyLevel].y);
			minTime = timeRange[difficultyLevel].x;
			maxTime = timeRange[difficultyLevel].y;
			minObject = Mathf.FloorToInt(typeRange[difficultyLevel].x);
			maxObject = Mathf.FloorToInt(typeRange[difficultyLevel].y);
			minObjects = Mathf.FloorToInt(numRange[difficultyLevel].x);
			maxObjects = Mathf.FloorToInt(numRange[difficultyLevel].y);
		}
		currentNumBabies = 0;
		babytimer = 3;
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag("rock");
		foreach(GameObject go in gos) {
			go.SendMessage("Level",difficultyLevel);
			Destroy(go);
			MinusBaby();
			makeExplosion(new Vector3(6, go.transform.position.x, go.transform.position.y));
		}
	}
	
	
	/// <summary>
	/// FindGameObjectsWithTag returns only active objects and throws if the tag is not defined in
	/// the project.
	/// </summary>
	public virtual  void DestroyWithTag( string tag ) {
	
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag(tag);
		foreach(GameObject go in gos)
		Destroy(go);
	}
	
	public virtual  void MinusBaby() {
	
		
	}
	/// <summary>
	/// Spawns explosions[1] at the position and parents it to the manager's parent.
	/// </summary>
	public virtual  void MakeDeadBaby( Vector3 info ) {
	
		
		GameObject clone = (GameObject) Instantiate (explosions[1],info,explosions[1].transform.rotation);
		clone.transform.parent = this.transform.parent;
		
	}
	/// <summary>
	/// Spawns the spray with a random rotation and plays sound 10 softly, with pitch 0.6 to 1.4 and
	/// volume 0.1 to 0.3.
	/// </summary>
	public virtual  void BloodEmit( Vector3 info ) {
	
		GameObject clone = (GameObject) Instantiate (bloodSpray,info,bloodSpray.transform.rotation);
		clone.transform.eulerAngles = new Vector3(Random.Range(0,360),Random.Range(0,360),Random.Range(0,360));
		clone.transform.parent = this.transform.parent;
		PlaySound(new Vector3(10,Random.Range(0.6f,1.4f),Random.Range(0.1f,0.3f)));
		
	}
	
	/// <summary>
	/// Stops play at once, then after 1 second clears the level and camera and shows scene 0.
	/// </summary>
	public virtual  IEnumerator Dead() {
	
	gameOn = false;
		yield return new WaitForSeconds (1);
		Destroy(level);
		Destroy(currentGameCam);
		ChangeScene(0);
		
	}
	
	/// <summary>
	/// LoadLevel does not set gameOn, so spawning waits until this is called.
	/// </summary>
	public virtual  void GameOn() {
	
	gameOn = true;
		
	}
	
	
	
	
	/// <summary>
	/// Logs the score, shows game over, waits 2 s, closes the iris and waits 0.65 s before saving.
	/// GetInt returns 0 when HiScore is unset, so the first positive score becomes the high score.
	/// The level and all rocks are removed before the score screen loads.
	/// </summary>
	public virtual  IEnumerator EndLevel() {
	
	var analytics = GameObject.Find("!_DO_NOT_DESTROY");
		analytics.SendMessage("logScore", currentScore);
		Instantiate(gameOverObj, gameOverObj.transform.position, gameOverObj.transform.rotation);
		yield return new WaitForSeconds (2f);
		iris.animation.Play("irisClose");
		yield return new WaitForSeconds (.65f);
		PlayerPrefs.SetInt( "currentScore", currentScore );
		gameOn = false;
		int hiScore = PlayerPrefs.GetInt( "HiScore" );
		if ( currentScore > hiScore ) PlayerPrefs.SetInt( "HiScore", currentScore );
        
		
		Destroy(level);
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag("rock");
		foreach(GameObject go in gos)
		Destroy(go);
		
		GameObject.Find("SceneLoader").SendMessage("LoadLevel","SCORESCREEN");
		
	}
	
	/// <summary>
	/// Destroys the previous scene instance and any level, then builds scenes[sceneNum] at the
	/// origin.
	/// </summary>
	public virtual  void ChangeScene( int sceneNum ) {
	
		sceneNumber = sceneNum;
		Destroy(sceneLoaded);
		Destroy(level);
		sceneLoaded = (GameObject) Instantiate(scenes[sceneNumber], new Vector3(0,0,0), Quaternion.identity);
		
		
	}
	
	public virtual  void HideMenus() {
	
		
	}
	
	
	
	/// <summary>
	/// Resets a run: clears leftover spawned objects, turns off every fire, zeroes the counters and
	/// builds levels[levelNum].
	/// </summary>
	public virtual  void LoadLevel( int levelNum ) {
	
		
		
		currentLevel = levelNum;
		DestroyWithTag("baby");
		DestroyWithTag("blood");
		DestroyWithTag("sound");
		DestroyWithTag("deadBaby");
		DestroyWithTag("blood");
		
		var i = 0;
		while ( i < extraFires.Length ) {
			extraFires[i].SetActiveRecursively(false);
			i++;
		}
		
		
		currentNumBabies = 0;
		difficultyLevel = 0;
		gameTimer = 90;
		babyScore = 0;
		currentScore = 0;
		Destroy(sceneLoaded);
		Destroy(level);
		level = (GameObject) Instantiate(levels[levelNum], new Vector3(0,0,0), Quaternion.identity);
		// With 11 health icons, health starts at 10; the seven MinusHealth calls bring it to 3 and
		// mark slots 4 to 10 as lost.
		health = healthObjs.Length - 1;
		rightFollow.audio.volume = 0;
		
		
		MinusHealth();
		MinusHealth();
		MinusHealth();
		MinusHealth();
		MinusHealth();
		MinusHealth();
		MinusHealth();
		
		HideMenus();
		currentGameCam = gameCam;
		upObj.SetActiveRecursively(true);
		collapseSmoke.SetActiveRecursively(false);
		iris.animation.Play("irisOpen");
		
		var theScoreText = (TextMesh) scoreDisplay.GetComponent(typeof(TextMesh));
		theScoreText.text = "" + currentScore;
		
		
		
		
		// Only fire 0 is relit, matching the reset difficulty.
		extraFires[difficultyLevel].SetActiveRecursively(true);
		
		
		
			
			camMove = true;
			
		
		// Must run after difficultyLevel is reset, so that the emitter parameters come from the
		// level 0 rows.
		StartLevel();
	
	}
	
	/// <summary>
	/// Plays three sounds, costs one health, and leaves blood and a dead-baby effect at the given
	/// position.
	/// </summary>
	public virtual  void DeadBaby( Vector3 posi ) {
	
		PlaySound(new Vector3(9,1.2f,1));
		PlaySound(new Vector3(10,1,1));
		PlaySound(new Vector3(15,1,1));
		HitGround();
		MinusBaby();
		MinusHealth();
		BloodEmit(posi);
		MakeDeadBaby(posi);
		
	}
	
	/// <summary>
	/// Delays only a coroutine that yields on it; starting it alone holds up no caller.
	/// </summary>
	public virtual  IEnumerator WaitFor( float howLong ) {
	
		yield return new WaitForSeconds (howLong);
		
	}
	
	/// <summary>
	/// Shows a copy of the announce text for howLong seconds, destroys it, then waits a further 0.2
	/// s before ending.
	/// </summary>
	public virtual  IEnumerator Announce( string txt, float howLong ) {
	
		GameObject announcement = (GameObject) Instantiate(announce,announce.transform.position,Quaternion.identity);
		var announcementText = (TextMesh) announcement.GetComponent(typeof(TextMesh));
		announcementText.text = txt;
		yield return new WaitForSeconds (howLong);
		
		Destroy(announcement);
		yield return new WaitForSeconds (0.2f);
		yield break;
	}
	
	/// <summary>
	/// Same as Announce, with the display time fixed at 1.5 seconds.
	/// </summary>
	public virtual  IEnumerator Announceb( string txt ) {
	
		
		GameObject announcement = (GameObject) Instantiate(announce,announce.transform.position,Quaternion.identity);
		var announcementText = (TextMesh) announcement.GetComponent(typeof(TextMesh));
		announcementText.text = txt;
		yield return new WaitForSeconds (1.5f);
		
		Destroy(announcement);
		yield return new WaitForSeconds (0.2f);
		yield break;
		

		
	}
	
	/// <summary>
	/// Copies the current level's table rows into the emitter fields. numObjects uses the int
	/// Random.Range, which excludes the maximum, so numRange (1,3) yields 1 or 2, and equal bounds
	/// yield that bound.
	/// </summary>
	public virtual  void StartLevel() {
	
		lowEmitter = Mathf.FloorToInt(emitterRange[difficultyLevel].x);
		hiEmitter = Mathf.FloorToInt(emitterRange[difficultyLevel].y);
		lowSpeed = Mathf.FloorToInt(speedRange[difficultyLevel].x);
		hiSpeed = Mathf.FloorToInt(speedRange[difficultyLevel].y);
		minTime = timeRange[difficultyLevel].x;
		maxTime = timeRange[difficultyLevel].y;
		minObject = Mathf.FloorToInt(typeRange[difficultyLevel].x);
		maxObject = Mathf.FloorToInt(typeRange[difficultyLevel].y);
		minObjects = Mathf.FloorToInt(numRange[difficultyLevel].x);
		maxObjects = Mathf.FloorToInt(numRange[difficultyLevel].y);
		numObjects = UnityEngine.Random.Range(minObjects, maxObjects);
		
		
		
	}
	
	public virtual  void Main() {
	
	}
}
