/*
 * Runs the main gameplay loop: it reads input, moves and crouches the player, pauses, browses
 * photos, handles the taxi menu, and drives the flashlight, lighting, dust and a flickering bulb.
 * The integer state selects between free play (0) and a paused overlay (1). While paused,
 * whichPause picks which panels and cameras are live, and unpause returns everything to play.
 * Scene references are filled by Main through name lookups, and Update relies on motor, which only
 * Main assigns, so Main must run before play. Photos exist both as temp JPEG files numbered 1 to
 * MAXPHOTO and as photoTex slots.
 */
using UnityEngine;

[System.Serializable]
public class mainScript : MonoBehaviour {
	
	/// <summary>
	/// These flags are static, so one value is shared by every instance. Start resets attacked and
	/// betweenLevels but never newGame, which decides whether Start wipes the temp photos or
	/// restores lighting.
	/// </summary>
	public static bool attacked = false;
	public static bool newGame = true;
	public static bool betweenLevels = false;
	public static string noInfo = "?";
	public static bool[] visited;
	
	public int photoNum = 0;
	public int showPhoto = 0;
	/// <summary>
	/// The values handled below are 0 for free play and 1 for paused. A state of 4 becomes 1 on the
	/// next Update.
	/// </summary>
	public int state = 0;
	public GUIStyle timeGUI;
	public GUIStyle pauseScrn;
	public GUIStyle redScreen;
	public GUIStyle betweenGUI;
	/// <summary>
	/// A state of 0 means houseBulb is active and 1 means it is hidden. eFlickNext holds the
	/// Time.time at which the next switch happens.
	/// </summary>
	public int eFlickState;
	public int eFlickOnTime = 10;
	public float eFlickOffTime = .5f;
	public float eFlickNext;
	public Transform houseBulb;
	public Transform PLAYER;
	public Transform UIroot;
	public Transform photoCam;
	public Transform dustBlow;
	public Transform garbage;
	public Transform ambientStrongWind;
	public CursorMode cursorPoint;
	public CursorMode cursorHover;

	public int showStatics = 0;
	public int showNum = 0;
	public object savedGame = null;
	public bool won;
	/// <summary>
	/// This field, not a local, is the loop counter in OnGUI and returnToJulia, so those two loops
	/// share it.
	/// </summary>
	public int i;
	public int n;
	public int nextGoal = -1;
	public bool dustOn = false;
	/// <summary>
	/// Holds the seconds of the current dust phase. Update adds it to Time.time to get dustNext.
	/// </summary>
	public float dustTimer = 5;
	public float dustNext;
	public int numDrops = 0;
	public bool justDropped;
	/// <summary>
	/// Only Main assigns this. The speed code in Update dereferences it every frame in state 0.
	/// </summary>
	private CharacterMotor motor;
	
	public Transform PC;
	public bool hasFlashlight;
	public bool flashlightOn = true;
	public Transform flashBulb;
	public Transform personalLight;
	public Transform UIcam;
	public Transform dialogue;
	public Transform quitter;
	public Transform charFace;
	/// <summary>
	/// Each value selects a pause layout in Update: 0 is the pause menu, 1 dialogue, 4 taxi, 5 map
	/// camera, 6 journal canvas and 7 the end-game pause. unpause leaves it at 3.
	/// </summary>
	public int whichPause;
	public Transform charCam;
	public Transform taxiCam;
	public Transform UIcameraClose;
	public Transform leaveTaxi;
	public Transform goDTTaxi;
	public Transform goJuliaTaxi;
	public Transform goOtherSideTaxi;
	public Transform goDevilTaxi;
	public Transform goLagunaTaxi;
	public Transform goRetreatTaxi;
	public bool doneTrip;
	public Transform continuer;
	public Transform arrowLeft;
	public Transform arrowRight;
	public Transform instructions;
	public Transform mainScriptObject;
	public narrativeHolder NH;
	public bool stopFlashing;
	public Transform arrowRightBlink;
	public bool ran;
	/// <summary>
	/// This many seconds after a new game starts, the run hint is requested until the player has
	/// run once.
	/// </summary>
	public int runWait = 300;
	public float runReminder;
	public bool crouched;
	public tutorialScript tutorial;
	public bool doneLooking;
	/// <summary>
	/// When maxPics is above zero, photoRight counts steps in picsSeen and ends the pause once the
	/// count passes maxPics.
	/// </summary>
	public int maxPics = 0;
	public int picsSeen = 0;
	public int whichTaxi = 0;
	public static bool talkedAboutEarthquake;

	public int picNum = 0;
	public string picName = "empty";
	public Transform expPhoto;
	public bool pictureExporting;
	public float returnToNormal;
	public float waitOverride = 1;
	public Transform deleteAll;
	public Transform deleteThis;
	public int particleArea; //0 for main, 1 for inside building, 2 for outside of building
	public Transform bugBlow;

	public bool canLake;
	public bool canMed;
	public bool canDevil;
	public Transform windy;

	public Transform RTJ;
	public Transform RTB;

	public bool crouching;
	public bool[] mapCover;

	public Transform [] cloudTemp;
	public Transform map;
	public Transform mapCam;
	public bool [] taxiReveal;
	public Transform[] taxiDecal;
	public Transform canvas;
	public Transform journalCam;
	public bool [] todoDone;
	public bool [] observed;

	public bool gameEnding = false;
	public int endState=0;
	public GUIStyle endPause;
	public Transform CBG;
	public PlayerPrefsX PPX;

	public int brujoLoc;
	public bool skeletaxiArrived;
	public Transform exitWarning;
	public GUIStyle mapText;
	public Transform[] taxiReturns;
	public Texture2D [] photoTex;
	/// <summary>
	/// The highest photo number. Temp files are numbered 1..MAXPHOTO and photoTex has MAXPHOTO+1
	/// slots.
	/// </summary>
	public int MAXPHOTO = 50;
	public bool deletedOne = false;
	public bool reorderingPhotos = false;
	public int leftToReorder;
	public bool showingPalms;
	public Transform help;
	public Transform helpButton;
	public Transform deleteWarning;
	public Transform teleWarning;

