/*
 * Plays its audio in one of two modes: once when the player enters the trigger, or repeatedly
 * until anything enters it. An optional delayed start plays once after a fixed or random wait, and
 * doSomethingElse sets flags in the main script on enter or exit.
 */
using UnityEngine;

[System.Serializable]
public class soundBox : MonoBehaviour
{
	public Transform PC;
	public bool soundPlaying;
	public bool destroyOnFinish = true;
	public bool stopWhenHit;
	public bool stopping;
	public float timeBetweenPlays;
	public float nextPlay;
	public bool waitToPlay;
	public float timeToWait;
	public bool randomWait;
	public float waitMIN;
	public float waitMAX;
	public float beginTime;
	public int doSomethingElse;
	public Transform mainScriptObject;
	public mainScript MS;
	public Transform SteamAchievementsObject;

	// Use this for initialization
	virtual public void Start() 
	{ 
		// The wait is fixed once at start; with randomWait, waitMIN 2 and waitMAX 5 give a delay
		// anywhere between 2 and 5 seconds.
		if (waitToPlay) 
		{ 
			if (randomWait) timeToWait = Random.Range(waitMIN, waitMAX);

			beginTime = Time.time + timeToWait; 
		} 
	}
	
	// Update is called once per frame
	virtual public void Update() 
	{
	  if (!stopWhenHit)
	  {
		 // soundPlaying stays false until the player triggers the sound, so the object is only
		 // destroyed after a started one-shot has finished.
		 if (soundPlaying && !audio.isPlaying && destroyOnFinish) Destroy(gameObject);
	  }
	  else
	  {
		// In repeat mode, timeBetweenPlays 4 replays the clip at roughly 0, 4 and 8 seconds. After
		// a hit, the next due tick destroys the object instead, if destroyOnFinish is set.
		if (Time.time > nextPlay) 
		{
			if(!stopping)
			{
				nextPlay = Time.time + timeBetweenPlays; audio.Play();
			}
			else if (destroyOnFinish) Destroy(gameObject);
		}
	  }
		
		if (waitToPlay && Time.time > beginTime)
		{
			audio.Play(); waitToPlay = false;
		}
	}
   
   virtual public void OnTriggerEnter(Collider other)
	{
		if (!stopWhenHit)
		{
			if (other.gameObject == PC.gameObject) { if (!soundPlaying) { soundPlaying = true; audio.Play(); } }
		}
		else
		{
			// In repeat mode any collider stops it, not only the player.
			stopping = true;
		}	
		
		if (doSomethingElse == 1)
		{
			MS.observed[13] = true; 
		}
		else if (doSomethingElse == 2)
		{
			// Mode 2 does its work in OnTriggerExit instead.
			return;
		}
		else if (doSomethingElse == 3)
		{
			 MS.ACH_BRUJO = true;
		}
	}
	
   virtual public void OnTriggerExit(Collider other)
	{
		if (doSomethingElse == 2) { MS.observed[5] = true; MS.ACH_MANNERS = true; }
	}

	virtual public void Main() 
	{ 
		PC = GameObject.Find("PLAYER").transform; 
        mainScriptObject = GameObject.Find("mainScriptObject").transform;
        MS = (mainScript)mainScriptObject.GetComponent(typeof(mainScript)); 
	}
}
