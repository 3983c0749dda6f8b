using UnityEngine;

public class enterTaxi : MonoBehaviour {
	//properties
	public Transform PC;
	//mainscript
	public Transform mainScriptObject;
	public mainScript MS;
	//charCam
	public Transform charCam;
	//cam
	public Transform driverCam;
	//sound
	public Transform taxiEnterSound;
	//camSpot
	public Transform camSpot;
	//taxi routine
	public int whichTaxi;
	public bool destroyOnEnter;
	//taxi taxiInsideIdle
	public Transform taxiInsideIdle;
	//taxi
	public Transform taxi;
	public myRoutine taxiRoute;
	
	//methods
	public void Main()
	{
		this.PC = GameObject.Find("PLAYER").transform;
		this.mainScriptObject = GameObject.Find("mainScriptObject").transform;
		this.MS = (mainScript)this.mainScriptObject.GetComponent(typeof(mainScript));
		this.charCam = GameObject.Find("charCam").transform;
		this.driverCam = GameObject.Find("driverCam").transform;
		this.taxiEnterSound = GameObject.Find("taxiEnterSound").transform;
		this.taxiInsideIdle = GameObject.Find("taxiInsideIdle").transform;
		this.taxi = GameObject.Find("taxi 1.0").transform;
		this.taxiRoute = (myRoutine)this.taxi.gameObject.GetComponent(typeof(myRoutine));
	}
	
			// Use this for initialization
	public void Start () 
	{
	}
	
			// Update is called once per frame
	public void Update () 
	{
	}
	
	/// <summary>
	/// Runs only for the player. The whichTaxi branches below map 1→0, 2→1, 3→3, 4→4, 5→2, 6→5 and
	/// 7→6 onto whereExit. Other values leave whereExit and taxiReveal unchanged.
	/// </summary>
	public void OnTriggerEnter (Collider other) 
	{
		if(other.gameObject==this.PC.gameObject)
		{
			//taxi noise
			this.taxiInsideIdle.audio.Play();
			//turn Vcam on
			this.charCam.camera.enabled=true;
			//take camSpot and put it on taxi
			this.MS.taxiCam.transform.position=this.camSpot.transform.position;
			this.MS.taxiCam.transform.rotation=this.camSpot.transform.rotation;
			//take driverCam and put character close up to it
			this.charCam.transform.parent = this.driverCam.transform;
			this.charCam.transform.position = this.driverCam.transform.position;
			this.charCam.transform.eulerAngles = this.driverCam.transform.eulerAngles;
			//set mainscript state==1
			this.MS.state=1;
			//set mainscript numberOfPause==4
			this.MS.whichPause=4;
			//which taxi
			this.MS.whichTaxi=this.whichTaxi;
			//taxi noise
			this.taxiEnterSound.audio.Play();
			//reveal on graveyard
			if(this.whichTaxi==1)
			{
				// Only taxis 1, 2, 6 and 7 set taxiReveal, at indices 0 to 3, so the array needs
				// at least four entries.
				this.MS.taxiReveal[0]=true;
				this.taxiRoute.whereExit=0;
			}
			else if(this.whichTaxi==2)
			{
				this.MS.taxiReveal[1]=true;
				this.taxiRoute.whereExit=1;
			}
			else if(this.whichTaxi==3)
			{
				this.taxiRoute.whereExit=3;
			}
			else if(this.whichTaxi==4)
			{
				this.taxiRoute.whereExit=4;
			}
			else if(this.whichTaxi==5)
			{
				this.taxiRoute.whereExit=2;
			}
			else if(this.whichTaxi==6)
			{
				this.MS.taxiReveal[2]=true;
				this.taxiRoute.whereExit=5;
			}
			else if(this.whichTaxi==7)
			{
				this.MS.taxiReveal[3]=true;
				this.taxiRoute.whereExit=6;
			}
			// With destroyOnEnter the trigger removes itself, so it fires once.
			if(destroyOnEnter)
		    Destroy(this.gameObject);
		}
	}
}
