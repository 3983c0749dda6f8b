// Cachiche's world: the flashlight's surroundings, dogs and thieves, overheard talk, sounds, triggers, the
// taxis and the Devil's House, built in code as the engine would load them from the scene file.
using UnityEngine;
using static Build;

public static partial class Levels
{
	/// <summary>
	/// Dog builds every chasing body; thief and runner reuse it, and their Tagged call replaces the
	/// dog tag with person.
	/// </summary>
	static GameObject Dog(string name, float x, float z)
	{
		GameObject dog = Obj(name, x, 0, z).Tagged("dog").Box(0.6f, 0.8f, 1.2f).Add<Rigidbody>(r => r.isKinematic = true)
			.Add<Animation>().Add<NavMeshAgent>(a => a.speed = 6);
		return dog;
	}

	static void World()
	{
		// a dog that bites and goes home, the dropped camera it leaves, and a dog a fence stops
		GameObject dropped = Obj("droppedCamera").Box(0.3f, 0.2f, 0.3f).Add<Rigidbody>().Add<Renderer>();
		// Every chasePlayer below gets this droppedCamera as cameraObj; its pickup trigger is a
		// 2-unit cube centred on it.
		Obj("cameraPickupSpot", 0, 0, 0, dropped).Trigger(2).Add<cameraPickup>(c => c.minDist = 2);
		dropped.Prefab();
		// dog01's RS is dogHome, 25 units further in z than its start; dog02's RS is its own
		// transform rather than a separate marker.
		Dog("dog01", 150, 1150).Add<chasePlayer>(c =>
		{
			c.meshAnim = c.transform; c.cameraObj = dropped.transform; c.returnAfterAttack = true;
			c.RS = Obj("dogHome", 150, 0, 1175).transform;
		});
		Dog("dog02", 150, 1250).Add<chasePlayer>(c => { c.meshAnim = c.transform; c.cameraObj = dropped.transform; c.returnAfterAttack = true; c.RS = c.transform; });
		// The fence trigger, a 3-unit cube 6 units less in z than dog02, is handed dog02 through
		// T, so dog02 must already exist.
		Obj("dogFence", 150, 0, 1244).Trigger(3).Add<changeStateOnEnter>(c => { c.myObject = T("dog02"); c.chaseState = true; });

		// the thief: he puts the lights out, his blow concusses, and the player wakes up elsewhere
		Obj("thiefLight", 250, 3, 1150).Add<Light>(l => l.intensity = 0);
		Obj("truckBegin", 260, 0, 1150);
		// The encounter sound box stands 20 units less in z than the thief.
		Obj("soundBox - thiefEncounter", 250, 0, 1130).Trigger().Sound("thiefEncounter", 3).Add<soundBox>();
		// playerReturn and cameraReturn are 2 units apart in x at z 1100, 50 less than the thief's
		// z.
		Dog("thief", 250, 1150).Tagged("person").Sound("blow").Add<chasePlayer>(c =>
		{
			c.meshAnim = c.transform; c.cameraObj = dropped.transform; c.concussion = true; c.attackSound = true;
			c.turnOffLights = true; c.myLight = T("thiefLight"); c.addTruck = true; c.chaseDistance = 8;
			c.playerReturn = Obj("thiefReturnPlayer", 250, 1, 1100).transform;
			c.cameraReturn = Obj("thiefReturnCamera", 252, 0.2f, 1100).transform;
		});

		// overheard conversations
		Obj("overheardConv", 300, 0, 1150).Add<showConversation>();
		// Both conversations use the same listening distance and timings; only the second has
		// cameraStartles.
		Obj("conversation01", 300, 0, 1150).Add<playConversation>(p => { p.whichConv = 1; p.listenDist = 8; p.phraseTime = 3; p.pauseTime = 1; });
		Obj("conversation02", 300, 0, 1250).Add<playConversation>(p => { p.whichConv = 2; p.listenDist = 8; p.phraseTime = 3; p.pauseTime = 1; p.cameraStartles = true; });

		// sounds of the world
		Obj("birds", 350, 5, 1150).Sound().Add<soundPlay>(s => { s.sound = Clips("bird", 3, 2); s.toPlay = s.GetComponent<AudioSource>(); s.sporadicRandom = true; s.varyPitch = true; s.wMin = 20; s.wMax = 40; });
		// i runs 1 to 3 and indexes the name list directly, so i 1 makes soundBox - flashlight at
		// z 1150 with clip soundBox1 and doSomethingElse 1, and brujo's box lands at 1210.
		for (int i = 1; i <= 3; i++)
		{
			int what = i;
			Obj(new[] { "", "soundBox - flashlight", "soundBox - manners", "soundBox - brujo" }[i], 400, 0, 1120 + 30 * i).Trigger().Sound("soundBox" + i, 2)
				.Add<soundBox>(s => s.doSomethingElse = what);
		}
		// environment starts playing on its own with a 3600-second clip.
		Obj("environment", 0, 10, 1000).Sound("environment", 3600, true).Add<soundPause>();
		GameObject rooster = Obj("rooster", 450, 0, 1150);
		// Each Sound call adds another AudioSource, so rooster carries six, rooster1 to rooster6;
		// roosterScript gets an empty six-slot array and 30 for both betweenSounds and nextSound.
		for (int i = 1; i <= 6; i++) rooster.Sound("rooster" + i, 2);
		rooster.Add<roosterScript>(r => { r.sound = new AudioSource[6]; r.betweenSounds = 30; r.nextSound = 30; });
		// allFootsteps hangs under the shared player field, so World must run after Player; the
		// loop makes step01 to step07 and devilStep01 to devilStep07, matching numAudio 7.
		GameObject steps = Obj("allFootsteps", 0, 0, 0, player);
		for (int i = 1; i <= 7; i++) { Obj("step0" + i, 0, 0, 0, steps).Sound("step"); Obj("devilStep0" + i, 0, 0, 0, steps).Sound("devilStep"); }
		steps.Add<footstepScript>(f => f.numAudio = 7);
		// streetLamp is built inside the call, and lampLight becomes its child 3 units up.
		Obj("lampLight", 0, 3, 0, Obj("streetLamp", 500, 0, 1150).Add<Renderer>()).Add<Light>()
			.Add<lightSchedule>(l => { l.MINtime = 5; l.MAXtime = 10; });

		// world triggers
		Obj("brujoToRestaurant", 550, 0, 1150).Trigger().Add<changeCharLoc>(c => { c.myAction = 1; c.myChar = T("brujoMiguel"); });
		Obj("brujoBack", 550, 0, 1180).Trigger().Add<changeCharLoc>(c => { c.myAction = 2; c.myChar = T("brujoMiguel"); });
		Obj("flashlightHint", 550, 0, 1210).Trigger().Add<changeCharLoc>(c => { c.myAction = 3; c.myChar = T("flashlight"); c.noAnim = true; });
		Obj("passerby", 560, 0, 1270).Tagged("person").Box(0.8f, 1.8f, 0.8f).Add<Animator>();
		// passerby is built on the line above so T can find it.
		Obj("moveVisitor", 550, 0, 1270).Trigger().Add<changeCharLoc>(c => { c.myAction = 5; c.myChar = T("passerby"); c.destination = Obj("passerbySpot", 570, 0, 1290).transform; });
		Obj("spookGhost", 560, 0, 1300).Tagged("shadowPerson").Box(0.8f, 1.8f, 0.8f).Sound("spook");
		// spookGhost gets setCharActive, and spookMark is the object that appears.
		Obj("spookAppear", 550, 0, 1300).Trigger().Add<changeCharLoc>(c =>
		{
			c.myAction = 6; c.myChar = T("spookGhost"); c.noAnim = true; c.setCharActive = true;
			c.objectAppears = new[] { Obj("spookMark", 565, 0, 1300).transform };
		});
		Obj("barGuyFixesCamera", -40, 0, 1115);
		Obj("stumpFire", 15, 0, 1108).Sound("fire", 600, true);
		Obj("FireStump", 15, 0, 1108);
		Obj("storyReturn", 25, 0, 1125);
		Obj("introAlterer", 20, 0, 1108).Trigger().Add<introAlterer>();
		// renderCheck is built before historicalReenactment so T finds it.
		Obj("renderCheck", 600, 0, 1165).Add<Renderer>().Add<invisibleOnStart>();
		Obj("oldHistoryMan", 605, 0, 1150).Box(0.8f, 1.8f, 0.8f).Add<interactPerson>(ip => ip.whatDo = -1);
		Obj("historyHouseBrickLong", 610, 0, 1165);
		Obj("withKids", 612, 0, 1150);
		Obj("historicalReenactment", 600, 0, 1150).Trigger().Add<historicalReenactmentScript>(h => h.renderCheck = T("renderCheck"));
		// returnCamView and returnCam share one spot 2 units up, and both start disabled.
		Obj("skelebox", 650, 0, 1150).Trigger().Add<Renderer>().Add<skeleboxScript>(s =>
		{
			s.returnCamView = Obj("returnCamView", 650, 2, 1150).Add<Renderer>(r => r.enabled = false).transform;
			s.returnCam = Obj("returnCam", 650, 2, 1150).Add<Camera>(c => c.enabled = false).transform;
			s.triggerObs = true; s.whichObs = 8;
		});
		Obj("crouchHint", 700, 0, 1150).Trigger().Add<triggerRoutine>(t => t.routine = 1);
		Obj("foundPeople", 700, 0, 1180).Trigger().Add<triggerRoutine>(t => t.routine = 2);
		// voidPort stands 30 units less in z than the bounce trigger and 1 unit up.
		Obj("voidBounce", 750, 0, 1150).Trigger().Sound("bounce").Add<voidBounceScript>(v => v.voidPort = Obj("voidPort", 750, 1, 1120).transform);
		Obj("mapReminder", 800, 0, 1150).Trigger().Add<mapReminder>();
		// The runner and its waypoint refer to each other, so the waypoint is built first for
		// somethingElse, and moveWaypoints is added after the runner exists for T("runner").
		GameObject waypoint = Obj("runnerWaypoint", 850, 0, 1160).Trigger(2);
		Dog("runner", 850, 1150).Tagged("person").Add<chasePlayer>(c =>
		{
			c.meshAnim = c.transform; c.cameraObj = dropped.transform; c.chaseSomethingElse = true; c.state = 5;
			c.chaseDistance = 0; c.somethingElse = waypoint.transform;
		});
		waypoint.Add<moveWaypoints>(m =>
		{
			m.chaser = T("runner"); m.destroyAtEnd = true;
			m.nextWpt = new[] { new Vector3(850, 0, 1180), new Vector3(870, 0, 1180) };
		});
		// The rock is made a prefab and handed only to the thrower as its thrownObject.
		GameObject rock = Obj("thrownRock").Box(0.3f, 0.3f, 0.3f).Add<Rigidbody>().Sound("thud")
			.Add<thrownObjectScript>().Add<timedObjectDestructor>().Prefab();
		Obj("thrower", 900, 1.5f, 1150).Add<throwingScript>(t => { t.thrownObject = rock.transform; t.actDist = 15; t.fireRate = 4; t.forceAmt = 20; });
		Obj("visibleThing", 950, 0, 1150).Add<Renderer>().Add<visibleOnStart>(v => v.whatAmI = 1);
		Obj("shadowPerson", 1000, 0, 1150).Tagged("shadowPerson").Box(0.8f, 1.8f, 0.8f);
	}

