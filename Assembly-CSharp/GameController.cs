/*
 * Runs one level's flow: ambient sound, the pause and game-over screens, the health bar and ammo
 * HUD, and the switch to automatic player movement each time a group of enemies is cleared. Start
 * sizes the health bar from the screen height, schedules three repeating random-sound methods and
 * applies the saved sound setting. Each frame, Update lets Escape toggle pause. For each of
 * fifteen named enemy packs it also fires a one-time transition once the pack has no
 * CapsuleCollider left: it hides the aim and fire controls, sets PlayerAutoMove.isPlayerMoveActive
 * and cross-fades the player's matching Waypoint clip. OnGUI reads the static maxHealth and
 * isPause to choose which screen to draw, and its buttons reset those statics when they load a
 * scene. Statics keep their values across scene loads, so a restart starts fresh only for the
 * values those buttons clear.
 */
using UnityEngine;

[System.Serializable]
public class GameController:MonoBehaviour
{
	public GUISkin guiSkin;
	public Texture pauseTexture; 
	public Texture healthBGTexture;
	public Texture healthFGTexture;
	public Texture stopGameTexture;
	public Texture menuGameTexture;
	public Texture resumeGameTexture;
	public Texture restartGameTexture;
	public Texture botomStripTexture;
	public Texture bulletCounterTexture;
	public Texture xpStatsTexture;
	public GameObject moveController;
	public GameObject rotateController;
	public GameObject fireButton;
	public AudioClip breath1Sound;
	public AudioClip breath2Sound;
	public AudioClip birdSound;
	public AudioClip crowSound;
	public AudioClip windStretSound;
	public AudioClip wolfSound;
	public AudioClip longWolfSound;
	public AudioClip windStartSound;
	public AudioClip templeWindSound;
	public AudioClip dog4Sound;
	public AudioClip dog5Sound;
	public AudioClip winderShortSound;
	public AudioClip woldfHowlSound;
	public AudioClip zombieHorrerSound;
	public AudioClip nightInsectSound; 
	public AudioClip nightmareSewerSound;
	/// <summary>
	/// Set when health first falls to 40 or below, and cleared on the first game-over GUI pass
	/// after that pass writes ads value 6, so that value is written once per failure.
	/// </summary>
	public bool levelfail;
	[System.NonSerialized]
	public static float reduceHealth = 0.01f;
	[System.NonSerialized]
	public static bool isPause = false;
	[System.NonSerialized]
	public static float maxHealth = 100;
	[System.NonSerialized]
	public static bool isHealthFall = false;
	[System.NonSerialized]
	public static bool isHealthEnd = false;
	[System.NonSerialized]
	public static bool isHealthFallStart = false;
	public WeaponScript weaponScript;
	
	public float clockFGMaxWidth ;
	public float currentHealth ;
	private object startTime ;

	/// <summary>
	/// Background rectangle of the health bar in pixels. It is computed once in Start, so a
	/// resolution change after Start is not picked up.
	/// </summary>
	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;
	
	/// <summary>
	/// Keep this instance from scheduling the same InvokeRepeating loop twice.
	/// </summary>
	private bool isCharmSound = false; 
	private bool isMixedSound = false; 
	private bool isHorreSound = false;
	/// <summary>
	/// Volume scales passed to PlayOneShot for each ambient group: soft, normal, and doubled for
	/// the horror clips.
	/// </summary>
	private float charmSoundFactor = 0.7f;
	private float mixedSoundFactor = 1;
	private float horrerSoundFactor = 2;
	
	[System.NonSerialized]
	public static int NUMBER_OF_XP_LEVEL = 1;
	
	[System.NonSerialized]
	public static float NUMBER_OF_ENEMY_KILL = 0.0f;
	
	[System.NonSerialized]
	public static float NUMBER_OF_XP_POINT_EARNED = 0.0f;
	
