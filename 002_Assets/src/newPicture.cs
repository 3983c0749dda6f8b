using UnityEngine; //	Standard Unity Code
using System.Collections;	//	Allows us to access specific classes and interfaces

[System.Serializable]
public class newPicture : MonoBehaviour {
	public int myNum;	//	This is the current "j" value of the "photoNum" number of OTHER photographs
	public string[] phrase;	//	Creates an array of the appropriate phrase outputted per NPC
	public int numChar = 12;	//	Number of "characters" speaking in the exposition
	public GUIStyle picGUI;	//	Specific GUI for the "photo" object
	public GUIStyle phraseGUI;	//	Specific GUI for the "phrases" spoken on the object
	public Transform PC;	//	The Player Transform is linked to the code
	public Transform mainScriptObject;	//	This is the big "mainScriptObject" that controls the video game
	public mainScript MS;	//	The "mainScript" defines all the major conditions of play
	public narrativeHolder narrative;	//	This actually creates the NPCs to do stuff
	public tutorialScript tutorial;	//	The tutorial script tells what and when to print the teaching GUI
	public bool tagged;	//	This tags the upto the 1,000 photos taken by the player to determine when and where each photo was taken
	public int n;	//	Represents the reference number for each character who can speak
	public int[] myObjectShown;	//	Called from the "mainScript" to make sure all Objects are accounted for on a specific photo
	public realJournal RJ;	//	This refers to the "realJournal" code which tracks actual player progression/investigation/narrative through the game
	public bool reordered = false;
	public bool firstTime = true;	//	This is the first time the photo has been taken (everytime the same image comes up, it actually does give the controller a different phrase, which is optimal)
	public bool alreadyShowing = false;	//	This allows one person's phrase to stay on animate until the player has possibly left
	public byte[] bytes;	//	A specific byte array used to call upon the stored images
	public void Start () {
		//	These are the available parameters for everything needed for transitions (rudimentary levels) of the pictures taken by the player
		myNum = MS.photoNum;
		myObjectShown = new int[narrative.numObjectTypes];
		// Slots are indexed by narrative.whoNarr, so speaker numbers must stay below numChar. Each
		// slot is filled once per speaker.
		phrase = new string[numChar];
		for(int i = 0; i < numChar; i++) phrase[i] = string.Empty;
	}
	public void Update () {
		n = narrative.whoNarr;
		// Clearing this while another photo is shown makes firstTimeDesc be recomputed the next
		// time this photo comes up.
		if(MS.showPhoto != myNum) alreadyShowing = false;
		
		if(MS.showPhoto == myNum && MS.whichPause != 4){	//	The whole point of this script:
			// This passes the array itself, not a copy.
			narrative.photoObjShown = myObjectShown;
			if(!alreadyShowing) {
				alreadyShowing = true;
				
				//	This is to remove the additional words, ", who desires to show you more" that goes after any of the "burnt out sign" statements in the palm reading stuff
				if(phrase[n] == string.Empty) MS.firstTimeDesc = true;
				else MS.firstTimeDesc = false;
		
			}
			// A phrase is fetched only once per speaker, and only during pause 1. Later showings
			// replay the stored phrase.
			if(phrase[n] == string.Empty && MS.whichPause == 1){
				phrase[n] = narrative.nextPhrase();
				// Because of the && order, importantPhrase and its tutorial and palm side effects
				// run only while the journal has free space. It returns false for speakers outside
				// 1 to 9, so every entry written gets a label below.
				if(RJ.numEntries < RJ.numSpaces && importantPhrase()){
					RJ.entry[RJ.numEntries] = "\n";
					if(n == 1) RJ.entry[RJ.numEntries] += "El Brujo: ";
					else if(n == 2) RJ.entry[RJ.numEntries] += "Kid at the statue: ";
					else if(n == 3) RJ.entry[RJ.numEntries] += "Aldo (Peruvian tourist): ";
					else if(n == 4) RJ.entry[RJ.numEntries] += "European tourist: ";
					else if(n == 5) RJ.entry[RJ.numEntries] += "Sofia (nurse): ";
					else if(n == 6) RJ.entry[RJ.numEntries] += "Boy at football field: ";
					else if(n == 7) RJ.entry[RJ.numEntries] += "Daughter of la bruja Julia: ";
					else if(n == 8) RJ.entry[RJ.numEntries] += "Lilian: ";
					else if(n == 9) RJ.entry[RJ.numEntries] += "Daniel: ";
					RJ.entry[RJ.numEntries] += phrase[n];
					RJ.entry[RJ.numEntries] += "\n";
					
					RJ.numEntries++;
				}
			}
			GetComponent<Renderer>().enabled = true;
			narrative.displayPhrase = phrase[n];
			
			//	This fairly integral to the game because it removes unnecessary photos from the player journal
			if(MS.deletedOne) {
				MS.deletedOne = false;
				MS.photoNum--;
				if(MS.showPhoto > MS.photoNum) MS.showPhoto = 1;
				System.IO.File.Delete(Application.dataPath + MS.dirTemp + myNum + ".jpg");
				// The texture is destroyed separately, because destroying the GameObject does not
				// release it.
				Destroy(GetComponent<Renderer>().material.mainTexture);
				Destroy(this.gameObject);
			}
		}
		else{
			GetComponent<Renderer>().enabled = false;
			// Every photo numbered above the shown one moves down by one, at most once per pass.
			// For example, myNum 5 becomes 4 and its image is written as 4.jpg. The bytes are read
			// before the delete so the image survives the rename. The pass ends when leftToReorder
			// reaches 0, and reordered is cleared on the next frame outside a pass.
			if(MS.reorderingPhotos){
				if(myNum > MS.showPhoto && !reordered){
					bytes = System.IO.File.ReadAllBytes(Application.dataPath + MS.dirTemp + myNum + ".jpg");
					System.IO.File.Delete(Application.dataPath + MS.dirTemp + myNum + ".jpg");
					myNum--;
					System.IO.File.WriteAllBytes(Application.dataPath + MS.dirTemp + myNum + ".jpg", bytes);
					
					MS.leftToReorder--;
					reordered = true;
				}
				if(MS.leftToReorder == 0) MS.reorderingPhotos = false;
			}
			else reordered = false;
		}
		
		//	If there are no photos to take, then destroy the object, because you're out of films.. better go buy some
		if(MS.photoNum == 0) Destroy(this.gameObject);
	}
	public void LateUpdate () {
		//	Once the player takes whatever number of pictures, this method runs through the list of each Object being counted in the entire narrative (each NPC and each iteractable object) to seee which is being observed
		if(!tagged){
			tagged = true;
			for(int i = 0; i < narrative.numObjectTypes; i++) myObjectShown[i] = narrative.objectShown[i];
		
			//	If the murder case is being observed in the photograph, the flag for it is turned on
			if(myObjectShown[30] != 0) MS.observed[9] = true;
		}
	}
	public void OnGUI(){
		//	This allows the presence and the text of the photographs to be visible
		if(MS.showPhoto == myNum && mainScript.betweenLevels) GUI.Box(new Rect (0, 0, Screen.height, Screen.height), phrase[n], phraseGUI);
		
	}
	//	If the phrase said is an important one for the journal
	public bool importantPhrase(){
		Transform tempChar;
		personPhrases charPhrase;
		int hasThis = 0;
		
		if(n == 1){
			tempChar = GameObject.Find("brujoMiguel").transform;
			charPhrase = tempChar.gameObject.GetComponent<personPhrases>();
			if((phrase[n] == charPhrase.pPerson[1]) || (phrase[n] == charPhrase.pPalmRead[0])) MS.showingPalms = true;
			//	If player achievement gesture
			if(phrase[n] == charPhrase.pPalmRead[0]) MS.ACH_PALM = true;
			if((phrase[n] == charPhrase.pJulia[0]) || (phrase[n] == charPhrase.pBrujo[1]) || (phrase[n] == charPhrase.pWitchGirl[0]) || (phrase[n] == charPhrase.pPalmera[0]) || (phrase[n] == charPhrase.pHouse[5]) || (phrase[n] == charPhrase.pDog[0]) || (phrase[n] == charPhrase.pPalmRead[4]) || (phrase[n] == charPhrase.pPalmRead[10]) || (phrase[n] == charPhrase.pHouse[0])){
				tutorial.tryShow[59] = true;
				hasThis = 1;
			}
			else hasThis = 0;
		}
		else if(n == 2){
			tempChar = GameObject.Find("storyTeller").transform;
			charPhrase = tempChar.gameObject.GetComponent<personPhrases>();
			if(phrase[n] == charPhrase.pPalmRead[0]) MS.showingPalms = true;
			if((phrase[n] == charPhrase.pNothing[2]) || (phrase[n] == charPhrase.pOldHouse[1]) || (phrase[n] == charPhrase.pJulia[1]) || (phrase[n] == charPhrase.pCar[0]) || (phrase[n] == charPhrase.pPalmRead[0])){
				tutorial.tryShow[59] = true;
				hasThis = 1;
			}
			else hasThis = 0;	
		}
		else if(n == 3){
			tempChar = GameObject.Find("peruvianTourist").transform;
			charPhrase = tempChar.gameObject.GetComponent<personPhrases>();
			if(phrase[n] == charPhrase.pPalmRead[0]) MS.showingPalms = true;
			if((phrase[n] == charPhrase.pTree[1]) || (phrase[n] == charPhrase.pOldHouse[1]) || (phrase[n] == charPhrase.pPalmRead[0])){
				tutorial.tryShow[59] = true;
				hasThis = 1;
			}
			else hasThis = 0;
		}
		else if(n == 4){
			tempChar = GameObject.Find("europeTourist").transform;
			charPhrase = tempChar.gameObject.GetComponent<personPhrases>();
			if(phrase[n] == charPhrase.pPalmRead[0]) MS.showingPalms = true;
			if((phrase[n] == charPhrase.pPerson[4]) || (phrase[n] == charPhrase.pTree[0]) || (phrase[n] == charPhrase.pHouse[4]) || (phrase[n] == charPhrase.pJulia[0]) || (phrase[n] == charPhrase.pPalmRead[0])){
				tutorial.tryShow[59] = true;
				hasThis = 1;
			}
			else hasThis = 0;
		}
		else if(n == 5){
			tempChar = GameObject.Find("nurse").transform;
			charPhrase = tempChar.gameObject.GetComponent<personPhrases>();
			if(phrase[n] == charPhrase.pPalmRead[0]) MS.showingPalms = true;
			if((phrase[n] == charPhrase.pRestaurant[1]) || (phrase[n] == charPhrase.pCar[0]) || (phrase[n] == charPhrase.pCar[1]) || (phrase[n] == charPhrase.pDestroy[1])){
				tutorial.tryShow[59] = true;
				hasThis = 1;
			}
			else hasThis = 0;
		}
		else if(n == 6){
			tempChar = GameObject.Find("soccerBoy").transform;
			charPhrase = tempChar.gameObject.GetComponent<personPhrases>();
			if(phrase[n] == charPhrase.pPalmRead[0]) MS.showingPalms = true;
			if((phrase[n] == charPhrase.pTree[1]) || (phrase[n] == charPhrase.pPalmRead[0])){
				tutorial.tryShow[59] = true;
				hasThis = 1;
			}
			else hasThis = 0;
		}
		else if(n == 7){
			tempChar = GameObject.Find("daughterWitch").transform;
			charPhrase = tempChar.gameObject.GetComponent<personPhrases>();
			if(phrase[n] == charPhrase.pPalmRead[0]) MS.showingPalms = true;
			if((phrase[n] == charPhrase.pOldHouse[0]) || (phrase[n] == charPhrase.pCar[2]) || (phrase[n] == charPhrase.pCar[0])){
				tutorial.tryShow[59] = true;
				hasThis = 1;
			}
			else hasThis = 0;
		}
		else if(n == 8){
			tempChar = GameObject.Find("barGirl").transform;
			charPhrase = tempChar.gameObject.GetComponent<personPhrases>();
			if(phrase[n] == charPhrase.pPalmRead[0]) MS.showingPalms = true;
			if(phrase[n] == charPhrase.pCar[0]){
				tutorial.tryShow[59] = true;
				hasThis = 1;
			}
			else hasThis = 0;
		}
		else if(n == 9){
			tempChar = GameObject.Find("barGuy").transform;
			charPhrase = tempChar.gameObject.GetComponent<personPhrases>();
			if(phrase[n] == charPhrase.pPalmRead[0]) MS.showingPalms = true;
			if((phrase[n] == charPhrase.pMeditation[2]) || (phrase[n] == charPhrase.pLago[1]) || (phrase[n] == charPhrase.pPalmRead[0])){
				tutorial.tryShow[59] = true;
				hasThis = 1;
			}
			else hasThis = 0;
		}
		else hasThis = 0;
		return hasThis != 0;
	}
	public void Main () {
		PC = GameObject.Find("PLAYER").transform;
		mainScriptObject = GameObject.Find("mainScriptObject").transform;
		MS = mainScriptObject.GetComponent<mainScript>();
		narrative = mainScriptObject.GetComponent<narrativeHolder>();
		tutorial = MS.gameObject.GetComponent<tutorialScript>();
		RJ = mainScriptObject.GetComponent<realJournal>();
	}
}
