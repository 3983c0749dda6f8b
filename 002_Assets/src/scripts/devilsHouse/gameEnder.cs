/*
 * Loads the endFrame scene when an object named flythroughHolder enters this trigger.
 */
using UnityEngine;

public class gameEnder : MonoBehaviour {
	//proprties
	//methods
	public void OnTriggerEnter (Collider other) 
	{
		if(other.gameObject.name=="flythroughHolder")
		{
			Application.LoadLevel("endFrame");
		}
	}
}