	/// <summary>
	/// One flag per enemy pack, with index N-1 for EnemyPackN, so each pack's waypoint transition
	/// runs once per scene load. Start clears the flags.
	/// </summary>
	private bool[] isMovingEnemy = new bool[16];
	public virtual void Start ()
	{
		MainMenue.Adfirst=true;
		for (var i = 0; i < isMovingEnemy.Length; i++) {
			isMovingEnemy [i] = false;
		}
		startTime = 10f;
		clockFGMaxWidth = healthFGTexture.width;
		currentHealth = 100;

		// Every dimension scales with screen height only. At 1080 pixels the width is (int)358.56
		// = 358, the height is (int)46.44 = 46, and x and y are (int)21.6 = 21.
		btnHealthWidth = (int)(Screen.height * 0.332f);
		btnHealthHeight = (int)(Screen.height * 0.043f);
		
		btnHealthX = (int)(Screen.height * 0.02f);
		btnHealthY = (int)(Screen.height * (0.02f));
		
		// CharmingSound starts after 1 s and repeats every 4 s, MixedSound starts at once and
		// repeats every 8 s, and HorrerSound starts after 1 s and repeats every 31 s. The methods
		// are invoked by name, so renaming them stops the calls without a compile error.
		if (!isCharmSound) {
			InvokeRepeating ("CharmingSound", 1, 4);
			isCharmSound = true;
		}
		if (!isMixedSound) {
			InvokeRepeating ("MixedSound", 0, 8);
			isMixedSound = true;
		}
		if (!isHorreSound) {
			InvokeRepeating ("HorrerSound", 1, 31);
			isHorreSound = true;
		}
		
		// Only the exact string OFF mutes; any other stored value leaves the volume at 1.
		string saveSound= PlayerPrefs.GetString("SoundStatus");
		if(saveSound == "OFF")
			AudioListener.volume = 0;
		else
			AudioListener.volume = 1;
	}

	public virtual void Update ()
	{
		// Once isHealthEnd is set, Escape is ignored. The on-screen pause button still works while
		// auto-move is off.
		if (Input.GetKeyDown (KeyCode.Escape) && !isHealthEnd) {
			isPause = (!isPause);
			// The ads preference is set to 3 here, 4 from the pause button, 5 when a pack is
			// cleared and 6 on the first game-over pass.
			PlayerPrefs.SetInt("ads",3);
		}
		//player move
		if (GameObject.Find ("EnemyPack1").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [0]) {
			
			// A pack counts as cleared when no active CapsuleCollider remains under it, because
			// GetComponentsInChildren skips inactive objects by default. Unlike the later packs,
			// EnemyPack1 is looked up with no null check, so an active object of that name must
			// exist while this runs.
			print ("Point 1:");
			// The aim and fire controls are hidden for the walk, and this class never re-enables
			// them.
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			// The flag is set before the animation starts, so the transition fires only on the
			// first frame the pack is found empty.
			isMovingEnemy [0] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello1---");
			
			// Layer 5 puts the waypoint clip above lower animation layers, and CrossFade then
			// blends to it. Pack N plays WaypointN, so each new pack needs a clip of that name on
			// the Player's Animation.
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint1"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint1");
			PlayerPrefs.SetInt("ads",5);
			
		}
		
