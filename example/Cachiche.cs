// The level Cachiche, built in code as the engine would load it from its scene file.
using UnityEngine;
using static Build;

public static partial class Levels
{
	/// <summary>
	/// Player sets all three fields. Cachiche reads photoPrefab for saveGame, and World hangs the
	/// footsteps under player, so Player must run before both.
	/// </summary>
	static GameObject player, playerCam, photoPrefab;

	static void Cachiche()
	{
		// The solid box is lifted by half its 1-unit height, so with the object at y -1 the ground
		// spans -1 to 0 and its top is at y 0, where the other objects stand.
		Obj("ground", 0, -1, 1000).Box(4000, 1, 4000);
		Obj("moon1hardshadow", 0, 100, 1000).Add<Light>(l => l.intensity = 0.03f);
		Obj("moon2", 0, 100, 1000).Add<Light>(l => l.intensity = 0.07f);
		Obj("houseBulb", 60, 3, 1160);
		Obj("dustBlow").Add<ParticleEmitter>();
		Obj("blowinggarbage").Add<ParticleSystem>();
		Obj("bugBlow").Add<ParticleSystem>();
		Obj("ambientStrongWind").Sound("strongWind", 5);
		Obj("windy");

		// Order matters: Flashlight needs flashlightHold from Player, and World needs brujoMiguel
		// from People. mainScript is set up last because it looks up flashBulb and the taxiDecal
		// objects by name.
		Player();
		Flashlight();
		Interface();
		GameObject mainScriptObject = Obj("mainScriptObject");
		People();
		Things();
		World();
		Taxis();
		Ending();

		mainScriptObject.Add<mainScript>(ms =>
		{
			ms.UIcam = Obj("UICamera").Add<Camera>().transform;
			ms.flashBulb = T("flashBulb");
			// taxiReveal and mapCover have four slots, as many as the taxiDecal markers made under
			// the map in Interface.
			ms.taxiReveal = new bool[4];
			ms.mapCover = new bool[4];
			ms.taxiDecal = new[] { T("taxiDecal0"), T("taxiDecal1"), T("taxiDecal2"), T("taxiDecal3") };
			ms.taxiReturns = new[] { Obj("taxiReturn_center", 0, 1, 1100).transform, Obj("taxiReturn_otherSide", 105, 1, 300).transform };
		})
			.Add<tutorialScript>()
			.Add<narrativeHolder>(nh =>
			{
				nh.numObjectTypes = 33;
				// Clips gives interview1 to interview72, three seconds each; they play through the
				// clip-less AudioSource on the separate interviews object.
				nh.sound = Clips("interview", 72, 3);
				nh.toPlay = Obj("interviews").Sound().GetComponent<AudioSource>();
			})
			.Add<realJournal>()
			.Add<eventStates>()
			.Add<saveGame>(sg => sg.photoPref = photoPrefab.transform)
			.Add<PlayerPrefsX>();
	}

	static void Player()
	{
		player = Obj("PLAYER", 50, 1, 1190)
			.Add<Rigidbody>(r => r.isKinematic = true)
			.Add<Collider>(c => c.size = new Vector3(0.6f, 1.5f, 0.6f))
			.Add<CharacterMotor>().Add<FPSInputController>().Add<SimpleSmoothMouseLook>()
			.Sound("introSong", 30);
		player.transform.localScale = new Vector3(1, 1.277367f, 1);
		playerCam = Obj("playerCam", 0, 0.6f, 0, player).Add<Camera>().Add<Animation>()
			.Add<SimpleSmoothMouseLook>().Add<Blur>().Add<Fisheye>();
		Obj("personalLight", 0, 0, 0, player).Add<Light>(l => l.intensity = 0.37f);
		Obj("cameraDrop", 0, 0.5f, 1.5f, player).Sound("cameraDrop");
		Obj("flashlightHold", 0.3f, -0.3f, 0.5f, playerCam);

		photoPrefab = Obj("photo").Tagged("photo").Add<Renderer>().Add<newPicture>().Prefab();
		photoPrefab.transform.localScale = new Vector3(1, 1, 1.5f);
		// The picture camera is a disabled child of playerCam, so it turns with the view. The
		// viewDist markers 10 ahead mark the centre, 3 to each side and 2 up and down, and
		// Program's look command takes its view line from viewDistC.
		GameObject cam = Obj("pictureTakeCam", 0, 0, 0, playerCam).Add<Camera>(c => c.enabled = false)
			.Add<takePicture>(tp => tp.photoPref = photoPrefab.transform);
		Obj("viewDistC", 0, 0, 10, cam);
		Obj("viewDistL", -3, 0, 10, cam);
		Obj("viewDistR", 3, 0, 10, cam);
		Obj("viewDistU", 0, 2, 10, cam);
		Obj("viewDistD", 0, -2, 10, cam);
		for (int i = 1; i <= 4; i++) Obj("blemish0" + i, 0, 0, 0.2f, cam).Add<Renderer>();
		Obj("photoGhostSound", 0, 0, 0, player).Sound("ghost");
		Obj("photoEmptySound", 0, 0, 0, player).Sound("empty");
		// Sound comes before soundInitiate so the lambda's GetComponent finds the AudioSource that
		// plays sorry1 and sorry2.
		Obj("sorrier", 0, 0, 0, player).Sound().Add<soundInitiate>(si =>
		{
			si.sound = Clips("sorry", 2);
			si.toPlay = si.GetComponent<AudioSource>();
		});
	}

