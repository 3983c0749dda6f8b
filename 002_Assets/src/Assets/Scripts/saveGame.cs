/*
 * Persists and restores a play session through Unity PlayerPrefs, using the PlayerPrefsX helpers
 * for vectors, quaternions, bools and arrays. Main fills the scene references by looking up
 * objects by name. On a continued game, Start copies stored values back into the player, the
 * journal, narrative, tutorial and map fog components and the character phrase components. A
 * coroutine then restores the flashlight, event states and photo objects a second later. quit
 * reduces each inventory photo to one shown-object index, then calls saveAll, which writes the
 * values Start reads back plus event states and a saved-game flag, and exits.
 */
using UnityEngine;
using System.Collections;
using System.IO;


public class saveGame : MonoBehaviour {
	public PlayerPrefsX PPX;
	
	public Transform mainScriptObject;
	public mainScript MS;
	public realJournal RJ;
	public narrativeHolder NH;
	public tutorialScript TS;
	public eventStates ES;

	public Transform pictureTakeCam;
	public takePicture TP;

	public Transform PLAYER;

	public Transform brujo;
	public personPhrases brujoPP;

	public Transform europeTourist;
	public personPhrases europeTouristPP;

	
	public Transform storyTeller;
	public personPhrases storyTellerPP;

	
	public Transform barGuy;
	public personPhrases barGuyPP;

	
	public Transform peruvianTourist;
	public personPhrases peruvianTouristPP;

	
	public Transform nurse;
	public personPhrases nursePP;

	public Transform soccerBoy;
	public personPhrases soccerBoyPP;

	public Transform daughterWitch;
	public personPhrases daughterWitchPP;

	public Transform barGirl;
	public personPhrases barGirlPP;

	public Transform skeleTaxi03;
	public changeCharLoc skeleTaxiDo;

	public Transform taxiMain;
	public myRoutine taxiRoute;
	public Transform taxiWpt;
	public Transform taxi01;
	public Transform taxi02;

	public Transform flashlight;
	public Transform hitSpot;
	public pickMeUp pickFlash;

	public Transform mapFog;
	public mapFogScript MFpos;

	public Transform casaLabel;
	public UILabel CL;

	public Transform lakeLabel;
	public UILabel LL;

	public Transform pedroLabel;
	public UILabel PL;

	public Transform photoPref;
	public Transform photoInv;

	/// <summary>
	/// One slot per photo number, used from index 1: the single shown-object index quit picked for
	/// that photo, or 0 when none of the checked indices were set. The load loop uses it to mark
	/// the photo's newPicture again after the image is rebuilt.
	/// </summary>
	public int[] photoMeta1D;