	static void Taxis()
	{
		// exits and at are read with the same index: taxiExit_center stands at 0, 1, 1080, and
		// getInTaxi_center 10 further in x and z, at 10, 0, 1090.
		string[] exits = { "center", "otherSide", "devil", "laguna", "retreat", "skeledog", "southSide" };
		float[,] at = { { 0, 1080 }, { 105, 280 }, { 300, -380 }, { -700, -670 }, { 1000, -480 }, { 600, 600 }, { 50, 140 } };
		// Levels.Buttons sends the taxi menu messages to the object named taxi 1.0, so the name
		// must stay.
		GameObject taxi = Obj("taxi 1.0", 5, 0, 1100).Tagged("car").Box(2, 1.5f, 4);
		foreach (string sound in new[] { "taxiInsideIdle", "taxiInsideDrive", "taxiEnterSound", "taxiExitSound" }) Obj(sound, 0, 0, 0, taxi).Sound(sound, 3);
		Obj("driverCam", 0, 1.2f, 1, taxi);
		Obj("taxiWPt10OS", 100, 0, 290);
		GameObject original = Obj("getInTaxi_original", -690, 0, -680);
		GameObject centerAfter = Obj("taxi @ centerAFTER", 10, 0, 1070);
		GameObject[] exit = new GameObject[exits.Length];
		for (int i = 0; i < exits.Length; i++) exit[i] = Obj("taxiExit_" + exits[i], at[i, 0], 1, at[i, 1]);
		GameObject[] getIn = new GameObject[exits.Length];
		// whichTaxi is not in exit order: laguna is 3, retreat 4 and devil 5.
		int[] whichTaxi = { 1, 2, 5, 3, 4, 6, 7 };
		for (int i = 0; i < exits.Length; i++)
		{
			int which = whichTaxi[i];
			getIn[i] = Obj("getInTaxi_" + exits[i], at[i, 0] + 10, 0, at[i, 1] + 10).Trigger().Add<enterTaxi>(e => e.whichTaxi = which);
			// Each enterTaxi gets a camSpot child 1 unit up; all seven share the name camSpot.
			getIn[i].GetComponent<enterTaxi>().camSpot = Obj("camSpot", 0, 1, 0, getIn[i]).transform;
		}
		Obj("townAmbient01").Sound("townAmbient01", 600);
		Obj("townAmbient02").Sound("townAmbient02", 600);
		taxi.Add<myRoutine>(r =>
		{
			r.taxiExitSound = T("taxiExitSound");
			// myRoutine takes the exits by index 0 to 6 in the exits order, and
			// getInTaxi_otherSide is getIn[1]; T finds the taxiExitSound child built under the
			// taxi above.
			r.taxiExit_center = exit[0].transform; r.taxiExit_otherSide = exit[1].transform; r.taxiExit_devil = exit[2].transform;
			r.taxiExit_laguna = exit[3].transform; r.taxiExit_retreat = exit[4].transform; r.taxiExit_skeledog = exit[5].transform;
			r.taxiExit_southSide = exit[6].transform;
			r.getInTaxi_otherSide = getIn[1].transform; r.getInTaxi_centerAFTER = centerAfter.transform; r.getInTaxi_original = original.transform;
			r.ambient01 = T("townAmbient01"); r.ambient02 = T("townAmbient02");
		});
		Obj("skeleTaxi", 610, 0, 610);
		// skeleTaxiAppear must come after the loop, since it finds getInTaxi_skeledog and
		// skeleTaxi by name.
		Obj("skeleTaxiAppear", 550, 0, 1240).Trigger().Add<changeCharLoc>(c =>
		{
			c.myAction = 4; c.noAnim = true;
			c.objectAppears = new[] { T("skeleTaxi"), T("getInTaxi_skeledog") };
		});
	}