	static void Flashlight()
	{
		GameObject flashlight = Obj("flashlight", 30, 0.2f, 1170).Add<Renderer>();
		Obj("bulblight", 0, 0, 0.2f, flashlight).Add<Light>(l => l.intensity = 0);
		GameObject bulb = Obj("flashBulb", 0, 0, 0.2f, flashlight).Add<Light>(l => l.enabled = false)
			.Sound("shadowsFound").Add<flashlightRaycast>();
		Obj("flashlightEnd", 0, 0, 15, bulb);
		// The pick-up trigger is a 1.5-unit cube centred on the flashlight; its hold spot is
		// flashlightHold under playerCam, so Player must have run first.
		Obj("hitSpot", 0, 0, 0, flashlight).Trigger(1.5f).Add<pickMeUp>(p =>
		{
			p.whatAmI = 1;
			p.myHoldSpot = T("flashlightHold");
			p.myBulb = T("bulblight");
			p.clickToPick = true;
			p.minDist = 3;
		});
	}

	// the pause menu, the chat popups, the taxi menu, the cameras, the map and the journal
	static void Interface()
	{
		// The photo view, pause UI, map and journal canvas sit at x 6000, 7000 and 8000, well past
		// the ground's edge at x 2000.
		Obj("photoCam", 6000, 0, -10).Add<Camera>();
		Obj("photoInv", 6000, 0, 0);
		Obj("charCam", 0, 0, 0).Add<Camera>(c => c.enabled = false);
		Obj("taxiCam", 0, 0, 0).Add<Camera>();
		Obj("CameraBarGuy", -45, 0, 1010).Box(0.8f, 1.8f, 0.8f).Add<interactPerson>(ip => ip.whatDo = -1);

		GameObject root = Obj("UI Root", 6000, 0, 0);
		// A click needs the object to exist here and its name in Levels.Buttons; OverlayFlash,
		// charFace, instructions and UIcameraClose are built here but have no Buttons entry.
		foreach (string name in new[] { "continue", "arrowLeft", "arrowRight", "instructions", "expPhoto", "deleteThis", "helpButton",
			"returnToBeginning", "quit", "leaveTaxi", "goDTTaxi", "goJuliaTaxi", "goOtherSideTaxi", "goDevilTaxi", "goLagunaTaxi",
			"goRetreatTaxi", "UIcameraClose", "OverlayFlash", "charFace" })
			Obj(name, 0, 0, 0, root);
		Obj("deleteAll", 0, 0, 0, root).Add<UILabel>().Add<deleteLabelUpdate>();
		GameObject dialogue = Obj("journal", 0, 0, 0, root);
		Obj("phrase", 0, 0, 0, dialogue).Add<UILabel>().Add<phraseLabel>();
		// In each row the first name is a panel under UI Root and the rest are its buttons, so
		// help gets helpClose as a child.
		string[][] panels = {
			new[] { "exitWarning", "quitYes", "quitNo" }, new[] { "help", "helpClose" }, new[] { "deleteWarning", "deleteYes", "deleteNo" },
			new[] { "teleWarning", "returnToJulia", "teleNo" },
		};
		foreach (string[] panel in panels)
		{
			GameObject p = Obj(panel[0], 0, 0, 0, root);
			for (int i = 1; i < panel.Length; i++) Obj(panel[i], 0, 0, 0, p);
		}
		// Chats holds one popup per townsperson in whoAmI order, so who 1 makes chatDonMiguel,
		// okDonMiguel and introDonMiguel with whoAmI 1, the number brujoMiguel gets in People.
		for (int who = 1; who <= Chats.Length; who++)
		{
			GameObject chat = Obj("chat" + Chats[who - 1], 0, 0, 0, root);
			Obj("ok" + Chats[who - 1], 0, 0, 0, chat);
			int whoAmI = who;
			Obj("intro" + Chats[who - 1], 0, 0, 0, chat).Add<UILabel>().Add<introLabel>(l => l.whoAmI = whoAmI);
		}

		GameObject map = Obj("map", 7000, 0, 0);
		Obj("mapCam", 0, 0, -10, map).Add<Camera>();
		for (int i = 1; i <= 4; i++) Obj("map0" + i, 0, 0, 0, map);
		Rect("mapFog", 176, 0, map).Add<mapFogScript>();
		Rect("mapDot", 0, 0, map).Add<mapPointerScript>();
		for (int i = 0; i < 4; i++) Obj("taxiDecal" + i, 0, 0, 0, map);

		GameObject canvas = Obj("Canvas", 8000, 0, 0);
		Obj("canvasCam", 0, 0, -10, canvas).Add<Camera>(c => c.enabled = false);
		Obj("journalTextNew", 0, 0, 0, canvas).Add<UnityEngine.UI.Text>();
		Obj("todoText", 0, 0, 0, canvas).Add<UnityEngine.UI.Text>();
		canvas.Add<updateJournal>();
	}