	// a continued game: every key saveAll writes goes back into its field, then the photos and the flashlight
	public void Start () {
		// A new game keeps whatever each component set up itself; every read below assumes the
		// keys were written by an earlier saveAll.
		if (!mainScript.newGame) {
			PLAYER.transform.position = PlayerPrefsX.GetVector3("PCpos");
			PLAYER.transform.rotation = PlayerPrefsX.GetQuaternion("PCrot");

			MS.canLake = PlayerPrefsX.GetBool("taxi01");
			MS.canMed = PlayerPrefsX.GetBool("taxi02");
			MS.canDevil = PlayerPrefsX.GetBool("taxi03");

			MS.particleArea = PlayerPrefs.GetInt("particles");
			MS.todoDone = PlayerPrefsX.GetBoolArray("todo");
			MS.observed = PlayerPrefsX.GetBoolArray("observed");
			MS.taxiReveal = PlayerPrefsX.GetBoolArray("taxiMap");

			MS.showingPalms = PlayerPrefsX.GetBool("showingPalms");
			MS.whichMap = PlayerPrefs.GetInt("whichMap");

			MS.myIntro = PlayerPrefsX.GetStringArray("charIntros");
			MS.brightness = PlayerPrefs.GetInt("brightness");

			RJ.entry = PlayerPrefsX.GetStringArray("entries");
			RJ.numEntries = PlayerPrefs.GetInt("numEntries");
			RJ.thoughtWrit = PlayerPrefsX.GetBoolArray("thoughtsWrit");
			RJ.obsWrit = PlayerPrefsX.GetBoolArray("obsWrit");
			RJ.items = PlayerPrefsX.GetStringArray("items");
			RJ.numItems = PlayerPrefs.GetInt("numItems");
			RJ.futureWrit = PlayerPrefsX.GetIntArray("futuresWrit");

			NH.PS = PlayerPrefsX.GetIntArray("ps");
			NH.hasPlayed = PlayerPrefsX.GetBoolArray("interviewPlayed");

			TS.hasShown = PlayerPrefsX.GetBoolArray("tutorialShown");
			TS.tutText = PlayerPrefsX.GetStringArray("tutorialText");

			// localPosition returns a copy of the struct, so x is changed on a local Vector3 and
			// the whole vector is written back; only x is stored, so y and z keep their scene
			// values.
			Vector3 fogPos = MFpos.myX.localPosition;
			fogPos.x = PlayerPrefs.GetFloat("mapFogPos");
			MFpos.myX.localPosition = fogPos;

			MS.brujoLoc = PlayerPrefs.GetInt("brujoPos");
			MS.skeletaxiArrived = PlayerPrefsX.GetBool("skeleTaxi");

			brujoPP.PS = PlayerPrefsX.GetIntArray("brujoPS");
			europeTouristPP.PS = PlayerPrefsX.GetIntArray("europeTouristPS");
			storyTellerPP.PS = PlayerPrefsX.GetIntArray("storyTellerPS");
			barGuyPP.PS = PlayerPrefsX.GetIntArray("barGuyPS");
			peruvianTouristPP.PS = PlayerPrefsX.GetIntArray("peruvianTouristPS");
			nursePP.PS = PlayerPrefsX.GetIntArray("nursePS");
			soccerBoyPP.PS = PlayerPrefsX.GetIntArray("soccerBoyPS");
			daughterWitchPP.PS = PlayerPrefsX.GetIntArray("daughterWitchPS");
			barGirlPP.PS = PlayerPrefsX.GetIntArray("barGirlPS");

			// waitASec indexes this array while rebuilding photos, so it has to be loaded before
			// the coroutine starts.
			photoMeta1D = PlayerPrefsX.GetIntArray("photoMeta");
			StartCoroutine(waitASec());
		}
	}

	public void Update () {

	}

	/// <summary>
	/// Waits one second before touching other components, then picks up the flashlight, reloads
	/// event states and shows the skeleton taxi if it had arrived.
	/// </summary>
	public System.Collections.IEnumerator waitASec() {
		yield return new WaitForSeconds(1);

		pickFlash.pickup();
		ES.loadEventStates();
		if (MS.skeletaxiArrived) skeleTaxiDo.skeleTaxiAppear();

		// Photo files are looked up by number from 1 to MAXPHOTO inclusive, and the loop stops at
		// the first missing number. With files 1, 2 and 4 only two photos come back, and photoNum
		// ends 2 above its starting value.
		for (int i = 1; i <= MS.MAXPHOTO; i++) {
			if(File.Exists(Application.dataPath + MS.dirTemp + i + ".jpg")) {
				MS.photoNum = MS.photoNum + 1;
				MS.showPhoto = MS.photoNum;
				// The 1x1 size is only a starting point; LoadImage replaces the size and pixels
				// with those of the decoded JPEG.
				MS.photoTex[i] = new Texture2D(1, 1);
				MS.photoTex[i].LoadImage(File.ReadAllBytes(Application.dataPath + MS.dirTemp + i + ".jpg"));
				Transform photo = Instantiate(photoPref, photoInv.transform.position, photoInv.transform.rotation) as Transform;
				photo.transform.parent = photoInv;
				photo.transform.eulerAngles = new Vector3(90, 270, 0);
				// The cast applies to width before dividing, so this is a float ratio and not
				// integer division. At 1920x1080 it is about 1.78, and a z scale of 1 becomes
				// about 0.56.
				float divisor = (float) Screen.width/Screen.height;
				float newZ = photo.transform.localScale.z/divisor;
				Vector3 scaleChange = photo.transform.localScale;
				scaleChange.z = newZ;
				photo.transform.localScale = scaleChange;
				photo.renderer.material.mainTexture = MS.photoTex[i];
				// The newPicture component is read only after this 0.1 second pause, which is
				// taken once for each loaded photo.
				yield return new WaitForSeconds(0.1f);
				newPicture sNP = photo.gameObject.GetComponent(typeof(newPicture)) as newPicture;
				// photoMeta1D[i] is the index quit stored for photo number i; a stored 0 marks
				// element 0.
				sNP.myObjectShown[photoMeta1D[i]] = 1;
			} else {
				break;
			}
		}
	}