	public Transform chatDonMiguel;
	public Transform chatSofia;
	public Transform chatSoccer;
	public Transform chatDaughter;
	public Transform chatBarGirl;
	public Transform chatBarGuy;
	public Transform chatEuro;
	public Transform chatStoryteller;
	public Transform chatAldo;
	public string [] myIntro;
	public int percTown = 0;
	public int percRural = 0;
	public int whichMap;
	public float [] hasVisited;
	public bool somethingDeleted;
	public bool firstTimeDesc;
	
	/// <summary>
	/// Kept between 1 and 9 by the +/- keys in Update. applyLighting has one table row per level.
	/// </summary>
	public int brightness = 5;
	/// <summary>
	/// Seven light values: entries 0 and 1 go to M1 and M2, 2 to 4 to the ambient RGB, 5 to P1, and
	/// 6 to P2. Entry 6 is also the level the personal light fades back up to.
	/// </summary>
	public float[] baseLighting;
	public Transform M1;
	public Transform M2;
	public Transform P1;
	public Transform P2;
	/// <summary>
	/// The personal light rises by deltaTime/eyeAdjInc and falls twice as fast. With 10, that is
	/// 0.1 and 0.2 intensity per second.
	/// </summary>
	public float eyeAdjInc = 10;
	
	public int filenumber;
	public string dirTemp;
	public string dirExp;
	
	//achievements
	public bool ACH_BRUJO;
	public bool ACH_DROPPED;
	public bool ACH_MANNERS;
	public bool ACH_PALM;
	public bool ACH_CHANGE;
	public bool ACH_OOBE;

	//big picture mode
	public bool SteamOverlay;
	
	// Use this for initialization
	public virtual void Start () {
		
		// On macOS players and the macOS editor, both photo folders sit one directory higher
		// relative to Application.dataPath. A number and ".jpg" are appended to these prefixes.
		if(Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer)
		dirTemp = "/../../cameraTemp/photo";
		else
		dirTemp = "/../cameraTemp/photo";
		
		if(Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer)
		dirExp = "/../../export/photo";
		else
		dirExp = "/../export/photo";
		
		// Puts the game in free play with no photos counted, whatever values were serialized.
		state = 0;
		attacked = false;
		betweenLevels = false;
		photoNum = 0;
		showPhoto = 0;
		// These defaults equal the brightness 5 row in applyLighting, so a new game starts at the
		// level that brightness holds.
		baseLighting = new float[7];
		baseLighting[0] = .03f;
		baseLighting[1] = .07f;
		baseLighting[2] = .12f;
		baseLighting[3] = .11f;
		baseLighting[4] = .14f;
		baseLighting[5] = .55f;
		baseLighting[6] = .37f;
		// A new game schedules the run reminder and removes leftover temp photos. A continued game
		// reapplies lighting after half a second instead.
		if(newGame)
		{
		runReminder = Time.time+runWait;
		// Walks files 1 through MAXPHOTO (50 by default), checking each one exists before deleting
		// it.
		for(int i = 1; i<MAXPHOTO+1; i++)
		if(System.IO.File.Exists((Application.dataPath+dirTemp+i)+".jpg"))
		System.IO.File.Delete((Application.dataPath+dirTemp+i)+".jpg");
		}
		else {
			Invoke("applyLighting",.5f);
		}
		// The dust starts off with dustOn false and dustNext at 0. The first area-0 frame of
		// Update therefore turns dust on.
		dustBlow.particleEmitter.emit = false;
		garbage.particleSystem.Stop();
		Time.timeScale = 1;
		// The first flicker comes at a random time between 0 and eFlickOnTime seconds.
		eFlickNext = Random.value*eFlickOnTime;
		UIcam.camera.depth = 20;
		taxiCam.gameObject.SetActive(false);
		if(Application.platform == RuntimePlatform.WindowsPlayer)
		Debug.Log ("windows");
		
		if(Application.platform == RuntimePlatform.OSXPlayer)
		Debug.Log ("mac");
		
		if(Application.platform == RuntimePlatform.OSXEditor)
		print ("editor");
		
		mapCam.camera.enabled = false;
		// updateTodo first runs after 300 seconds, then every 500 seconds.
		InvokeRepeating("updateTodo", 300f,500);
		
		CBG.gameObject.SetActive(false);
		Invoke("introSong",3);
		
		exitWarning.gameObject.SetActive(false);
		help.gameObject.SetActive(false);
		teleWarning.gameObject.SetActive(false);
		deleteWarning.gameObject.SetActive(false);
		
		chatDonMiguel.gameObject.SetActive(false);
		chatSofia.gameObject.SetActive(false);
		chatSoccer.gameObject.SetActive(false);
		chatDaughter.gameObject.SetActive(false);
		chatBarGirl.gameObject.SetActive(false);
		chatBarGuy.gameObject.SetActive(false);
		chatEuro.gameObject.SetActive(false);
		chatStoryteller.gameObject.SetActive(false);
		chatAldo.gameObject.SetActive(false);
		
		// photoTex is rebuilt as MAXPHOTO+1 empty slots, so textures from an earlier session are
		// dropped here.
		photoTex = new Texture2D[MAXPHOTO+1];
		
		// Index 0 is empty and indices 1 to 9 match the NH.whoNarr values that unpause checks.
		// unpause rewrites an entry with its repeat-visit text.
		myIntro = new string[10];
		myIntro[0]=string.Empty;
		myIntro[1]="You find a place to chat with the brujo, Don Miguel.";
		myIntro[2]="You chat with the kid.";
		myIntro[3]="You sit down to chat with a tourist, Aldo.";
		myIntro[4]="You chat with the tourist.";
		myIntro[5]="You find a place to chat with the nurse.";
		myIntro[6]="You crouch down to chat with the child.";
		myIntro[7]="You sit down to chat with the woman on the bench.";
		myIntro[8]="You chat with the young woman outside the house.";
		myIntro[9]="You chat with the man you met.";
		
		// Only the first of the four entries starts as visited (1).
		hasVisited = new float[4];
		hasVisited[0]=1;
		hasVisited[1]=0;
		hasVisited[2]=0;
		hasVisited[3]=0;
		
		taxiDecal[0].gameObject.SetActive(false);
		taxiDecal[1].gameObject.SetActive(false);
		taxiDecal[2].gameObject.SetActive(false);
		taxiDecal[3].gameObject.SetActive(false);
		
	}
	
