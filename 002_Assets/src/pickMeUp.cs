using UnityEngine; //	Standard unity code

[System.Serializable]
public class pickMeUp : MonoBehaviour {
	public int whatAmI;	//	This is what it is in case, I suppose I need to create a list that's what it is, so it's accounted for on screen
	public float canPickup;	//	variables to the given amount so they are the same
	public float fallTime;	//	This should rhyme a little better
	public Transform myParent;	//	var 'it' -- he's not pointing to it or be objectifying anything, you just can't name things they same thing as another object with a different parent... more or less.
	public Transform PLAYER;	//	What is called to determine the personage
	public Transform myHoldSpot;	//	When the item is picked up, it is moved from its current location to where the player is carrying it
	public Transform mainScriptObject;	//	The var 'MSD' has been called so many times, I thought it'd be funny to name it exactly how I refer to it - mainScript -- it's like that memory game for kids: N-O-unsigned integers.. there is no 'I'.. wait, there are some 'I's.. oh, noooo..
	public realJournal RJ;	//	And here it is: RJ -- it's basically the journal script for the player, duh
	public Transform cameraDrop;	//	These are the specific points where the player should be holding an object, it makes it look more realistic, even if the camera isn't responding at the moment or changes perspectives throughout the progression of the game
	public Transform myBulb;	//	When the flashlight is picked up, this is the particular light object called. It turns on the appropriately.
	public bool clickToPick = false;	//	If an object is to be picked up through a mouse click
	public float dist;	//	This is the distance to determine how close the player is to the object
	public int minDist;	//	This is the minumum distnace
	public mainScript MS;	//	This is "mainScript"
	public tutorialScript tutorial;	//	This "tutorialScript"
	public void Start () {
		
	}
	public void Update () {
		if(clickToPick){
			dist = Vector3.Distance(transform.position, PLAYER.transform.position);
			if((Input.GetButton("Fire1") || Input.GetKey("e"))){
				// Clicking picks up only when the player is within minDist and some camera renders
				// the parent.
				if(dist < minDist && transform.parent.GetComponent<Renderer>().isVisible) pickup();
			}
		}
	}
	public void OnTriggerEnter (Collider other) {
		// canPickup is a time gate: with canPickup 3, touching the trigger at 2 s does nothing.
		// This object needs a trigger collider.
		if((other.gameObject == PLAYER.gameObject) && Time.time > canPickup) pickup();
	}
	public void pickup(){
		cameraDrop.audio.Play();
		if(whatAmI == 1){
			// The item is parented to the hold spot and hidden, so it follows the player while
			// only the bulb's light shows.
			myParent.transform.parent = myHoldSpot.transform;
			myParent.transform.position = myHoldSpot.transform.position;
			myParent.transform.eulerAngles = myHoldSpot.transform.eulerAngles;
			MS.hasFlashlight = true;
			myBulb.GetComponent<Light>().intensity = 0.55f;
			myParent.GetComponent<Renderer>().enabled = false;
			tutorial.tryShow[2] = true;
			RJ.observation[13] = "Glad I brought a flashlight.";
			tutorial.tutText[70] += ", [F]lashlight";
			// Destroying this pickup object stops it from firing again, so the tutorial text is
			// appended only once.
			Destroy(gameObject);
		}
	}
	public void Main () {
		// This object must have a parent, which is the item that gets carried.
		myParent = transform.parent.transform;
		PLAYER = GameObject.Find("PLAYER").transform;
		mainScriptObject = GameObject.Find("mainScriptObject").transform;
		RJ = mainScriptObject.GetComponent<realJournal>();
		cameraDrop = GameObject.Find("cameraDrop").transform;
		MS = mainScriptObject.GetComponent<mainScript>();
		tutorial = MS.gameObject.GetComponent<tutorialScript>();
	}
}