	// the Devil's House, its taxi, and the end sequence
	static void Ending()
	{
		// Persons built here get myRoutine but no interactPerson.
		Person("devilGuest", 290, 0, -350);
		Person("visitorDevil", 305, 0, -322);
		Obj("devilsHousePeople", 300, 0, -325);
		Obj("taxiDevilEnd", 310, 0, -400);
		Obj("taxi @ devil", 312, 0, -340).Tagged("car").Add<NavMeshAgent>(a => a.speed = 8).Add<devilTaxi>();
		// The house is a trigger box, so it stays centred on its position: 10 by 6 by 10, spanning
		// y -3 to 3 around it.
		Obj("devilsHouse", 300, 0, -330).Box(10, 6, 10, true).Add<enterDevil>(e => e.dis = new[] { T("devilGuest") });

		Obj("endHeadSpace", 300, 2, -335).Add<SmoothLookAt>();
		Obj("lookEnd", 300, 5, -280);
		Obj("devilsHouseModel", 300, 30, -320);
		Obj("devHouses", 320, 30, -320);
		Obj("fireHouses", 320, 0, -315);
		GameObject disk = Obj("brujoDiskHolder", 300, 20, -270);
		Obj("brujoSunDisc", 0, 0, 0, disk).Add<Renderer>();
		Obj("brujoSun", 300, 40, -270);
		Obj("flyThroughView", 300, 10, -410).Add<Renderer>(r => r.enabled = false);
		Obj("flyThroughBack", 300, 10, -420).Add<Renderer>(r => { r.enabled = false; r.material.color = new Color(0, 0, 0, 0); });
		// The holder is kinematic and animated; endFlyCam rides under it as a child with its own
		// 60-second sound.
		GameObject holder = Obj("flythroughHolder", 300, 10, -400).Box(1, 1, 1).Add<Rigidbody>(r => r.isKinematic = true)
			.Add<Animation>().Sound("flythrough", 60);
		Obj("endFlyCam", 0, 0, 0, holder).Add<Camera>().Sound("endFly", 60);
		Obj("gameEnder", 300, 10, -100).Trigger(6).Add<gameEnder>().Add<gameEnderAudioFade>();
		// Sound adds an empty AudioSource first so endScript's toPlay finds it; the four clips
		// last 10, 10, 20 and 30 seconds.
		Obj("endScriptHolder", 300, 0, -330).Sound().Add<endScript>(e =>
		{
			e.sound = new[] { new AudioClip("sad", 10), new AudioClip("fam", 10), new AudioClip("sunrise", 20), new AudioClip("flyAway", 30) };
			e.toPlay = e.GetComponent<AudioSource>();
			e.color3 = new Color(0.9f, 0.5f, 0.2f, 1); e.color4 = new Color(0.05f, 0.05f, 0.15f, 1);
			e.ambColor3 = new Color(0.6f, 0.4f, 0.3f); e.ambColor4 = new Color(0.1f, 0.1f, 0.2f);
			e.efcColor = new Color(0, 0, 0, 1);
			e.sunTexture = new Texture2D(1, 1);
		});
	}
}