	// Update is called once per frame
	public virtual void Update () {

		
		// Free play. The block guarded by gameEnding covers crouching, the map, journal and hint
		// keys; the movement speed, pause, brightness, flashlight and particle code after it runs
		// even while the game is ending.
		if(state == 0){
			if(!gameEnding)
			{
				// This keeps requesting tutorial entry 7 every frame until the player runs (ran
				// becomes true when sprinting uncrouched).
				if(Time.time > runReminder && !ran)
				tutorial.tryShow[7]=true;
			// C, Space or joystick button 11 toggle crouching, but Space can only stand the player
			// up. Pressing Space while standing falls through both branches.
			if(Input.GetKeyDown(KeyCode.C) ||  Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.JoystickButton11))
			{
				// Standing lifts the player one unit before restoring the Y scale of 1.277367, and
				// only happens if the scroll wheel is not moving up this frame.
				if(crouching && Input.GetAxis("Mouse ScrollWheel") <= 0)
				{
					crouching = false; //stop crouching
					var newPos = PLAYER.transform.position;
					newPos.y = PLAYER.transform.position.y+1;
					PLAYER.transform.position = newPos;
					newPos = PLAYER.transform.localScale;
					newPos.y =  1.277367f;
					PLAYER.transform.localScale= newPos;
				}
				else if(!Input.GetKeyDown(KeyCode.Space))
				{
					// Crouching squashes the Y scale to 0.6 without moving the player. crouched
					// stays true from then on as a record that the player has crouched.
					var newPos = PLAYER.transform.localScale;
					newPos.y = 0.6f;
					PLAYER.transform.localScale = newPos;
					crouching = true;
					crouched = true;
				}
					
			}
			
			
			if(Input.GetKeyUp(KeyCode.H))
			tutorial.tryShow[70]=true;
			
			// The map opens on Tab release or R press, and the journal on J or the middle mouse
			// button. Both only switch state here; Update lays out the view from the next frame
			// on.
			if(Input.GetKeyUp(KeyCode.Tab) || Input.GetKeyDown(KeyCode.R))
			{
					state = 1;
				whichPause = 5;
			}
			if(Input.GetKeyDown(KeyCode.J) || Input.GetMouseButtonDown(2))
			{
				state = 1;
				whichPause = 6;//journal
				tutorial.tutText[59] = "[J]"; //TUTORIAL
			}
			
			// The head-bob animation plays only while an arrow key or WASD is held.
			if(Input.GetKey("up") || Input.GetKey("down") || Input.GetKey("left") || Input.GetKey("right") || Input.GetKey("w") || Input.GetKey("a") || Input.GetKey("s") || Input.GetKey("d"))
			{
				PC.animation.enabled = true;
			}
			else
			{
				PC.animation.enabled = false;
			}
			
			// justDropped is cleared after one use, so CBG is shown once per drop.
			if(justDropped)
			{
				if(CBG!=null)
				CBG.gameObject.SetActive(true);
				justDropped = false;
			}
          
			
			}


			// Sprinting needs Shift, joystick button 5 or the right mouse button, and gives 7 only
			// when not crouching. Every other case gives 3 with the bob at half speed. The same
			// value caps forward, backward and sideways motion.
			float speed = 0;
			
			if(Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.JoystickButton5) || Input.GetMouseButton(1))
			{
				if(!crouching)
				{
					speed = 7;
					PC.animation["headBob"].speed = 1;
					ran = true;
				}
				else
				{
				speed = 3;
				PC.animation["headBob"].speed = 0.5f; //slower
				}
			}
			else
			{
				speed = 3;
				PC.animation["headBob"].speed = 0.5f; //slower
			}
			motor.movement.maxForwardSpeed = speed;
			motor.movement.maxBackwardsSpeed = speed;
			motor.movement.maxSidewaysSpeed = speed;
			
          
			// SteamOverlay pauses just like the keys. During the ending, whichPause 7 is used so
			// OnGUI draws the end pause overlay instead of the normal menu.
			if(Input.GetKeyUp("escape") || Input.GetKeyDown(KeyCode.P) || Input.GetKeyDown(KeyCode.JoystickButton9) || SteamOverlay)
			{
				
				state = 1;
				if(!gameEnding)
				whichPause = 0;
				else
				whichPause = 7; //end game
			}

			// Each press moves one step and is clamped to 1..9 before the light table is
			// reapplied. For example, pressing minus at 1 stays at 1.
			if(Input.GetKeyUp("-"))
			{
				brightness--;
				if(brightness<1)
				brightness = 1;
				applyLighting();
			}
			else if(Input.GetKeyUp("=") || Input.GetKeyUp("+"))
			{
				brightness++;
				if(brightness>9)
				brightness = 9;
				applyLighting();
			}

			// In play the cursor is hidden and locked every frame, and the pause UI root is turned
			// off.
			Screen.showCursor = false;
			Screen.lockCursor = true;
			UIroot.gameObject.SetActive(false);
			
			photoCam.camera.enabled = false;
			
