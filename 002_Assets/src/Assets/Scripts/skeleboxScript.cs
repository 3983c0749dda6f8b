/*
 * Switches a return camera and its view on while the player stands inside this invisible trigger
 * volume, and off when they leave. It can also mark an observation flag in the main script on
 * entry. Main fills the player and main-script references by name lookup, and the trigger handlers
 * rely on them.
 */
using UnityEngine;

[System.Serializable]
public class skeleboxScript : MonoBehaviour
{
	public Transform returnCamView; // cam that shows player view
	public Transform returnCam; // cam that gets turned on and off by this script
	public Transform PC;
	public Transform myBird;
	public bool entered;
	public float PCdist;
	public float MAXdist = 6;
	public float MINdist = 3;
	public float myAlpha;
	public Color myColor;
	public Transform mainScriptObject;
	public mainScript MS;
	public bool triggerObs;
	public int whichObs;
		
	// Use this for initialization
	virtual public void Start() {renderer.enabled = false; }
	
	// Update is called once per frame
	virtual public void Update() {}
   
   virtual public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject == PC.gameObject)
		{
			// The view renderer and the camera toggle together. Exit reverses all three
			// assignments, so entered mirrors whether the player is inside.
			returnCamView.renderer.enabled = true; returnCam.camera.enabled = true; entered = true;
		
			// whichObs must be a valid index into observed; the flag is only set here, never
			// cleared.
			if (triggerObs) MS.observed[whichObs] = true;
		}
	}
  
   virtual public void OnTriggerExit(Collider other)
	{
	 	if (other.gameObject == PC.gameObject)
		{
			returnCamView.renderer.enabled = false; returnCam.camera.enabled = false; entered = false;
		}
	}

	virtual public void Main() 
	{ 
		PC = GameObject.Find("PLAYER").transform; 
        mainScriptObject = GameObject.Find("mainScriptObject").transform;
        MS = (mainScript)mainScriptObject.GetComponent(typeof(mainScript)); 
	}
}
