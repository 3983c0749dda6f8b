/*
 * Toggles a light and its parent's renderer together, then schedules the next toggle. Start calls
 * flick once, so a lamp with lightOn false begins lit.
 */
using System;
using UnityEngine;

// randomly and slowly changes lights in street lamps
public class lightSchedule : MonoBehaviour {
	public int MAXtime, MINtime;
	public bool lightOn;
	public float nextChange;
	
	public void Start () {
		flick();
	}
	
	public void Update () {
		if (Time.time > nextChange)
			flick();
	}
	
	public void flick() {
		if (lightOn) {
			this.light.enabled = false;
			this.transform.parent.renderer.enabled = false;
			lightOn = false;
		} else if (!lightOn) {
			this.light.enabled = true;
			this.transform.parent.renderer.enabled = true;
			lightOn = true;
		}
		
		// Integer Random.Range excludes the maximum, so MINtime 5 and MAXtime 10 give a wait of 5
		// to 9 seconds.
		nextChange = Time.time + UnityEngine.Random.Range (MINtime, MAXtime);
	}
	
	public void Main() {}
}
