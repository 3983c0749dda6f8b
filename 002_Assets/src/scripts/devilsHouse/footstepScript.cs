/*
 * Plays randomized footstep sounds while a movement key is held. Each frame Update decides whether
 * the player counts as walking, then at most once every soundInc seconds picks one of seven step
 * sources at random and plays it at a random pitch. The source comes from the devil set when
 * location is 1 and from the world set otherwise. enterDevil switches location, and walking is
 * suppressed unless timeScale is exactly 1, during the ending, and once the taxi routine's state
 * reaches 3.
 */
using UnityEngine;

public class footstepScript : MonoBehaviour 
{
	//properties
	public float nextSound;
	//set increment
	public float soundInc=0.50f;
	public bool walking;
	/// <summary>
	/// Exclusive upper bound for the random step index. Integer Random.Range never returns it, so 7
	/// covers all seven sources, and with a larger value the extra rolls play nothing.
	/// </summary>
	public int numAudio;
	//humans
	public Transform step01;
	public Transform step02;
	public Transform step03;
	public Transform step04;
	public Transform step05;
	public Transform step06;
	public Transform step07;
	//devil
	public Transform devilStep01;
	public Transform devilStep02;
	public Transform devilStep03;
	public Transform devilStep04;
	public Transform devilStep05;
	public Transform devilStep06;
	public Transform devilStep07;
	public int location;	//0 is in world, 1 is in devil
	//MS
	public Transform mainScriptObject;
	public mainScript MS;
	//white screen narrative
	public narrativeHolder narrative;
	//taxi stuff
	public Transform taxiMain;
	public myRoutine taxiRoute;
	
	//methods
	public void Main()
	{
		this.step01 = GameObject.Find("step01").transform;
		this.step02 = GameObject.Find("step02").transform;
		this.step03 = GameObject.Find("step03").transform;
		this.step04 = GameObject.Find("step04").transform;
		this.step05 = GameObject.Find("step05").transform;
		this.step06 = GameObject.Find("step06").transform;
		this.step07 = GameObject.Find("step07").transform;
		this.devilStep01 = GameObject.Find("devilStep01").transform;
		this.devilStep02 = GameObject.Find("devilStep02").transform;
		this.devilStep03 = GameObject.Find("devilStep03").transform;
		this.devilStep04 = GameObject.Find("devilStep04").transform;
		this.devilStep05 = GameObject.Find("devilStep05").transform;
		this.devilStep06 = GameObject.Find("devilStep06").transform;
		this.devilStep07 = GameObject.Find("devilStep07").transform;
		this.mainScriptObject = GameObject.Find("mainScriptObject").transform;
		this.MS = (mainScript)this.mainScriptObject.GetComponent(typeof(mainScript));
		this.taxiMain = GameObject.Find("taxi 1.0").transform;
		this.taxiRoute = (myRoutine)this.taxiMain.gameObject.GetComponent("myRoutine");
	}
	
	public void Start () 
	{
	}
	
			// Update is called once per frame
	public void Update () 
	{
		//if player is walking, give footsteps
		if(Input.GetKey("up") || Input.GetKey("down") || Input.GetKey("left") || Input.GetKey("right") || 
           Input.GetKey("w") || Input.GetKey("a") || Input.GetKey("s") || Input.GetKey("d"))
		{	
			//state isn't pause, make sure
			if(Time.timeScale==1 && !this.MS.gameEnding && this.taxiRoute.state < 3)
			this.walking=true;
			else
			this.walking=false;
		}
		else
		{
			// Releasing every key stops steps at once, but nextSound is kept, so a key pressed
			// again within soundInc waits out the rest of the interval.
			this.walking=false;	
		}
		
		//if player is walking, give footsteps
		if(this.walking)
		{	
			//if the increment time is greater than the current game time, play sound
			if(Time.time > nextSound)
			{
				// Gives 0 to numAudio-1; with numAudio 7, each source is picked about one time in
				// seven.
				int a = Random.Range(0, this.numAudio);
				if(a==0)
				{
					if(this.location==1)
					{
						// Pitch is redrawn between 0.5 and 1.5 on every step, so repeated clips
						// sound different.
						this.devilStep01.audio.pitch = Random.Range(0.5f, 1.5f);
						this.devilStep01.audio.Play();
					}
					else
					{
						this.step01.audio.pitch = Random.Range(0.5f, 1.5f);
						this.step01.audio.Play();
					}
				}
				else if(a==1)
				{
					if(this.location==1)
					{
						this.devilStep02.audio.pitch = Random.Range(0.5f, 1.5f);
						this.devilStep02.audio.Play();
					}
					else
					{
						this.step02.audio.pitch = Random.Range(0.5f, 1.5f);
						this.step02.audio.Play();
					}
				}
				else if(a==2)
				{
					if(this.location==1)
					{
						this.devilStep03.audio.pitch = Random.Range(0.5f, 1.5f);
						this.devilStep03.audio.Play();
					}
					else
					{
						this.step03.audio.pitch = Random.Range(0.5f, 1.5f);
						this.step03.audio.Play();
					}
				}
				else if(a==3)
				{
					if(this.location==1)
					{
						this.devilStep04.audio.pitch = Random.Range(0.5f, 1.5f);
						this.devilStep04.audio.Play();
					}
					else
					{
						this.step04.audio.pitch = Random.Range(0.5f, 1.5f);
						this.step04.audio.Play();
					}
				}
				else if(a==4)
				{
					if(this.location==1)
					{
						this.devilStep05.audio.pitch = Random.Range(0.5f, 1.5f);
						this.devilStep05.audio.Play();
					}
					else
					{
						this.step05.audio.pitch = Random.Range(0.5f, 1.5f);
						this.step05.audio.Play();
					}
				}
				else if(a==5)
				{
					if(this.location==1)
					{
						this.devilStep06.audio.pitch = Random.Range(0.5f, 1.5f);
						this.devilStep06.audio.Play();
					}
					else
					{
						this.step06.audio.pitch = Random.Range(0.5f, 1.5f);
						this.step06.audio.Play();
					}
				}
				else if(a==6)
				{
					if(this.location==1)
					{
						this.devilStep07.audio.pitch = Random.Range(0.5f, 1.5f);
						this.devilStep07.audio.Play();
					}
					else
					{
						this.step07.audio.pitch = Random.Range(0.5f, 1.5f);
						this.step07.audio.Play();
					}
				}
				// The timer resets after every roll, including one that matched no source, so
				// steps stay at least soundInc apart.
				this.nextSound=Time.time + soundInc;
			}
		}
	}
}
