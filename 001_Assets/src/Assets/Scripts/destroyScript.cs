using UnityEngine;

// something the earthquake took: once looked at, it is gone when the player has looked away for a while
public class destroyScript : MonoBehaviour {
	public bool seen;
	public float lastSeen;
	public float lookAwayTime = 2;	//seconds without being looked at

	//called each frame the camera's view line touches it, or when the witness is asked again
	public void lookedAt() {
		seen = true;
		lastSeen = Time.time;
	}

	public void Update() {
		if (seen && Time.time > lastSeen + lookAwayTime)
			Destroy(gameObject);
	}

	public void Main() {}
}
