/*
 * Pauses this object's audio while the game is paused with whichPause 4, or while the taxi routine
 * is in states 3 through 12, and resumes it once neither holds.
 */
using UnityEngine;

[System.Serializable]
public class soundPause : MonoBehaviour
{
	public bool paused;
	public Transform MO;
	public mainScript MS;
	public Transform taxi;
	public myRoutine taxiRoute;
	public bool taxiing;
		
	// Use this for initialization
	virtual public void Start() {}

	// Update is called once per frame
	virtual public void Update()
	{
		if (taxiRoute.state >= 3 && taxiRoute.state <= 12) taxiing = true; else taxiing = false;

		if (audio.isPlaying)
		{
			if ((Time.timeScale == 0 && MS.whichPause == 4) || taxiing)
            {
				audio.Pause(); paused = true; print ("stop environment sounds");
			}
		}
		else
		{
			// paused records that this script stopped the sound, so a clip that ended on its own
			// is not restarted.
			if (paused && Time.timeScale != 0 && !taxiing)
			{
				audio.Play(); paused = false; print ("restart environment sounds");
			}
		}
	}
	
	virtual public void Main()
	{
		MO = GameObject.Find("mainScriptObject").transform; 
		MS = (mainScript)MO.gameObject.GetComponent(typeof(mainScript));
		taxi = GameObject.Find("taxi 1.0").transform; 
		taxiRoute = (myRoutine)taxi.gameObject.GetComponent(typeof(myRoutine));
	}
}
