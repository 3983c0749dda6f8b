/*
 * Stages a one-time scene: the old man appears when the player enters this trigger, and once the
 * player leaves while the kids still exist and the render check object is off screen, the kids go,
 * the brick house appears and event 46 is recorded. After that, this object and the old man are
 * destroyed once the player is farther than delDist away. If event 46 is already set at Start,
 * that end state is applied at once.
 */
using UnityEngine;

public class historicalReenactmentScript : MonoBehaviour {
	public Transform OHM;
	public Transform HHBL;
	public Transform WitKid;
	public Transform PC;
	public Transform renderCheck;
	public bool leftScene;
	public float dist;
	public float delDist = 20;
	public bool counting;
	public Transform mainScriptObject;
	public eventStates ES;

	public void Start () {
		OHM.gameObject.SetActive(false);
		HHBL.gameObject.SetActive(false);
		
		if (ES.@event[46] == 1) {
			Destroy (WitKid.gameObject);
			HHBL.gameObject.SetActive(true);
			counting = true;
			leftScene = false;
			Destroy (OHM.gameObject);
			Destroy (this.gameObject);
		}
	}

	public void Update () {
		// Waiting for isVisible to be false keeps the swap from happening in view.
		if (leftScene && !renderCheck.renderer.isVisible) {
			Destroy (WitKid.gameObject);
			HHBL.gameObject.SetActive(true);
			counting = true;
			leftScene = false;
			ES.@event[46] = 1;
		}
		
		if (counting) {
			dist = Vector3.Distance(this.transform.position, PC.transform.position);
			if (dist > delDist) {
				Destroy (OHM.gameObject);
				Destroy (this.gameObject);
			}
		}
	}

	public void OnTriggerEnter (Collider other) {
		if (other.gameObject == PC.gameObject)
			OHM.gameObject.SetActive(true);
	}

	public void OnTriggerExit (Collider other) {
		if (other.gameObject == PC.gameObject && WitKid != null)
			leftScene = true;
	}

	public void Main () {
		OHM = GameObject.Find("oldHistoryMan").transform;
		HHBL = GameObject.Find("historyHouseBrickLong").transform;
		WitKid = GameObject.Find("withKids").transform;
		PC = GameObject.Find("PLAYER").transform;
		
		mainScriptObject = GameObject.Find("mainScriptObject").transform;
		ES = mainScriptObject.GetComponent<eventStates>();
	}
}