	// the nine townspeople by the names the scripts find, in the order of their whoAmI, and their chat cameras
	static readonly string[] Townspeople = { "brujoMiguel", "storyTeller", "peruvianTourist", "europeTourist", "nurse", "soccerBoy", "daughterWitch", "barGirl", "barGuy" };
	/// <summary>
	/// Townspeople, ChatCams and Places are read with the same index in People and must keep the
	/// same order and length of nine; row 0 of Places puts brujoMiguel at 63.72, 0.26, 1147.56.
	/// </summary>
	static readonly string[] ChatCams = { "brujoCam", "ninoCam", "touristCam", "euroCam", "nurseCam", "soccerCam", "daughterCam", "girlCam", "guyCam" };
	static readonly float[,] Places = { { 63.72f, 0.26f, 1147.56f }, { 20, 0, 1120 }, { 0, 0, 1090 }, { -20, 0, 1060 }, { 40, 0, 1030 }, { 80, 0, 1000 }, { 100, 0, 970 }, { -30, 0, 990 }, { -45, 0, 990 } };

	static GameObject Person(string name, float x, float y, float z)
	{
		GameObject p = Obj(name, x, y, z).Tagged("person").Box(0.8f, 1.8f, 0.8f)
			.Add<Animator>().Add<NavMeshAgent>(a => a.speed = 1.5f);
		// myRoutine is added last so the Animator and NavMeshAgent it is given already exist on
		// the object.
		p.With<myRoutine>(r => { r.anim = p.GetComponent<Animator>(); r.agent = p.GetComponent<NavMeshAgent>(); });
		return p;
	}

	static void People()
	{
		Obj("barGuyBar", -45, 0, 995);
		Obj("returnCenterSound").Sound("returnCenter");
		Obj("nurseDevil01", 295, 0, -340);
		Obj("nurseDevil02", 297, 0, -340);
		// nurseCoworker is a person but not a townsperson, so it gets no whoAmI, no chat camera
		// and no myRoutine.inter.
		Person("nurseCoworker", 55, 0, 1030).Add<interactPerson>(ip => ip.whatDo = -1);
		for (int i = 0; i < Townspeople.Length; i++)
		{
			GameObject p = Person(Townspeople[i], Places[i, 0], Places[i, 1], Places[i, 2]);
			int whoAmI = i + 1;
			// With returns the interactPerson itself so myRoutine.inter points at the same
			// component; whoAmI counts from 1, so i 0 gives 1.
			interactPerson ip = p.With<interactPerson>(x => x.whoAmI = whoAmI);
			p.Add<personPhrases>();
			p.GetComponent<myRoutine>().inter = ip;
			Obj(ChatCams[i], 0, 1.5f, 1.5f, p);
		}
		GameObject tourist = GameObject.Find("europeTourist"), boy = GameObject.Find("soccerBoy");
		tourist.GetComponent<myRoutine>().target = new[] { Obj("euroWalk1", -20, 0, 1045).transform, Obj("euroWalk2", -35, 0, 1045).transform };
		boy.GetComponent<myRoutine>().hand = Obj("soccerBoyHand", 0, 1, 0.3f, boy).Add<Renderer>(r => r.enabled = false).transform;
		boy.GetComponent<myRoutine>().handBk = Obj("soccerBoyHandBk", 0, 1, 0.3f, boy).Add<Renderer>(r => r.enabled = false).transform;
		Obj("PCinsideRest", -10, 1, 955);
		Obj("PCoutsideRest", -10, 1, 985);
	}

