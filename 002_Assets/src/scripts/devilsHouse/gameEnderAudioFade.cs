/*
 * Once flythroughHolder enters this trigger, lowers the endFlyCam and flythroughHolder volumes by
 * 1 per second every frame; AudioSource volume stops at 0.
 */
using UnityEngine;

public class gameEnderAudioFade : MonoBehaviour {
	//proprties
	public Transform EFC;
	public Transform FTH;
	public bool audioDecreasing;
	
	//methods
	public void Main()
	{
		this.EFC = GameObject.Find("endFlyCam").transform;
		this.FTH = GameObject.Find("flythroughHolder").transform;
	}
	
	public void Update () 
	{
		if(this.audioDecreasing)
		{
			this.EFC.audio.volume = this.EFC.audio.volume - Time.deltaTime;
			this.FTH.audio.volume = this.FTH.audio.volume - Time.deltaTime;
		}
	}
	
	public void OnTriggerEnter (Collider other) 
	{
		if(other.gameObject.name=="flythroughHolder")
		{
			this.audioDecreasing=true;
		}
	}
}