	/// <summary>
	/// photoMeta1D is written as it stands, so it holds current photo data only when quit has
	/// rebuilt it first. Also raises tutorial slot 66 and sets the hasSavedGame flag last.
	/// </summary>
	public void saveAll () {
		TS.tryShow[66] = true;

		PlayerPrefsX.SetVector3("PCpos", PLAYER.transform.position);
		PlayerPrefsX.SetQuaternion("PCrot", PLAYER.transform.rotation);

		PlayerPrefsX.SetBool("taxi01", MS.canLake);
		PlayerPrefsX.SetBool("taxi02", MS.canMed);
		PlayerPrefsX.SetBool("taxi03", MS.canDevil);

		PlayerPrefs.SetInt("particles", MS.particleArea);
		PlayerPrefsX.SetBoolArray("todo", MS.todoDone);
		PlayerPrefsX.SetBoolArray("observed", MS.observed);
		PlayerPrefsX.SetBoolArray("taxiMap", MS.taxiReveal);

		PlayerPrefsX.SetBool("showingPalms", MS.showingPalms);
		PlayerPrefs.SetInt("whichMap", MS.whichMap);

		PlayerPrefsX.SetStringArray("charIntros", MS.myIntro); 
		PlayerPrefs.SetInt("brightness", MS.brightness);

		PlayerPrefsX.SetStringArray("entries", RJ.entry);
		PlayerPrefs.SetInt("numEntries", RJ.numEntries);
		PlayerPrefsX.SetBoolArray("thoughtsWrit", RJ.thoughtWrit);
		PlayerPrefsX.SetBoolArray("obsWrit", RJ.obsWrit);
		PlayerPrefsX.SetStringArray("items", RJ.items);
		PlayerPrefs.SetInt("numItems", RJ.numItems);
		PlayerPrefsX.SetIntArray("futuresWrit", RJ.futureWrit);

		PlayerPrefsX.SetIntArray("ps", NH.PS);
		PlayerPrefsX.SetBoolArray("interviewPlayed", NH.hasPlayed);

		PlayerPrefsX.SetBoolArray("tutorialShown", TS.hasShown);
		PlayerPrefsX.SetStringArray("tutorialText", TS.tutText);

		PlayerPrefs.SetFloat("mapFogPos", MFpos.myX.localPosition.x);

		PlayerPrefs.SetInt("brujoPos", MS.brujoLoc);
		PlayerPrefsX.SetBool("skeleTaxi", MS.skeletaxiArrived);

		PlayerPrefsX.SetIntArray("brujoPS", brujoPP.PS);
		PlayerPrefsX.SetIntArray("europeTouristPS", europeTouristPP.PS);
		PlayerPrefsX.SetIntArray("storyTellerPS", storyTellerPP.PS);
		PlayerPrefsX.SetIntArray("barGuyPS", barGuyPP.PS);
		PlayerPrefsX.SetIntArray("peruvianTouristPS", peruvianTouristPP.PS);
		PlayerPrefsX.SetIntArray("nursePS", nursePP.PS);
		PlayerPrefsX.SetIntArray("soccerBoyPS", soccerBoyPP.PS);
		PlayerPrefsX.SetIntArray("daughterWitchPS", daughterWitchPP.PS);
		PlayerPrefsX.SetIntArray("barGirlPS", barGirlPP.PS);

		// Start has no read for this key; event states are restored through ES.loadEventStates in
		// waitASec.
		PlayerPrefsX.SetIntArray("events", ES.@event);

		PlayerPrefsX.SetIntArray("photoMeta", photoMeta1D);
		PlayerPrefsX.SetBool("hasSavedGame", true);
	}