	// things to photograph and things to use with E
	static void Things()
	{
		// Each row is a name and a tag; x = -40 + 20i puts tree01 at -40 through sign01 at 40, and
		// destroyedHouse continues the row at 60.
		string[][] tagged = { new[] { "tree01", "tree" }, new[] { "house01", "house" }, new[] { "palmera", "palmera" }, new[] { "juliaStatue", "julia" }, new[] { "sign01", "sign" } };
		for (int i = 0; i < tagged.Length; i++) Obj(tagged[i][0], -40 + 20 * i, 0, 1300).Tagged(tagged[i][1]).Box(2, 3, 2);
		// Once looked at, destroyScript removes the house after two seconds without a look.
		Obj("destroyedHouse", 60, 0, 1300).Tagged("destroyed").Box(2, 3, 2).Add<destroyScript>();

		Obj("signRead", -60, 0, 1200).Box(1, 2, 0.2f).Add<interactPerson>(ip => ip.whatDo = 3);
		Obj("pamphletDesc", -45, 0, 1200).Box(1, 2, 0.2f).Add<interactPerson>(ip => ip.whatDo = 4);
		Obj("palmer", -30, 0, 1200).Box(0.8f, 1.8f, 0.8f).Add<interactPerson>(ip => ip.whatDo = 5);
		Obj("deadMan", -15, 0, 1200).Tagged("destroyed").Box(0.8f, 0.5f, 1.8f).Add<destroyScript>().Add<interactPerson>(ip => ip.whatDo = 6);
		// doorKnocker takes the house tag and, like sorrier, gets its AudioSource before
		// soundInitiate reads it.
		Obj("doorKnocker", 15, 0, 1200).Tagged("house").Box(1, 2, 0.2f).Sound().Add<interactPerson>(ip => ip.whatDo = 8)
			.Add<soundInitiate>(si => { si.sound = Clips("knock", 2); si.toPlay = si.GetComponent<AudioSource>(); });
		Obj("spookedGesture", 30, 0, 1200).Box(2, 2, 2).Add<interactPerson>(ip => ip.whatDo = 17);
		// more and markers are read with the same index; sign i stands at x = -75 - 15i, so whatDo
		// 1 is at -75 with nicheRun and whatDo 21 at -210 with medico.
		int[] more = { 1, 2, 7, 11, 12, 13, 16, 18, 20, 21 };
		// the signs share the name signRead; six have a marker of their own at their middle, for look and goto
		string[] markers = { "nicheRun", null, null, "dock", "dockList", "dockRecord", "spiritualTree", null, null, "medico" };
		for (int i = 0; i < more.Length; i++)
		{
			int whatDo = more[i];
			GameObject sign = Obj("signRead", -75 - 15 * i, 0, 1200).Box(1, 2, 0.2f).Sound().Add<interactPerson>(ip => ip.whatDo = whatDo);
			// A marker at local y 1 is the middle of the sign's 2-unit box.
			if (markers[i] != null) Obj(markers[i], 0, 1, 0, sign);
		}
		GameObject music01 = Obj("restMusic01", -10, 2, 990).Sound("restMusic01", 60), music02 = Obj("restMusic02", -10, 2, 990).Sound("restMusic02", 60);
		Obj("restEnter", -10, 0, 960).Box(1.5f, 2.5f, 0.2f).Sound("door").Add<interactPerson>(ip => { ip.whatDo = 14; ip.ambient01 = music01.transform; ip.ambient02 = music02.transform; });
		Obj("restExit", -10, 0, 995).Box(1.5f, 2.5f, 0.2f).Sound("door").Add<interactPerson>(ip => { ip.whatDo = 15; ip.ambient01 = music01.transform; ip.ambient02 = music02.transform; });
	}
}
