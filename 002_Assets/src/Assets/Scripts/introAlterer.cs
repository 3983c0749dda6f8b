using UnityEngine;

// allows brothers to play in a different way when the player comes to their home on the train-track path on their first way home. Call them out into the road, stop them from playing with fire
public class introAlterer : MonoBehaviour {
    public Transform mainScriptObject;
	public mainScript MS;
	public Transform BGFC, SF, FS, ST, SR;
	
	public void Start () {}
	
	public void Update () {}
	
	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "PLAYER") {
			// BGFC is removed only if numDrops is zero. The null check covers it already being
			// destroyed.
			if (MS.numDrops == 0 && BGFC != null)
				Destroy (BGFC.gameObject);
			MS.observed[21] = true;
			Destroy (FS.gameObject);
			SF.audio.Stop ();
			
			// Snap the storyteller to idle at storyReturn before changing its routine state and
			// interaction.
			ST.gameObject.GetComponent<Animator>().Play("idle01");
			ST.position = SR.position;
			ST.rotation = SR.rotation;
			
			ST.gameObject.GetComponent<myRoutine>().state = 3;
			ST.gameObject.GetComponent<interactPerson>().whatDo = 20;
			
			// Destroying the trigger makes this run once.
			Destroy (this.gameObject);
		}
	}
	
	public void Main() {
		mainScriptObject = GameObject.Find ("mainScriptObject").transform;
		MS = mainScriptObject.GetComponent<mainScript>();
		
		BGFC = GameObject.Find ("barGuyFixesCamera").transform;
		SF = GameObject.Find ("stumpFire").transform;
		FS = GameObject.Find ("FireStump").transform;
		ST = GameObject.Find ("storyTeller").transform;
		SR = GameObject.Find ("storyReturn").transform;
	}
}