	public void quit () {
		GameObject[] photos = GameObject.FindGameObjectsWithTag("photo");
		// Reallocated with MAXPHOTO + 1 slots so each photo's myNum indexes it directly; numbers
		// with no matching photo stay 0.
		photoMeta1D = new int[MS.MAXPHOTO + 1];
		foreach (GameObject myPhoto in photos) {
			newPicture NP = myPhoto.gameObject.GetComponent(typeof(newPicture)) as newPicture;
			// Only one shown-object index per photo is kept. The checks run in this fixed order
			// and the first set index wins, so a photo showing both 5 and 12 stores 12. Index 0 is
			// never checked, and a photo with none of these set stays 0.
			if (NP.myObjectShown[31] > 0) {
			photoMeta1D[NP.myNum] = 31;
			} else if (NP.myObjectShown[12] > 0) {
			photoMeta1D[NP.myNum] = 12;
			} else if (NP.myObjectShown[13] > 0) {
			photoMeta1D[NP.myNum] = 13;
			} else if (NP.myObjectShown[14] > 0) {
			photoMeta1D[NP.myNum] = 14;
			} else if (NP.myObjectShown[15] > 0) {
			photoMeta1D[NP.myNum] = 15;
			} else if (NP.myObjectShown[16] > 0) {
			photoMeta1D[NP.myNum] = 16;
			} else if (NP.myObjectShown[17] > 0) {
			photoMeta1D[NP.myNum] = 17;
			} else if (NP.myObjectShown[18] > 0) {
			photoMeta1D[NP.myNum] = 18;
			} else if (NP.myObjectShown[19] > 0) {
			photoMeta1D[NP.myNum] = 19;
			} else if (NP.myObjectShown[20] > 0) {
			photoMeta1D[NP.myNum] = 20;
			} else if (NP.myObjectShown[21] > 0) {
			photoMeta1D[NP.myNum] = 21;
			} else if (NP.myObjectShown[22] > 0) {
			photoMeta1D[NP.myNum] = 22;
			} else if (NP.myObjectShown[23] > 0) {
			photoMeta1D[NP.myNum] = 23;
			} else if (NP.myObjectShown[30] > 0) {
			photoMeta1D[NP.myNum] = 30;
			} else if (NP.myObjectShown[1] > 0) {
			photoMeta1D[NP.myNum] = 1;
			} else if (NP.myObjectShown[5] > 0) {
			photoMeta1D[NP.myNum] = 5;
			} else if (NP.myObjectShown[10] > 0) {
			photoMeta1D[NP.myNum] = 10;
			} else if (NP.myObjectShown[9] > 0) {
			photoMeta1D[NP.myNum] = 9;
			} else if (NP.myObjectShown[25] > 0) {
			photoMeta1D[NP.myNum] = 25;
			} else if (NP.myObjectShown[26] > 0) {
			photoMeta1D[NP.myNum] = 26;
			} else if (NP.myObjectShown[27] > 0) {
			photoMeta1D[NP.myNum] = 27;
			} else if (NP.myObjectShown[28] > 0) {
			photoMeta1D[NP.myNum] = 28;
			} else if (NP.myObjectShown[29] > 0) {
			photoMeta1D[NP.myNum] = 29;
			} else if (NP.myObjectShown[11] > 0) {
			photoMeta1D[NP.myNum] = 11;
			} else if (NP.myObjectShown[8] > 0) {
			photoMeta1D[NP.myNum] = 8;
			} else if (NP.myObjectShown[7] > 0) {
			photoMeta1D[NP.myNum] = 7;
			} else if (NP.myObjectShown[32] > 0) {
			photoMeta1D[NP.myNum] = 32;
			} else if (NP.myObjectShown[3] > 0) {
			photoMeta1D[NP.myNum] = 3;
			} else if (NP.myObjectShown[2] > 0) {
			photoMeta1D[NP.myNum] = 2;
			} else if (NP.myObjectShown[24] > 0) {
			photoMeta1D[NP.myNum] = 24;
			} else if (NP.myObjectShown[6] > 0) {
			photoMeta1D[NP.myNum] = 6;
			} else if (NP.myObjectShown[4] > 0) {
			photoMeta1D[NP.myNum] = 4;
			}
		}
		// Saving comes after the array is rebuilt, so the fresh photo data is what gets written.
		saveAll();
		Application.Quit();
	}

