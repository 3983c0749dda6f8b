/*
This particular trigger is used in tandem with Unity's Trigger Collider. It helps create routines that can easily be started, changed, and halted at the appropriate moment.
*/
using UnityEngine; //	Standard Unity code
using System.Collections;	//	For any arrays used

[System.Serializable]
public class myRoutine : MonoBehaviour {
	public int routine;	//	This is the number of the particular routine that is assigned (different numbers account for different and often subsequent NPC activities)
	public int state;	//	The state tells which part of the routine the NPC is in
	public Animator anim;	//	Animator is the animation system for the character, where the NPCs are constantly moving
	public Transform PC;	//	Integral to create the proper distances, the player transform is called
	public float actDistance = 20.0f;	//	This distance is the max distance the player can be from the NPC to kick start the animations, sounds, etc. (i.e. just like when the player is also alrealy close to trigger)
	public float dist;	//	This is the actual distance between the NPC and the player
	public bool interactable;	//	When true, the player can activate the NPC by approaching and pressing mouse or 'e' key
	public interactPerson inter;	//	Here, the "interactPerson" script is called, which refers to the phrase said by the NPC when either facing the player or not facing the player
	public Transform MS;	//	The Main Script is called
	public mainScript main;	//	The "main" script refers to the "mainScript" script
	public narrativeHolder NH;	//	The narrative Holder discerns what can be said by characters and when
	public tutorialScript tutorial;	//	The tutorial script does things in the tutorial when something specific occurs
	public Transform barGuyBar;	//	Barguy is a certain NPC, but this particular object is being used to stop/start the barguy_Routine
	public bool transitioned = false;	//	This improves efficiency, basically whenever something becomes true, it becomes false from the get-go (to negate all loops)
	public NavMeshAgent agent;	//	The NavMeshAgent denotes the the particular NPC is going to be walking independently
	public Transform[] target;	//	The waypoints where the NPC walks
	public Vector3 targetPoint;	//	The name of the point where the NPC is heading
	public float distWP;	//	This is the distance to the waypoint
	public float distInt;	//	This is the distance to the interesting point
	public float hitDist = 1.0f;	//	This is the distatnce to hit the waypoint
	public float intDist = 3.0f;	//	This si the distance to interact with the interesting point
	public Transform toInt;	//	The "interesing point" is the physical location that the NPC walks to and then "does" something interesting
	public int WP;	//	The particular, current waypoint
	public float intTime = 20.0f;	//	This is how long the NPC is going to "do" something interesting at each point
	public float intStop;	//	This is how long until the NPC walks to the next waypoint
	public bool canInt;	//	Believe it or not, not all NPCs can interact with interesting points. This gives the go-ahead to a NPC to act on its interestig point
	public float walkSP = 1.5f;	//	This si the particular speed of the walking animation the NPC does to get from one place to another
	public float intSP = 1.0f;	//	This is the speed of the "interesting" animation
	public string myInt;	//	This is the particular "interesting point" that the NPC is going to act at
	public int whereStop;	//	This dictates where the routine should pause
	public int whereExit;	//	This will dictate where the NPC is able to leave its routine
	// *************************
	// COLLABORATIVE OBJECTS
	// *************************
	// TAXI
	public Transform charCam;	//	Some code screws with the player camera, this instead calls a different camera to move the player around
	public Transform taxiExitSound;	//	This plays the ending sound after a Taxi has gone to a specific place
	public Transform taxiExit_center;	//	If the taxi leaves to the Center of town
	public Transform taxiExit_otherSide;	//	If the taxi leaves to the Other Side of Town
	public Transform taxiExit_devil;	//	if the taxi leaves to the Devil Tree
	public Transform taxiExit_laguna;	//	if the taxi leaves to Laguna Azul
	public Transform taxiExit_retreat;	//	if the taxi leaves to the Retreat Site
	public Transform taxiExit_skeledog;	//	if the taxi leaves after the dog ride
	public Transform taxiExit_southSide;	//	if the taxi leaves to the Town Entrance
	public Transform getInTaxi_otherSide;	//	The Taxi that takes the Player to the Other Side of Town
	public float endFade;	//	This full fade indicates the start of a new scene
	public float fadeTime = 5.0f;	//	The amount of time the fade takes
	public GUIStyle fadeOut;	//	Call upon the appropriate style for the GUI
	public Transform getInTaxi_centerAFTER;	//	After Hector Tells you he got lost (ends up giving a full loop), when the play enters a certain area, this is the auto-generated taxi that takes the player to the center of town
	public Transform taxiCenterAFTER;	//	This is the center of town after Hector has farted around for a while
	public Transform getInTaxi_original;	//	This is the taxi the player already got in to go to the lake
	// BULTO, STONE, SKELETO
	public Transform aimer;	//	This aims for a rigidbody object to make it fall (in the bulto and the skeleton case)
	public float kickDist = 1.0f;	//	Just a close distance for the cow to "detect" something is in front of it
	public float force = 2000.0f;	//	This is the particular "force parameter" to make the bulto or the stone fall from the tree
	public Transform stopper;	//	This destroys old objects, lol
	// NURSE/HIDE-N-SEEK
	public Transform startPoint;	//	This is the starting point for the hide-n-seek section
	// ALDO/FACING
	public Transform pictureTakeCam;	//	This is the camera the plays when the player takes a picture
	public takePicture TP;	//	Uses the appropriate picture script for Peruvian Tourist
	public bool respondedPhoto = false;	//	This is how to determine if a person has responded to the photo shown
	// PEDRO/PHOTO
	public Transform backImagesLake;	//	The images of the past and proper coming of the Retreat-Site
	public Transform playerCam;	//	This also gets rid of the player camera shuffle so the player can control his/her journey
	public Transform taxiInsideIdle;	//	When the taxi is idling at Laguna Azul
	public Transform taxiInsideDrive;	//	When the taxi is driving with Pedro (it's probably the same as the one above, but just in case...)
	// PEDRO/AMBIENT
	public Transform ambient01;
	public Transform ambient02;
	// PEDRO/PRECAUTIONS
	public Transform casaLabel;	//	This is the label that comes up for the CASA ABANDONADA
	public UILabel CL;	//	This is the type of UI Label refering to the casa abandonada
	public Transform lakeLabel;	//	This is the label that comes up for Laguna Azul
	public UILabel LL;	//	This is the type of UI Label associated with laguna azul
	public Transform pedroLabel;	//	This is the label for the "Driver" of the Taxi
	public UILabel PL;	//	This is the type of UI Label for the Pedro
	// LAS RATAS FUERAS (GATOS/DONKEY)
	public Transform[] puppet;	//	This is a very large array that basically counts how many of the "puppets" there are (i.e. the cats and the donkey) and changes their paths properly
	public Animator[] pupAnim;
	public Transform[] pupWpt;	//	This is the proper place that the particular cat is set to
	public NavMeshAgent[] pupAgent;
	// BRUJO'S CONCERN
	public Quaternion myRotation;
	public float turnSpeed = 1.0f;
	public Vector3 targetDir;
	// ORWELL/MONTANA & LA CIUDAD
	public Transform sitTarget;	//	This is where Orwell should be walking toward
	// HAND HOLDING
	public Transform hand;	//	The front side of the palm
	public Transform handBk;	//	The back side of the palm
	// FOR performGESTURES SCRIPT
	public Transform brujo;
	public Transform ND1;	//	Nurse Devil 01
	public Transform ND2;	//	Nurse Devil 02
	public Transform nurse01;
	public Transform nurse02;
	public NavMeshAgent nAgent01;
	public NavMeshAgent nAgent02;
	// OLD MAN CARLOS
	public Transform OMC;	//	Old Man Carlos, duh
	public myRoutine OMCroute;	//	Old man Carlos' routine
	// For the loss of electricity
	public float[] flashTimes = new float[3];
	public float flashDur = 0.1f;
	public float flashOff;
	// For returning to center in "getInTaxi_centerAFTER"
	public Transform returnCenterSound;
	public bool shownPalm = false;
	public eventStates ES;
	//	END FOR performGESURES
	//	The routine's frame: the taxi carries out a ride to its exit, a townsperson walks its waypoints and shows its palm
	public void Update(){
		if(taxiExit_center != null){	//	Only the taxi holds the exits
			// A ride runs in two steps on different frames. The first frame with a nonzero state,
			// including -1000 from taxiExit, unpauses and schedules the exit fadeTime seconds
			// ahead. For example, Time.time 100 and fadeTime 5 give endFade 105. endFade must be 0
			// between rides, or this step is skipped.
			if(state != 0 && endFade == 0){	//	A destination was chosen: the menu ends and the ride begins
				main.unpause();
				endFade = Time.time + fadeTime;
			}
			else if(state != 0 && Time.time > endFade){	//	The ride is over: out at the exit (0 center, 1 other side, 2 devil, 3 laguna, 4 retreat, 5 skeledog, 6 south side)
				Transform[] exits = {taxiExit_center, taxiExit_otherSide, taxiExit_devil, taxiExit_laguna, taxiExit_retreat, taxiExit_skeledog, taxiExit_southSide};
				// States with no entry below, such as -1000 from taxiExit, leave at whereExit,
				// which must index exits (0 to 6).
				int exit = whereExit;
				if(state == 5) exit = 0;
				else if(state == 3 || state == 12) exit = 1;
				else if(state == 9) exit = 2;
				else if(state == 10) exit = 3;
				else if(state == 11) exit = 4;
				PC.position = exits[exit].position;
				taxiExitSound.audio.Play();
				charCam.camera.enabled = false;
				main.taxiCam.gameObject.SetActive(false);
				// Resetting both returns the taxi to idle. If endFade stayed nonzero, the next
				// ride would skip its unpause step.
				state = 0;
				endFade = 0;
			}
			// A taxi never reaches the walking and palm logic below.
			return;
		}
		// dist is refreshed every frame before checkPalm compares it with intDist.
		dist = Vector3.Distance(transform.position, PC.position);
		// Waypoints advance only in state 0 and only with at least one target. While canInt is
		// false the NPC is sent to its first waypoint at once. After that, the next one is chosen
		// only within hitDist of the current point, e.g. 0.8 away with hitDist 1.0.
		if(state == 0 && target.Length > 0 && (!canInt || Vector3.Distance(transform.position, targetPoint) < hitDist)) changeWaypt();
		// Only NPCs with a hand assigned take part in palm showing.
		if(hand != null) checkPalm();
	}
	// FOR SPOOKY GESTURES
	public void spookGesturer(){	//	This is a "reference gesture" script for the various spooky instances at the lake
		if(state == 0){	//	If this is the first gesture, a tutorial will pop up
			tutorial.tryShow[52] = true;
		}
		else if(state == 1){	//	If this is the second, the tutorial is to disappear
			tutorial.tryShow[53] = true;
			// After two seconds the puppets are sent off to their pupWpt points.
			Invoke("byeGesturer", 2);
		}
		// state counts the calls, so each tutorial fires once. From the third call on, only the
		// event below is set.
		state++;
		
		//	There is an event that accounts for the setting of the Parallel Triggers
		ES.@event[27] = 1;
	}
	// END FOR SPOOKY GESTURES
	// FOR SHOWING PALM
	public void checkPalm(){
		// The tag turns to "palm" as soon as palms are being shown and the player is within
		// intDist. The hand itself appears only while the NPC faces the player, Fire1 is held and
		// timeScale is above 0.
		if(main.showingPalms && !shownPalm && dist < intDist){
			gameObject.tag = "palm";
			if(inter.facing && Input.GetButton("Fire1") && Time.timeScale > 0.0f){
				gameObject.tag = "palm";
				hand.renderer.enabled = true;
				handBk.renderer.enabled = true;
				
				// shownPalm keeps this NPC from showing its palm again.
				shownPalm = true;
				print("photoed");
			}
		}
		else if((gameObject.tag == "palm") && !Input.GetButton("Fire1")){
			Invoke("hidePalm", 0.1f);
			print("end photo");
		}
	}
	public void hidePalm(){
		hand.renderer.enabled = false;
		handBk.renderer.enabled = false;
		gameObject.tag = "person";
		print("invoke");
	}
	// END FOR SHOWING PALM
	// Bye for the Abandoned House
	public void byeGesturer(){
		pupAnim = new Animator[puppet.Length];
		myRoutine[] pupRout = new myRoutine[puppet.Length];
		pupAgent = new NavMeshAgent[puppet.Length];
		for(int i = 0; i < puppet.Length; i++){
			pupRout[i] = puppet[i].gameObject.GetComponent<myRoutine>();
			// State -1 takes the puppet out of state 0, so its own Update stops choosing waypoints
			// and the destination set below stands.
			pupRout[i].state = -1;
			pupAnim[i] = puppet[i].gameObject.GetComponent<Animator>();
			pupAnim[i].CrossFade("walkBorrowed", 0.015f);
			pupAgent[i] = puppet[i].gameObject.GetComponent<NavMeshAgent>();
			pupAgent[i].SetDestination(pupWpt[i].transform.position);
		}
	}
	// For Waypoint Specificity
	public void changeWaypt(){
		targetPoint = target[WP].transform.position;
		agent.SetDestination(targetPoint);
		WP++;
		if((whereStop > 0) && (WP > whereStop)) state++;
		else if(WP >= target.Length) WP = 0;
		// From here on Update waits until the NPC is within hitDist before the next call.
		canInt = true;
	}
	//	TAXIXIXI
	public void taxiToOtherSide(){
		// getInTaxi_original must still exist when this runs.
		Destroy(getInTaxi_original.gameObject);
		state = 3;
		main.particleArea = 0;
		main.whichMap = 0;
		leaveLake();
		main.canLake = true;
		main.doneTrip = true;
		// Ambient sound starts only when it is not already playing, so a running loop is not
		// restarted.
		if(!ambient01.audio.isPlaying) ambient01.audio.Play();
		if(!ambient02.audio.isPlaying) ambient02.audio.Play();
		
		brujo.position = new Vector3(105.44f, 0.812f, 293.23f);
		Vector3 brujAngle = brujo.transform.eulerAngles;
		brujAngle.y = 193.6009f;
		brujo.transform.eulerAngles = brujAngle;
		// Play is skipped when the clip is already running, so it does not restart.
		if(!brujo.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("sitting")) brujo.gameObject.GetComponent<Animator>().Play("sitting");

		main.brujoLoc = 2;
	}
	public void taxiExit(){
		state = -1000;
	}
	public void taxiToCenter(){
		state = 5;
		getInTaxi_centerAFTER.gameObject.SetActive(true);
		main.particleArea = 0;
		main.whichMap = 0;
		leaveLake();
		
		// brujoLoc records where the character was last placed (1 center, 2 other side). The move
		// is skipped when the character is already there.
		if(main.brujoLoc != 1){
			brujo.position = new Vector3(-14.2216f, 0.004962027f, 979.1219f);
			Vector3 brujAngle = brujo.transform.eulerAngles;
			brujAngle.y = 0.821579f;
			brujo.transform.eulerAngles = brujAngle;
			if(!brujo.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("standing and looking around")) brujo.gameObject.GetComponent<Animator>().Play("standing and looking around");
			
			main.brujoLoc = 1;
		}
	}
	public void taxiToOtherSideAFTER(){
		state = 12;
		main.particleArea = 0;
		main.whichMap = 0;
		leaveLake();
		
		main.canLake = true;
		if(!ambient01.audio.isPlaying) ambient01.audio.Play();
		if(!ambient02.audio.isPlaying) ambient02.audio.Play();
		
		if(main.brujoLoc != 2){
			brujo.gameObject.GetComponent<Animator>().Play("standing and looking around");
			brujo.position = new Vector3(105.406f, 0.812f, 291.582f);
			Vector3 brujAngle = brujo.transform.eulerAngles;
			brujAngle.y = 193.6009f;
			brujo.transform.eulerAngles = brujAngle;
			
			main.brujoLoc = 2;
		}
	}
	public void taxiToDevil(){
		state = 9;
		main.particleArea = 2;
		main.whichMap = 3;
		main.hasVisited[3] = 1;
		ambient01.audio.Stop();
		ambient02.audio.Stop();
		leaveLake();
	}
	/// <summary>
	/// Unlike the other destinations, this one shows backImagesLake instead of calling leaveLake.
	/// </summary>
	public void taxiToLaguna(){
		state = 10;
		main.particleArea = 1;
		main.whichMap = 1;
		main.hasVisited[1] = 1;
		main.bugBlow.particleSystem.Play();
		if(backImagesLake != null) backImagesLake.gameObject.SetActive(true);
		
		main.canMed = true;
		if(!ambient01.audio.isPlaying) ambient01.audio.Play();
		if(!ambient02.audio.isPlaying) ambient02.audio.Play();
	}
	public void taxiToRetreat(){
		state = 11;
		main.particleArea = 0;
		main.whichMap = 2;
		main.hasVisited[2] = 1;
		leaveLake();
		main.canDevil = true;
		ambient01.audio.Stop();
		ambient02.audio.Stop();
	}
	// OnGUI of the main trigger object
	public void OnGUI(){
		// The full-screen fadeOut box covers the view in states 7 and 8. It also covers it during
		// a taxiExit ride (-1000, until Update resets state) and for routine 73 in any positive
		// state.
		if(state == 7 || state == 8 || state == -1000 || (routine == 73 && state > 0)){
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", fadeOut);
		}
	}
	public void leaveLake(){
		if(backImagesLake != null) backImagesLake.gameObject.SetActive(false);	
	}
	/// <summary>
	/// Every name looked up here must belong to an active object when this runs. GameObject.Find
	/// returns null otherwise, and .transform then throws. Update relies on PC and main being set
	/// here.
	/// </summary>
	public void Main () {
		PC = GameObject.Find("PLAYER").transform;
		MS = GameObject.Find("mainScriptObject").transform;
		main = MS.gameObject.GetComponent<mainScript>();
		NH = MS.gameObject.GetComponent<narrativeHolder>();
		tutorial = MS.gameObject.GetComponent<tutorialScript>();
		barGuyBar = GameObject.Find("barGuyBar").transform;
		// TAXI
		charCam = GameObject.Find("charCam").transform;
		// PICTURE
		pictureTakeCam = GameObject.Find("pictureTakeCam").transform;
		TP = pictureTakeCam.GetComponent<takePicture>();
		// PEDRO/PHOTO & LAGO/SONG
		playerCam = GameObject.Find("playerCam").transform;
		taxiInsideIdle = GameObject.Find("taxiInsideIdle").transform;
		taxiInsideDrive = GameObject.Find("taxiInsideDrive").transform;
		// BRUJO
		brujo = GameObject.Find("brujoMiguel").transform;
		// PERFORM GESTURES
		ND1 = GameObject.Find("nurseDevil01").transform;
		ND2 = GameObject.Find("nurseDevil02").transform;
		nurse01 = GameObject.Find("nurse").transform;
		nurse02 = GameObject.Find("nurseCoworker").transform;
		nAgent01 = nurse01.gameObject.GetComponent<NavMeshAgent>();
		nAgent02 = nurse02.gameObject.GetComponent<NavMeshAgent>();
		returnCenterSound = GameObject.Find("returnCenterSound").transform;
		//	To call the arbitrary values/events that contain additional trigger methods
		ES = MS.GetComponent<eventStates>();
	}
}