		// Packs 2 to 15 repeat the same steps and are skipped while their object cannot be found.
		// Packs are checked in order, so if two empty in the same frame, the higher-numbered
		// CrossFade is issued last.
		if (GameObject.Find ("EnemyPack2")!=null&& GameObject.Find ("EnemyPack2").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [1]) {
			
			print ("Point 2:");
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			isMovingEnemy [1] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello2---");
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint2"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint2");
PlayerPrefs.SetInt("ads",5);
		}
		
		if (GameObject.Find ("EnemyPack3")!=null&& GameObject.Find ("EnemyPack3").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [2]) {
			
			print ("Point 3:");
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			isMovingEnemy [2] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello3---");
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint3"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint3");
	PlayerPrefs.SetInt("ads",5);
		}
		
		if (GameObject.Find ("EnemyPack4")!=null&& GameObject.Find ("EnemyPack4").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [3]) {
			
			print ("Point 4:");
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			isMovingEnemy [3] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello4---");
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint4"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint4");
			PlayerPrefs.SetInt("ads",5);
		}
		
		if (GameObject.Find ("EnemyPack5")!=null&& GameObject.Find ("EnemyPack5").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [4]) {
			
			print ("Point 5:");
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			isMovingEnemy [4] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello5---");
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint5"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint5");
			PlayerPrefs.SetInt("ads",5);
		}
		
		if (GameObject.Find ("EnemyPack6")!=null&& GameObject.Find ("EnemyPack6").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [5]) {
			
			print ("Point 6:");
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			isMovingEnemy [5] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello6---");
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint6"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint6");
		PlayerPrefs.SetInt("ads",5);
		}
		
		if (GameObject.Find ("EnemyPack7")!=null&& GameObject.Find ("EnemyPack7").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [6]) {
			
			print ("Point 7:");
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			isMovingEnemy [6] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello7---");
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint7"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint7");
		PlayerPrefs.SetInt("ads",5);
		}
		
		if (GameObject.Find ("EnemyPack8")!=null&& GameObject.Find ("EnemyPack8").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [7]) {
			
			print ("Point 8:");
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			isMovingEnemy [7] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello8---");
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint8"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint8");
			PlayerPrefs.SetInt("ads",5);
		}
		
		if (GameObject.Find ("EnemyPack9")!=null&& GameObject.Find ("EnemyPack9").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [8]) {
			
			print ("Point 9:");
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			isMovingEnemy [8] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello9---");
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint9"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint9");
			PlayerPrefs.SetInt("ads",5);
		}
		
		if (GameObject.Find ("EnemyPack10")!=null&& GameObject.Find ("EnemyPack10").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [9]) {
			
			print ("Point 10:");
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			isMovingEnemy [9] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello10---");
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint10"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint10");
			PlayerPrefs.SetInt("ads",5);
		}
		
		if (GameObject.Find ("EnemyPack11")!=null&& GameObject.Find ("EnemyPack11").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [10]) {
			
			print ("Point 11:");
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			isMovingEnemy [10] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello11---");
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint11"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint11");
		PlayerPrefs.SetInt("ads",5);
		}
		
		if (GameObject.Find ("EnemyPack12")!=null&& GameObject.Find ("EnemyPack12").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [11]) {
			
			print ("Point 12:");
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			isMovingEnemy [11] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello12---");
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint12"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint12");
		PlayerPrefs.SetInt("ads",5);
		}
		
		if (GameObject.Find ("EnemyPack13")!=null&& GameObject.Find ("EnemyPack13").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [12]) {
			
			print ("Point 13:");
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			isMovingEnemy [12] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello13---");
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint13"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint13");
		PlayerPrefs.SetInt("ads",5);
		}
		
		if (GameObject.Find ("EnemyPack14")!=null&& GameObject.Find ("EnemyPack14").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [13]) {
			
			print ("Point 14:");
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			isMovingEnemy [13] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello14---");
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint14"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint14");
			PlayerPrefs.SetInt("ads",5);
		}
		
		if (GameObject.Find ("EnemyPack15")!=null&& GameObject.Find ("EnemyPack15").GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && !isMovingEnemy [14]) {
			
			print ("Point 15:");
			rotateController.SetActive (false);
			fireButton.SetActive (false);
			isMovingEnemy [14] = true;
			
			PlayerAutoMove.isPlayerMoveActive = true;
				
			print("---hello15---");
			GameObject.Find ("Player").GetComponent<Animation>()["Waypoint15"].layer = 5;
			GameObject.Find ("Player").GetComponent<Animation>().CrossFade ("Waypoint15");
			PlayerPrefs.SetInt("ads",5);
		}

	}
	
	
	/// <summary>
	/// OnGUI can run several times per frame, so each one-shot sound below depends on its flag
	/// being set in the same pass that plays it.
	/// </summary>
	public virtual void OnGUI ()
	{
		// Font sizes use integer division of the height. At 1080 pixels they are 38, 32 and 41.
		guiSkin.customStyles [4].fontSize = Screen.height / 28;
		guiSkin.customStyles [5].fontSize = Screen.height / 33;
		guiSkin.customStyles [1].fontSize = Screen.height / 26;
		
		// True only while 80 < maxHealth <= 82. If health jumps past that window, for example from
		// 83 to 79, breath1Sound never plays.
		if (!(maxHealth <= 80) && !(maxHealth > 82) && !isHealthFallStart) {
			isHealthFallStart = true;
			GetComponent<AudioSource>().PlayOneShot (breath1Sound, 5);
		}
		// Fires at 40 or below, well before death at 0. It marks the level failed and stops Escape
		// from pausing.
		if (!(maxHealth > 40) && !isHealthEnd) {
			isHealthEnd = true;
			levelfail = true;
			GetComponent<AudioSource>().PlayOneShot (breath2Sound, 5);
		}

		// Game over is drawn only while unpaused. If the game is paused at zero health, the pause
		// screen shows until Resume is pressed.
		if (!(maxHealth > 0) && !isPause) {
			
			// levelfail limits the ads write to one time, even though this block runs on every GUI
			// pass.
			if(levelfail){
				levelfail=false;
				PlayerPrefs.SetInt("ads",6);
			
			
			}
			 
			AudioListener.volume = 0;
			// Tilts the camera root to a 60-degree pitch. An active MainCameraRoot must exist for
			// Find to return it.
			Vector3 cameraAngles = GameObject.Find ("MainCameraRoot").transform.eulerAngles;
			cameraAngles.x = 60;
			GameObject.Find ("MainCameraRoot").transform.eulerAngles = cameraAngles;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), stopGameTexture);
			GUI.DrawTexture (new Rect (Screen.width * (0.15f), Screen.height * (0.33f), Screen.width * (0.34f), Screen.height * (0.35f)), xpStatsTexture);
			GUI.Label (new Rect (Screen.width * (0.19f), Screen.height * (0.41f), Screen.width * (0.1f), Screen.height * (0.1f)), "Game Stats", guiSkin.customStyles [4]);
			GUI.Label (new Rect (Screen.width * (0.19f), Screen.height * (0.46f), Screen.width * (0.1f), Screen.height * (0.1f)), "XP Earned", guiSkin.customStyles [5]);
			GUI.Label (new Rect (Screen.width * (0.19f), Screen.height * (0.52f), Screen.width * (0.1f), Screen.height * (0.1f)), "Zombies killed", guiSkin.customStyles [5]);
			GUI.Label (new Rect (Screen.width * (0.19f), Screen.height * (0.58f), Screen.width * (0.1f), Screen.height * (0.1f)), "XP Level", guiSkin.customStyles [5]);
			
			GUI.Label (new Rect (Screen.width * (0.41f), Screen.height * (0.46f), Screen.width * (0.1f), Screen.height * (0.1f)), NUMBER_OF_XP_POINT_EARNED.ToString (), guiSkin.customStyles [5]);
			GUI.Label (new Rect (Screen.width * (0.41f), Screen.height * (0.52f), Screen.width * (0.1f), Screen.height * (0.1f)), NUMBER_OF_ENEMY_KILL.ToString (), guiSkin.customStyles [5]);
			GUI.Label (new Rect (Screen.width * (0.41f), Screen.height * (0.58f), Screen.width * (0.1f), Screen.height * (0.1f)), NUMBER_OF_XP_LEVEL.ToString (), guiSkin.customStyles [5]);
			
		
		
			// Style 2 is resized here and again in the pause branch, so each screen sets its own
			// title size before drawing.
			guiSkin.customStyles [2].fontSize = Screen.height / 8;
			GUI.Label (new Rect (Screen.width * (0.5f), Screen.height * (0.45f), Screen.width * (0.1f), Screen.height * (0.1f)), "Game Over", guiSkin.customStyles [2]);
			
			// Menu loads build index 1 and resets the health statics. The three stat counters keep
			// their values.
			if (GUI.Button (new Rect (Screen.width * (0.23f), Screen.height * (0.65f), Screen.width * (0.17f), Screen.height * (0.17f)), menuGameTexture, guiSkin.customStyles [0])) {
				Application.LoadLevel (1);
				isPause = false;
				maxHealth = 100;
				isHealthEnd = false;
				isHealthFallStart = false;
			}
			
			if (GUI.Button (new Rect (Screen.width * (0.63f), Screen.height * (0.65f), Screen.width * (0.17f), Screen.height * (0.17f)), restartGameTexture, guiSkin.customStyles [0])) {
				// maxHealth, isPause, the health flags and the kill count are reset for a restart.
				// Every other static value carries into the reloaded scene.
				Application.LoadLevel (Application.loadedLevel);
				maxHealth = 100;
				isPause = false;
				isHealthEnd = false;
				isHealthFallStart = false;
				NUMBER_OF_ENEMY_KILL = 0;
			}
			
		}

		// This mute lasts only while paused. Once unpaused, the HUD branch reapplies the saved
		// sound setting on every pass.
		if (isPause) {
			AudioListener.volume = 0;
			
			
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), stopGameTexture);
			guiSkin.customStyles [2].fontSize = Screen.height / 7;
			GUI.Label (new Rect (Screen.width * (0.33f), Screen.height * (0.25f), Screen.width * (0.1f), Screen.height * (0.1f)), "PAUSED", guiSkin.customStyles [2]);
			
			
			if (GUI.Button (new Rect (Screen.width * (0.17f), Screen.height * (0.6f), Screen.width * (0.17f), Screen.height * (0.17f)), menuGameTexture, guiSkin.customStyles [0])) {
				Application.LoadLevel (1);
				isPause = false;
				maxHealth = 100;
				isHealthEnd = false;
				isHealthFallStart = false;
			}
			
			if (GUI.Button (new Rect (Screen.width * (0.42f), Screen.height * (0.6f), Screen.width * (0.17f), Screen.height * (0.17f)), restartGameTexture, guiSkin.customStyles [0])) {
				// BreathAnim must be active at this moment for Find to return it. It is
				// deactivated before the reload.
				GameObject.Find ("BreathAnim").SetActive (false);
				// Unlike the game-over restart, this one leaves NUMBER_OF_ENEMY_KILL unchanged.
				Application.LoadLevel (Application.loadedLevel);
				isPause = false;
				maxHealth = 100;
				isHealthEnd = false;
				isHealthFallStart = false;
			}
			
			// Resume only clears isPause. The next GUI pass draws the HUD and restores the volume.
			if (GUI.Button (new Rect (Screen.width * (0.67f), Screen.height * (0.6f), Screen.width * (0.17f), Screen.height * (0.17f)), resumeGameTexture, guiSkin.customStyles [0])) {
				isPause = false;
			}
		} else if ((!isPause && !(maxHealth <= 0f))) {
			
			// Running on every pass is what brings the volume back after the pause or game-over
			// screen muted it.
			string saveSound= PlayerPrefs.GetString("SoundStatus");
			if(saveSound == "OFF")
				AudioListener.volume = 0;
			else
				AudioListener.volume = 1;
			
			// The pause button and ammo counter are hidden while the player walks to a waypoint.
			if (PlayerAutoMove.isPlayerMoveActive == false) {
				// Both button dimensions use Screen.width, so the button stays square.
				if (GUI.Button (new Rect (Screen.width * (0.9f), Screen.height * (0.05f), Screen.width * (0.1f), Screen.width * (0.1f)), pauseTexture, guiSkin.customStyles [0])){
					isPause = true;
					PlayerPrefs.SetInt("ads",4);
				}
				
				GUI.DrawTexture (new Rect (Screen.width * (0.88f), Screen.height * (0.6f), Screen.width * (0.11f), Screen.height * (0.08f)), bulletCounterTexture);
				
				// weaponScript must be assigned. The label reads bulletsLeft/magazines, for
				// example 12/3.
				GUI.Label (new Rect (Screen.width * (0.92f), Screen.height * (0.62f), Screen.width * (0.1f), Screen.height * (0.1f)), weaponScript.bulletsLeft.ToString () + "/" + weaponScript.magazines.ToString (), guiSkin.customStyles [1]);
			}
			
			float tempCurrentHealth ;
			
			// Both branches compute the same width: health/100 × background width / 1.23. With
			// health 50 and a 358-pixel background that is 0.5 × 358 / 1.23 ≈ 145.5, and it is
			// drawn 5 pixels wider.
			if (maxHealth == 100) {
				currentHealth = maxHealth;
				tempCurrentHealth = currentHealth / 100 * btnHealthWidth / 1.23f;
			} else {
				currentHealth = maxHealth;
				tempCurrentHealth = currentHealth / 100 * btnHealthWidth / 1.23f;
				
			}
			
			GUI.DrawTexture (new Rect (btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight + 2), healthBGTexture);
			
			// The foreground starts 0.059 of the screen height from the left and 2.8 × btnHealthY
			// down. Its height, btnHealthHeight − 1.6 × btnHealthHeight, is negative (−27.6 for a
			// 46-pixel bar), so the rect's far edge lies above that y.
			GUI.DrawTexture (new Rect (Screen.height * (0.059f), btnHealthY + btnHealthY * 1.8f, tempCurrentHealth + 5, btnHealthHeight - btnHealthHeight * 1.6f), healthFGTexture);

		}
	}
	
	
	/// <summary>
	/// Needs an AudioSource on this GameObject, as do the other two sound methods. Random.Range
	/// with ints excludes the upper bound, so one of four clips (0 to 3) is chosen with equal odds.
	/// </summary>
	public virtual void CharmingSound ()
	{
		int i = Random.Range (0, 4);
		if (i == 0) {
			GetComponent<AudioSource>().PlayOneShot (birdSound, charmSoundFactor);
		} else if (i == 1) {
			GetComponent<AudioSource>().PlayOneShot (windStretSound,charmSoundFactor);
		} else if (i == 2) {
			GetComponent<AudioSource>().PlayOneShot (crowSound,charmSoundFactor);
		} else if (i == 3) {
			GetComponent<AudioSource>().PlayOneShot (wolfSound,charmSoundFactor);
		}
	}
	
	/// <summary>
	/// Same scheme over seven clips (0 to 6) at volume scale 1.
	/// </summary>
	public virtual void MixedSound ()
	{
		int i = Random.Range (0, 7);
		if (i == 0) {
			GetComponent<AudioSource>().PlayOneShot (longWolfSound,mixedSoundFactor);
		} else if (i == 1) {
			GetComponent<AudioSource>().PlayOneShot (dog4Sound,mixedSoundFactor);
		} else if (i == 2) {
			GetComponent<AudioSource>().PlayOneShot (woldfHowlSound,mixedSoundFactor);
		} else if (i == 3) {
			GetComponent<AudioSource>().PlayOneShot (windStartSound,mixedSoundFactor);
		} else if (i == 4) {
			GetComponent<AudioSource>().PlayOneShot (templeWindSound,mixedSoundFactor);
		} else if (i == 5) {
			GetComponent<AudioSource>().PlayOneShot (dog5Sound,mixedSoundFactor);
		} else if (i == 6) {
			GetComponent<AudioSource>().PlayOneShot (winderShortSound,mixedSoundFactor);
		}
	}
	
	/// <summary>
	/// Three clips at the doubled scale. The 31-second repeat makes this the least frequent of the
	/// three schedules.
	/// </summary>
	public virtual void HorrerSound ()
	{
		int i = Random.Range (0, 3);
		if (i == 0) {
			GetComponent<AudioSource>().PlayOneShot (zombieHorrerSound,horrerSoundFactor);
		} else if (i == 1) {
			GetComponent<AudioSource>().PlayOneShot (nightInsectSound,horrerSoundFactor);
		} else if (i == 2) {
			GetComponent<AudioSource>().PlayOneShot (nightmareSewerSound,horrerSoundFactor);
		}
	}
	
	public virtual void Main ()
	{
	}
}
