using UnityEngine;

// which of the world's events have happened (1) or not (0); kept with a saved game
public class eventStates : MonoBehaviour {
	public int[] @event = new int[50];

	//a continued game has its events back before any script's Start reads them
	public void Awake() {
		if (!mainScript.newGame) loadEventStates();
	}

	/// <summary>
	/// The saved array replaces the 50-slot default, so its length is whatever was last saved.
	/// </summary>
	public void loadEventStates() {
		@event = PlayerPrefsX.GetIntArray("events");
	}

	public void Main() {}
}
