using UnityEngine;

// tells you to get a map. don't let your guard down!!!
public class mapReminder : MonoBehaviour {
	public Transform mainScriptObject;
	public tutorialScript tutorial;
	
	public void OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "PLAYER") {
			// Queue tutorial entry 69 to be shown.
			tutorial.tryShow[69] = true;
			// This removes only this component, so the reminder fires once while the collider
			// stays.
			Destroy (this.gameObject.GetComponent<mapReminder>());
		}
	}
	
	public void Main() {
		mainScriptObject = GameObject.Find ("mainScriptObject").transform;
		tutorial = mainScriptObject.gameObject.GetComponent<tutorialScript>();
	}
}
