/*
 * While this object's light is on, each frame it linecasts toward flashlightEnd and plays this
 * object's audio the first time the hit collider is tagged shadowPerson.
 */
using UnityEngine;

public class flashlightRaycast : MonoBehaviour {
	//properties
	public Transform flashlightEnd;
	public RaycastHit hit;
	public bool discoveredShadows;
	
	
	//methods
	public void Main()
	{
		this.flashlightEnd = GameObject.Find("flashlightEnd").transform;
	}
	
			// Use this for initialization
	public void Start () 
	{
	}
	
			// Update is called once per frame
	public void Update () 
	{
		if(this.light.enabled)
		{
	
			Debug.DrawLine(this.transform.position, this.flashlightEnd.transform.position, Color.green);
			
			if (Physics.Linecast(this.transform.position, this.flashlightEnd.transform.position, out hit))
			{
				if(hit.collider.gameObject.tag=="shadowPerson" && !this.discoveredShadows)
				{
					this.audio.Play();
					// discoveredShadows latches true and nothing here resets it, so the sound
					// plays only once.
					this.discoveredShadows=true;
				}
			}
		}
		
	}
}