			// With the flashlight on, the personal light fades at 0.2 per second. From 0.37 it
			// reaches about zero in under two seconds. With it off, the light climbs at 0.1 per
			// second back toward baseLighting[6].
			if(hasFlashlight)
			{
				if(Input.GetKeyUp("f"))
				{
					if(flashlightOn)
					flashlightOn = false;
					else if(!flashlightOn)
					flashlightOn = true;
				}
				if(flashlightOn)
				{
				flashBulb.light.enabled = true;
				if(personalLight.light.intensity>0)
				personalLight.light.intensity= personalLight.light.intensity-Time.deltaTime/(eyeAdjInc/2);
				}
				else
				{
				flashBulb.light.enabled = false;
				if(personalLight.light.intensity<baseLighting[6])
				personalLight.light.intensity= personalLight.light.intensity+Time.deltaTime/eyeAdjInc;
				}
			}
			
			//Alteraciones de partículas
			if(particleArea == 0)
			{
				// Dust alternates between phases. Random.Range with integers excludes the upper
				// bound, so an on phase lasts 5 to 9 seconds and an off phase 20 to 39. The wind
				// sound starts only when a phase turns on.
				if(Time.time > dustNext)
				{
					if(dustOn)
					{
						dustBlow.particleEmitter.emit = false;
						garbage.particleSystem.Stop();
						dustTimer = Random.Range(20,40);
						dustOn = false;
					}
					else
					{
						dustBlow.particleEmitter.emit = true;
						garbage.particleSystem.Play();
						ambientStrongWind.audio.Play();
						dustTimer = Random.Range(5,10);
						
						dustOn = true;
					}
					
					dustNext = Time.time+dustTimer;
					
				}
				// The bug particles are stopped in areas 0 and 2 and left alone in area 1.
				bugBlow.particleSystem.Stop();
			}
			else if(particleArea == 1)
			{
				dustBlow.particleEmitter.emit = false;
			}
			else if(particleArea == 2)
			{
				dustBlow.particleEmitter.emit = false;
				bugBlow.particleSystem.Stop();
			}


		}
		else if(state == 1){
			
			// Time freezes while paused, except during a photo export, which keeps time running.
			if(!pictureExporting)
			Time.timeScale = 0;
				
			Screen.showCursor = true;
			Screen.lockCursor = false;
			// Map, journal and end-game pauses skip the UI root and the photo and taxi layouts
			// entirely.
			if(whichPause!=5 && whichPause!=6 && whichPause!=7)
			{
			UIroot.gameObject.SetActive(true);
			
			if(whichPause==0)
			{
				dialogue.gameObject.SetActive(false);
				quitter.gameObject.SetActive(true);
				charFace.gameObject.SetActive(false);
				arrowRightBlink.gameObject.SetActive(false);
				expPhoto.gameObject.SetActive(true);
				deleteAll.gameObject.SetActive(true);
				deleteThis.gameObject.SetActive(true);
				helpButton.gameObject.SetActive(true);
				RTB.gameObject.SetActive(true);
			}
			else if(whichPause==1)
			{
				dialogue.gameObject.SetActive(true);
				quitter.gameObject.SetActive(false);
				charFace.gameObject.SetActive(true);
				expPhoto.gameObject.SetActive(false);
				deleteAll.gameObject.SetActive(false);
				deleteThis.gameObject.SetActive(false);
				helpButton.gameObject.SetActive(false);
				RTB.gameObject.SetActive(false);
				if(!stopFlashing)
				arrowRightBlink.gameObject.SetActive(true);
				else
				arrowRightBlink.gameObject.SetActive(false);
				
			}

			
			// Every layout except the taxi is the photo browser. Its close camera, arrows and
			// instructions are shown and every taxi button is hidden.
			if(whichPause!=4){
				UIcameraClose.gameObject.SetActive(true);
			photoCam.camera.enabled = true;
			// showPhoto wraps within 1..photoNum. With 3 photos, stepping right from 3 gives 4,
			// which becomes 1, and stepping left from 1 gives 0, which becomes 3.
			if(showPhoto>photoNum)showPhoto = 1;
			if(showPhoto<1)showPhoto = photoNum;
			continuer.gameObject.SetActive(true);
			arrowLeft.gameObject.SetActive(true);
			arrowRight.gameObject.SetActive(true);
			instructions.gameObject.SetActive(true);
			leaveTaxi.gameObject.SetActive(false);
			goDTTaxi.gameObject.SetActive(false);
			goJuliaTaxi.gameObject.SetActive(false);
			goOtherSideTaxi.gameObject.SetActive(false);
			goDevilTaxi.gameObject.SetActive(false);
			goLagunaTaxi.gameObject.SetActive(false);
			goRetreatTaxi.gameObject.SetActive(false);
				// Left/down/A/S go back and right/up/D/W go forward. Only the backward keys stop
				// the blinking arrow here; photoRight stops it when photos exist.
				if(Input.GetKeyDown("left") || Input.GetKeyDown("down") || Input.GetKeyDown("a") || Input.GetKeyDown("s"))
				{
					stopFlashing = true;
					photoLeft();
				}
				else if(Input.GetKeyDown("right")  || Input.GetKeyDown("up") || Input.GetKeyDown("d") || Input.GetKeyDown("w"))
				photoRight();
			}
			else
			{
				// The taxi layout shows the dialogue with the "Where to?" prompt and a button per
				// destination.
				stopFlashing = true;
				UIcameraClose.gameObject.SetActive(false);
				dialogue.gameObject.SetActive(true);
				quitter.gameObject.SetActive(false);
				charFace.gameObject.SetActive(true);
				photoCam.camera.enabled = true;
				continuer.gameObject.SetActive(false);
				NH.displayPhrase = "Where to?";
				arrowLeft.gameObject.SetActive(false);
				arrowRight.gameObject.SetActive(false);
				instructions.gameObject.SetActive(false);
				expPhoto.gameObject.SetActive(false);
				deleteAll.gameObject.SetActive(false);
				deleteThis.gameObject.SetActive(false);
				helpButton.gameObject.SetActive(false);
				RTB.gameObject.SetActive(false);
				taxiCam.gameObject.SetActive(true);
				taxiCam.camera.depth = 10;
				leaveTaxi.gameObject.SetActive(true);
				// The button whose index equals whichTaxi is hidden; here index 1 hides
				// goJuliaTaxi.
				if(whichTaxi!=1)
				goJuliaTaxi.gameObject.SetActive(true);
				else
				goJuliaTaxi.gameObject.SetActive(false);
				// Index 2 shows one of two buttons: goDTTaxi before doneTrip and goOtherSideTaxi
				// after. If whichTaxi is 2, both are hidden.
				if(whichTaxi!=2)
				{
					if(!doneTrip)
					{
						goDTTaxi.gameObject.SetActive(true);
						goOtherSideTaxi.gameObject.SetActive(false);
					}
					else
					{
						goOtherSideTaxi.gameObject.SetActive(true);
						goDTTaxi.gameObject.SetActive(false);	
					}
				}
				else
				{
					goOtherSideTaxi.gameObject.SetActive(false);
					goDTTaxi.gameObject.SetActive(false);
				}
				// These three destinations also need their unlock flag. Each is hidden when
				// whichTaxi is its own index (5, 3 or 4).
				if(whichTaxi!=5 && canDevil)
				goDevilTaxi.gameObject.SetActive(true);
				else
				goDevilTaxi.gameObject.SetActive(false);
				if(whichTaxi!=3 && canLake)
				goLagunaTaxi.gameObject.SetActive(true);
				else
				goLagunaTaxi.gameObject.SetActive(false);
				if(whichTaxi!=4 && canMed)
				goRetreatTaxi.gameObject.SetActive(true);
				else
				goRetreatTaxi.gameObject.SetActive(false);
			
			}
			}
			else if(whichPause==5)
			{
				// Decals are only switched on here; unpause does not hide them again.
				mapCam.camera.enabled = true;
				if(taxiReveal[0])
				taxiDecal[0].gameObject.SetActive(true);
				if(taxiReveal[1])
				taxiDecal[1].gameObject.SetActive(true);
				if(taxiReveal[2])
				taxiDecal[2].gameObject.SetActive(true);
				if(taxiReveal[3])
				taxiDecal[3].gameObject.SetActive(true);
				
				// A Fire1 press closes the map directly.
				if (Input.GetButtonDown("Fire1"))
				unpause();
			}
			else if(whichPause==6)
			{
				journalCam.camera.enabled = true;
				canvas.gameObject.SetActive(true);
			}
			
			// Any pause or view key closes the overlay. State 0 opened it in the frame before, so
			// the key that opened it does not close it. The taxi layout (4) ignores these keys
			// until a destination is chosen.
			if(Input.GetKeyUp("escape") || Input.GetKeyUp(KeyCode.Tab) || Input.GetKeyDown(KeyCode.R) || Input.GetKeyDown(KeyCode.J) || Input.GetMouseButtonDown(2) || Input.GetKeyDown(KeyCode.P) || Input.GetKeyDown(KeyCode.JoystickButton9)){
				
				if(whichPause!=4)
				unpause();//won't do it if waiting for answer from taxi
				}
			
		}
		else if(state == 4)
		{
			// State 4 returns to the pause menu on the very next frame.
			state = 1;//back to pause menu from results
		}
		
		// The bulb flicker runs in every state. It relies on Time.time, which is scaled, so it
		// stops while time is frozen by a pause.
		if(eFlickState == 0)
		{
			if(Time.time>eFlickNext)
			{
				houseBulb.gameObject.SetActive(false);
				eFlickState = 1;
				eFlickNext = Time.time + Random.value*eFlickOffTime;
			}
		}
		else if(eFlickState == 1)
		{
			if(Time.time>eFlickNext)
			{
				houseBulb.gameObject.SetActive(true);
				eFlickState = 0;
				eFlickNext = Time.time + Random.value * eFlickOnTime;
			}
		}
		
	}
	
	
	
	/// <summary>
	/// Plays the player's AudioSource only if one is present. Start invokes this three seconds in.
	/// </summary>
	public virtual void introSong()
	{
		if(PLAYER.gameObject.GetComponent(typeof(AudioSource)) as AudioSource!=null)
		PLAYER.audio.Play();
	}
	
	/// <summary>
	/// Each call moves two chains forward one step, because every check comes before its own set.
	/// Starting from all false: the first call sets 3 and 11, the second sets 6 and 12, and the
	/// third sets 15.
	/// </summary>
	public virtual void updateTodo()
	{
		if(todoDone[3]==true)
		todoDone[6]=true;
		
		todoDone[3]=true;
		
		if(todoDone[12]==true)
		todoDone[15]=true;
		
		if(todoDone[11]==true)
		todoDone[12]=true;
		
		todoDone[11]=true;
		
	}
	
	/// <summary>
	/// A red full-screen box is drawn whenever attacked is set, on top of any pause.
	/// </summary>
	public virtual void OnGUI()
	{
			if(attacked){
			GUI.Box(new Rect(0,0,Screen.width,Screen.height), "",redScreen);
			
			
			}
		if(whichPause == 7)
		GUI.Box(new Rect(0,0,Screen.width,Screen.height), "PAUSED",endPause);
		
		
		// The map overlay text reports the two percentage fields, percTown and percRural.
		if(whichPause == 5)
        {
            string mapInfo=null;
            float percMapCov = 0;
            for(i=0; i<(mapCover.Length); i++)
            {
                if(!mapCover[i])
                percMapCov+=1;
            }
            mapInfo = percTown+"% of Cachiche map and "+percRural+"% of maps of outside of town uncovered\n";
            
            GUI.Box(new Rect(0,0, Screen.width,Screen.height), mapInfo,mapText);
        }
		
	}
	
	/// <summary>
	/// Hides every warning and chat panel and restores time and free play. Callers include the exit
	/// keys, the map click, photo stepping and returnToJulia.
	/// </summary>
	public virtual void unpause()
	{
			exitWarning.gameObject.SetActive(false);
		help.gameObject.SetActive(false);
		teleWarning.gameObject.SetActive(false);
		deleteWarning.gameObject.SetActive(false);
		
		chatDonMiguel.gameObject.SetActive(false);
		chatSofia.gameObject.SetActive(false);
		chatSoccer.gameObject.SetActive(false);
		chatDaughter.gameObject.SetActive(false);
		chatBarGirl.gameObject.SetActive(false);
		chatBarGuy.gameObject.SetActive(false);
		chatEuro.gameObject.SetActive(false);
		chatStoryteller.gameObject.SetActive(false);
		chatAldo.gameObject.SetActive(false);
			Time.timeScale = 1;
			state = 0;
			
			// The character camera stays on when leaving the taxi layout (4).
			if(whichPause!=4)
			charCam.camera.enabled = false;
			
			// Setting 3 means no later check in this method sees 4, and none of the pause layouts
			// in Update match it.
			whichPause = 3;


			mapCam.camera.enabled = false;
			canvas.gameObject.SetActive(false);
			journalCam.camera.enabled = false;
			//need to find out who we're talking to here so we can remind the player when they pause
			if(NH.whoNarr==1)
			myIntro[1]="You sit down again to chat with el brujo.";
			else if(NH.whoNarr==2)
			myIntro[2]="You chat again with the storyteller.";
			else if(NH.whoNarr==3)
			myIntro[3]="You sit down again to chat with Aldo.";
			else if(NH.whoNarr==4)
			myIntro[4]="You sit down again to chat with the European tourist.";
			else if(NH.whoNarr==5)
			myIntro[5]="You find another place to chat with Sofia again.";
			else if(NH.whoNarr==6)
			myIntro[6]="You crouch down to chat with Oscar again.";
			else if(NH.whoNarr==7)
			myIntro[7]="You sit down to chat with the daughter of the witch Julia again.";
			else if(NH.whoNarr==8)
			myIntro[8]="You again show Lilian your photos.";
			else if(NH.whoNarr==9)
			myIntro[9]="You show Daniel your photos again.";
			
			// The chain above must run before whoNarr is cleared, because it reads whoNarr to swap
			// the matching myIntro line for its repeat-visit wording.
			NH.whoNarr=0;
			NH.phraser = null;
			tutorial.tryShow[80]=true;
	}
	
	/// <summary>
	/// When maxPics is above zero, each step adds one to picsSeen, and the step that takes it past
	/// maxPics unpauses instead of advancing. With maxPics 3, three steps advance and the fourth
	/// ends the pause and resets the counters.
	/// </summary>
	public virtual void photoRight()
	{

			//TUTORIAL
			if(maxPics>0)
			{
			picsSeen++;
			if(picsSeen>Mathf.Abs(maxPics))doneLooking = true;
			}
			if(doneLooking)
			{
				doneLooking=false;
				tutorial.tryShow[9] = true;
				maxPics= 0;
				picsSeen= 0;
				
				unpause();
			}
			else
			{
				// No bounds check here; Update wraps showPhoto into 1..photoNum on the next paused
				// frame.
				showPhoto++;
				if(photoNum>0)
				stopFlashing = true;
			}
			
	}
	
	/// <summary>
	/// A step back takes one off picsSeen during the tutorial count, so going left delays the end
	/// of the tutorial rather than bringing it closer.
	/// </summary>
	public virtual void photoLeft()
	{
			//TUTORIAL

			if(maxPics>0)
			{
			picsSeen--;
			if(picsSeen>Mathf.Abs(maxPics))doneLooking = true;
			}
			if(doneLooking)
			{
				doneLooking=false;
				tutorial.tryShow[9] = true;
				maxPics= 0;
				picsSeen= 0;
				
				unpause();
			}
			else
			showPhoto--;
	}
	
	/// <summary>
	/// Tests the renderer's axis-aligned bounds against the six frustum planes. It returns true
	/// even for an occluded object.
	/// </summary>
	public static bool IsRenderedFrom(Renderer renderer, Camera camera){
        // renderの境界ボリュームが与えられたカメラ内に入っているかどうかを返します
        Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
        return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
    }
	
	
	/// <summary>
	/// Copies the displayed temp photo's bytes into the export folder. Nothing happens if that temp
	/// file is absent.
	/// </summary>
	public virtual void pictureExport()
	{
				if(System.IO.File.Exists((Application.dataPath+dirTemp+showPhoto)+".jpg"))
				{
					byte[] tempPhoto = System.IO.File.ReadAllBytes((Application.dataPath+dirTemp+showPhoto)+".jpg");
					
					filenumber = showPhoto;
					testFileNumber();
					
					System.IO.File.WriteAllBytes((Application.dataPath+dirExp+filenumber)+".jpg", tempPhoto);
				}
		
	}
	
	/// <summary>
	/// Keeps adding one until the export name is free. With showPhoto 3 and exported 3 and 4
	/// already present, it settles on 5. Each taken number costs one level of recursion.
	/// </summary>
	public virtual void testFileNumber()
	{
		if(System.IO.File.Exists((Application.dataPath+dirExp+filenumber)+".jpg"))
		{
			filenumber++;
			testFileNumber();
		}
	}
	
	/// <summary>
	/// Resets the counters before anything else. When no "photo(clone)" object is found, every slot
	/// 0..MAXPHOTO is cleared and its file deleted. File.Delete does not throw for a file that is
	/// not there.
	/// </summary>
	public virtual void deleteAllPhotos()
	{
			showPhoto=0;
			photoNum=0;
			
			if(GameObject.Find("photo(clone)")==null)
			{
				for(int i=0; i<=MAXPHOTO; i++)
				{
					Destroy(photoTex[i]);
					System.IO.File.Delete((Application.dataPath+dirTemp+i)+".jpg");
				}
				deleteWarning.gameObject.SetActive(false);
				
			}
			else
			{
			Destroy(GameObject.Find("photo(clone)"));
			deleteAllPhotos();
			todoDone[10]=true;
			somethingDeleted = true;
			}
	}
	
	/// <summary>
	/// Shifts each texture after showPhoto down one slot, so slot 50 stays as it was. With 5 photos
	/// and photo 2 showing, leftToReorder is 3, which leaves the reordering to whatever watches
	/// reorderingPhotos.
	/// </summary>
	public virtual void deleteThisPhoto()
	{
				deletedOne = true;
				
				reorderingPhotos = true;
				leftToReorder = photoNum-showPhoto;
				for(int i=showPhoto; i<MAXPHOTO; i++)
				{
					photoTex[i] = photoTex[i+1];//this process needs to be waited on
				}
				todoDone[10]=true;
	}
	
	/// <summary>
	/// Moves the player to the nearest taxiReturns point and unpauses. A point must be closer than
	/// 5000 units to win, and if none is, point 0 is used.
	/// </summary>
	public virtual void returnToJulia()
	{
				var closest = 0;
		float distance = 5000;
		float displacement;//holder
		for (i=0; i<(taxiReturns.Length); i++)
		{
   			displacement = Vector3.Distance(taxiReturns[i].transform.position, PLAYER.transform.position);
    		if (displacement < distance)
   			{
        	closest = i;
        	distance = displacement;
    		}
		}
		PLAYER.transform.position = taxiReturns[closest].transform.position;
		
		unpause();
	}
	
	/// <summary>
	/// The exit, help, delete and teleport panels are mutually exclusive: each show method hides
	/// the other three.
	/// </summary>
	public virtual void quitWarning()
	{
		exitWarning.gameObject.SetActive(true);
		cancelDelete();
		closeHelp();
		cancelTele();
	}
	
	public virtual void cancelWarning()
	{
		exitWarning.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Opening help closes the other three panels.
	/// </summary>
	public virtual void showHelp()
	{
		help.gameObject.SetActive(true);
		cancelWarning();
		cancelDelete();
		cancelTele();
	}
	
	public virtual void closeHelp()
	{
		help.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Opening the delete warning closes the other three panels.
	/// </summary>
	public virtual void showDeleteWarning()
	{
		deleteWarning.gameObject.SetActive(true);
		cancelWarning();
		closeHelp();
		cancelTele();
	}
	public virtual void cancelDelete()
	{
		deleteWarning.gameObject.SetActive(false);
	}
	/// <summary>
	/// Opening the teleport warning closes the other three panels.
	/// </summary>
	public virtual void showTeleWarning()
	{
		teleWarning.gameObject.SetActive(true);
		cancelWarning();
		closeHelp();
		cancelDelete();
	}
	
	public virtual void cancelTele()
	{
		teleWarning.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Each ok method hides only its own chat panel. unpause hides them all at once.
	/// </summary>
	public virtual void okDonMiguel()
	{
		chatDonMiguel.gameObject.SetActive(false);
	}
	public virtual void okSofia()
	{
		chatSofia.gameObject.SetActive(false);
	}
	public virtual void okSoccer()
	{
		chatSoccer.gameObject.SetActive(false);
	}
	public virtual void okDaughter()
	{
		chatDaughter.gameObject.SetActive(false);
	}
	public virtual void okBarGirl()
	{
		chatBarGirl.gameObject.SetActive(false);
	}
	public virtual void okBarGuy()
	{
		chatBarGuy.gameObject.SetActive(false);
	}
	public virtual void okEuro()
	{
		chatEuro.gameObject.SetActive(false);
	}
	public virtual void okStoryteller()
	{
		chatStoryteller.gameObject.SetActive(false);
	}
	public virtual void okAldo()
	{
		chatAldo.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Shows the level through tutorial entry 79, then loads that level's row. A brightness outside
	/// 1..9 keeps whatever the array already held.
	/// </summary>
	public virtual void applyLighting()
	{
		tutorial.tutText[79]="Brightness: "+brightness;
		tutorial.tryShow[79] = true;
		if(brightness == 1)
		{
			baseLighting[0] = .01f;
			baseLighting[1] = .01f;
			baseLighting[2] = 0;
			baseLighting[3] = 0;
			baseLighting[4] = 0;
			baseLighting[5] = .35f;
			baseLighting[6] = .24f;
		}
		else if(brightness == 2)
		{
			baseLighting[0] = .015f;
			baseLighting[1] = .025f;
			baseLighting[2] = .03f;
			baseLighting[3] = .025f;
			baseLighting[4] = .035f;
			baseLighting[5] = .4f;
			baseLighting[6] = .27f;
		}
		else if(brightness == 3)
		{
			baseLighting[0] = .02f;
			baseLighting[1] = .04f;
			baseLighting[2] = .06f;
			baseLighting[3] = .055f;
			baseLighting[4] = .07f;
			baseLighting[5] = .45f;
			baseLighting[6] = .3f;
		}
		else if(brightness == 4)
		{
			baseLighting[0] = .025f;
			baseLighting[1] = .055f;
			baseLighting[2] = .09f;
			baseLighting[3] = .085f;
			baseLighting[4] = .115f;
			baseLighting[5] = .5f;
			baseLighting[6] = .335f;
		}
		else if(brightness == 5)
		{
			baseLighting[0] = .03f;
			baseLighting[1] = .07f;
			baseLighting[2] = .12f;
			baseLighting[3] = .11f;
			baseLighting[4] = .14f;
			baseLighting[5] = .55f;
			baseLighting[6] = .37f;
		}
		else if(brightness == 6)
		{
			baseLighting[0] = .035f;
			baseLighting[1] = .085f;
			baseLighting[2] = .15f;
			baseLighting[3] = .14f;
			baseLighting[4] = .175f;
			baseLighting[5] = .6f;
			baseLighting[6] = .4f;
		}
		else if(brightness == 7)
		{
			baseLighting[0] = .04f;
			baseLighting[1] = .1f;
			baseLighting[2] = .18f;
			baseLighting[3] = .165f;
			baseLighting[4] = .21f;
			baseLighting[5] = .65f;
			baseLighting[6] = .43f;
		}
		else if(brightness == 8)
		{
			baseLighting[0] = .045f;
			baseLighting[1] = .115f;
			baseLighting[2] = .21f;
			baseLighting[3] = .19f;
			baseLighting[4] = .245f;
			baseLighting[5] = .7f;
			baseLighting[6] = .46f;
		}
		else if(brightness == 9)
		{
			baseLighting[0] = .05f;
			baseLighting[1] = .13f;
			baseLighting[2] = .24f;
			baseLighting[3] = .22f;
			baseLighting[4] = .28f;
			baseLighting[5] = .75f;
			baseLighting[6] = .5f;
		}
		
		// The first two values are light intensities, the next three form the ambient colour, and
		// the last two drive P1 and P2.
		M1.light.intensity = baseLighting[0];
		M2.light.intensity = baseLighting[1];
		RenderSettings.ambientLight=new Color(baseLighting[2],baseLighting[3],baseLighting[4]);
		P1.light.intensity = baseLighting[5];
		// P2 is set only with the flashlight off, so the fade in Update keeps control while it is
		// on.
		if(!flashlightOn)
		P2.light.intensity = baseLighting[6];
	}
	
	/// <summary>
	/// Fills references by object name. GameObject.Find sees only active objects, and a missing one
	/// makes the .transform access throw. Chat panels and warnings must therefore still be active
	/// when this runs, since Start hides them.
	/// </summary>
	public virtual void Main()
	{
		houseBulb = GameObject.Find("houseBulb").transform;
		PLAYER = GameObject.Find("PLAYER").transform;
		UIroot = GameObject.Find("UI Root").transform;
		photoCam = GameObject.Find("photoCam").transform;
		dustBlow = GameObject.Find("dustBlow").transform;
		garbage = GameObject.Find("blowinggarbage").transform;
		ambientStrongWind = GameObject.Find("ambientStrongWind").transform;
		// motor is only assigned here, so the speed code in Update needs Main to have run first.
		motor = PLAYER.gameObject.GetComponent(typeof(CharacterMotor)) as CharacterMotor;
		PC = GameObject.Find("playerCam").transform;
		personalLight = GameObject.Find("personalLight").transform;
		dialogue = GameObject.Find("journal").transform;
		quitter = GameObject.Find("quit").transform;
		charFace = GameObject.Find("charFace").transform;
		charCam = GameObject.Find("charCam").transform;
		taxiCam = GameObject.Find("taxiCam").transform;
		UIcameraClose = GameObject.Find("UIcameraClose").transform;
		leaveTaxi = GameObject.Find("leaveTaxi").transform;
		goDTTaxi = GameObject.Find("goDTTaxi").transform;
		goJuliaTaxi = GameObject.Find("goJuliaTaxi").transform;
		goOtherSideTaxi = GameObject.Find("goOtherSideTaxi").transform;
		goDevilTaxi = GameObject.Find("goDevilTaxi").transform;
		goLagunaTaxi = GameObject.Find("goLagunaTaxi").transform;
		goRetreatTaxi = GameObject.Find("goRetreatTaxi").transform;
		continuer = GameObject.Find("continue").transform;
		arrowLeft = GameObject.Find("arrowLeft").transform;
		arrowRight = GameObject.Find("arrowRight").transform;
		instructions = GameObject.Find("instructions").transform;
		mainScriptObject = GameObject.Find("mainScriptObject").transform;
		NH = mainScriptObject.GetComponent(typeof(narrativeHolder)) as narrativeHolder;
		arrowRightBlink = GameObject.Find("OverlayFlash").transform;
		tutorial = gameObject.GetComponent(typeof(tutorialScript)) as tutorialScript;
		expPhoto = GameObject.Find("expPhoto").transform;
		deleteAll = GameObject.Find("deleteAll").transform;
		deleteThis = GameObject.Find("deleteThis").transform;
		bugBlow = GameObject.Find("bugBlow").transform;
		windy = GameObject.Find("windy").transform;
		RTJ = GameObject.Find("returnToJulia").transform;
		RTB = GameObject.Find("returnToBeginning").transform;
		map = GameObject.Find("map").transform;
		mapCam = GameObject.Find("mapCam").transform;
		canvas = GameObject.Find("Canvas").transform;
		journalCam = GameObject.Find("canvasCam").transform;
		CBG = GameObject.Find("CameraBarGuy").transform;
		PPX = gameObject.GetComponent(typeof(PlayerPrefsX)) as PlayerPrefsX;
		exitWarning = GameObject.Find("exitWarning").transform;
		help = GameObject.Find("help").transform;
		helpButton = GameObject.Find("helpButton").transform;
		deleteWarning = GameObject.Find("deleteWarning").transform;
		teleWarning = GameObject.Find("teleWarning").transform;
		chatDonMiguel = GameObject.Find("chatDonMiguel").transform;
		chatSofia = GameObject.Find("chatSofia").transform;
		chatSoccer = GameObject.Find("chatSoccer").transform;
		chatDaughter = GameObject.Find("chatDaughter").transform;
		chatBarGirl = GameObject.Find("chatBarGirl").transform;
		chatBarGuy = GameObject.Find("chatBarGuy").transform;
		chatEuro = GameObject.Find("chatEuro").transform;
		chatStoryteller = GameObject.Find("chatStoryteller").transform;
		chatAldo = GameObject.Find("chatAldo").transform;
		M1 = GameObject.Find("moon1hardshadow").transform;
		M2 = GameObject.Find("moon2").transform;
		P1 = GameObject.Find("bulblight").transform;
		// P2 and personalLight are the same scene object, so applyLighting and the flashlight fade
		// both act on one light.
		P2 = GameObject.Find("personalLight").transform;
	}
	
}