	/// <summary>
	/// Looks up each scene object by its exact name and caches the component the other methods use.
	/// When GameObject.Find cannot match a name it returns null, and the .transform access then
	/// throws.
	/// </summary>
	public void Main() {
		PPX = gameObject.GetComponent(typeof(PlayerPrefsX)) as PlayerPrefsX;
		mainScriptObject = GameObject.Find("mainScriptObject").transform;
		MS = mainScriptObject.GetComponent(typeof(mainScript)) as mainScript;
		RJ = mainScriptObject.GetComponent(typeof(realJournal)) as realJournal;
		NH = mainScriptObject.GetComponent(typeof(narrativeHolder)) as narrativeHolder;
		TS = mainScriptObject.GetComponent(typeof(tutorialScript)) as tutorialScript;
		ES = mainScriptObject.GetComponent(typeof(eventStates)) as eventStates;
		pictureTakeCam = GameObject.Find("pictureTakeCam").transform;
		TP = pictureTakeCam.GetComponent(typeof(takePicture)) as takePicture;
		PLAYER = GameObject.Find("PLAYER").transform;
		brujo = GameObject.Find("brujoMiguel").transform;
		brujoPP = brujo.gameObject.GetComponent(typeof(personPhrases)) as personPhrases;
		europeTourist = GameObject.Find("europeTourist").transform;
		europeTouristPP = europeTourist.gameObject.GetComponent(typeof(personPhrases)) as personPhrases;
		storyTeller = GameObject.Find("storyTeller").transform;
		storyTellerPP = storyTeller.gameObject.GetComponent(typeof(personPhrases)) as personPhrases;
		barGuy = GameObject.Find("barGuy").transform;
		barGuyPP = barGuy.gameObject.GetComponent(typeof(personPhrases)) as personPhrases;
		peruvianTourist = GameObject.Find("peruvianTourist").transform;
		peruvianTouristPP = peruvianTourist.gameObject.GetComponent(typeof(personPhrases)) as personPhrases;
		nurse = GameObject.Find("nurse").transform;
		nursePP = nurse.gameObject.GetComponent(typeof(personPhrases)) as personPhrases;
		soccerBoy = GameObject.Find("soccerBoy").transform;
		soccerBoyPP = soccerBoy.gameObject.GetComponent(typeof(personPhrases)) as personPhrases;
		daughterWitch = GameObject.Find("daughterWitch").transform;
		daughterWitchPP = daughterWitch.gameObject.GetComponent(typeof(personPhrases)) as personPhrases;
		barGirl = GameObject.Find("barGirl").transform;
		barGirlPP = barGirl.gameObject.GetComponent(typeof(personPhrases)) as personPhrases;
		skeleTaxi03 = GameObject.Find("skeleTaxiAppear").transform;
		skeleTaxiDo = skeleTaxi03.gameObject.GetComponent(typeof(changeCharLoc)) as changeCharLoc;
		taxiMain = GameObject.Find("taxi 1.0").transform;
		// myRoutine and pickMeUp are fetched by type-name string, which returns a plain Component
		// and relies on the as cast.
		taxiRoute = taxiMain.gameObject.GetComponent("myRoutine") as myRoutine;
		taxiWpt = GameObject.Find("taxiWPt10OS").transform;
		taxi01 = GameObject.Find("getInTaxi_otherSide").transform;
		taxi02 = GameObject.Find("taxi @ centerAFTER").transform;
		flashlight = GameObject.Find("flashlight").transform;
		hitSpot = GameObject.Find("hitSpot").transform;
		pickFlash = hitSpot.gameObject.GetComponent("pickMeUp") as pickMeUp;
		mapFog = GameObject.Find("mapFog").transform;
		MFpos = mapFog.gameObject.GetComponent(typeof(mapFogScript)) as mapFogScript;
		photoInv = GameObject.Find("photoInv").transform;
	}
}
