/*
 * Runs the ending cutscene as a state machine on mainScript's endState, which Update steps through
 * once gameEnding is set. Start depends on DH, fireHouses, devilsHouse, brujoSun and FTH already
 * being assigned, by Main or the inspector. It sets devHouses and devilsHouseModel to their
 * starting heights and hides the fire houses, brujo sun and flythrough holder. Each state moves
 * the camera, lights, colors or props over time and plays sound clips 0 to 3 in order. It passes
 * control on through VDR.state and MS.ACH_OOBE, while OnGUI covers the screen with the fadeOut
 * style during the first three states.
 */
using UnityEngine;

public class endScript : MonoBehaviour
{
	//properties
	public Transform PLAYER;
	public Transform PC;
	public SimpleSmoothMouseLook SSML;
	public Transform mainScriptObject;
	public mainScript MS;
	public Transform endHeadSpace;
	public FPSInputController IC;
	public SmoothLookAt SLA;
	/// <summary>
	/// Deadline in Time.time seconds for the timed waits in states 2 to 4; waitTime01 and
	/// waitTime02 are the two wait lengths.
	/// </summary>
	public float tillWhen;
	public float waitTime01=5;
	public float waitTime02=5;
	public Transform lookEnd;
	//fade to black
	public float endFade;
	/// <summary>
	/// Seconds that state 1 waits before leaving the black cover; endFade holds the resulting
	/// deadline.
	/// </summary>
	public float fadeTime=2;
	public GUIStyle fadeOut;
	//audio
	public AudioClip[] sound;
	/// <summary>
	/// toPlay plays sound[0] to sound[3] in turn, so the array needs at least four clips.
	/// </summary>
	public AudioSource toPlay;
	//ambient wind
	public Transform ASW;
	//final screen
	public Transform devilsHouse;
	public float t;
	/// <summary>
	/// Background colors the fades run through: color1 is captured from the camera in state 4,
	/// color2 is set in Start, and color3 and color4 are not set here. Each fade lerps between two
	/// neighbours.
	/// </summary>
	public Color color1;
	public Color color2;
	public Color color3;
	public Color color4;
	/// <summary>
	/// Length in seconds of the current color fade; states 6, 8 and 10 reset it to 10, 3 and 10,
	/// and colorEnd becomes Time.time plus it.
	/// </summary>
	public float duration=3;
	public float colorEnd;
	/// <summary>
	/// Fade progress computed as 1 - (colorEnd - Time.time)/duration: with duration 3, 1.5 s in
	/// gives 1 - 1.5/3 = 0.5, and it passes 1 once colorEnd is reached.
	/// </summary>
	public float colorTime;
	/// <summary>
	/// Ambient light counterparts of color1 to color4; ambColor1 is captured in state 4 and
	/// restored in state 10.
	/// </summary>
	public Color ambColor1;
	public Color ambColor2;
	public Color ambColor3;
	public Color ambColor4;
	public Transform moonSun;
	public Transform moon2;
	public Transform DH;
	public Transform DHP;
	public Transform VD;
	public myRoutine VDR;
	public Transform BS;
	public Transform BSD;
	public Transform fireHouses;
	public Texture sunTexture;
	public Transform brujoSun;
	public Transform FTV;
	public Transform FTH;
	public Transform FTB;
	/// <summary>
	/// Alpha written to FTB's material in state 11, rising by 1/duration per second.
	/// </summary>
	public float ftbA;
	public Transform EFC;
	/// <summary>
	/// Target background for EFC's camera; efcOriginal holds the color captured in state 10 as the
	/// fade's start.
	/// </summary>
	public Color efcColor;
	public Color efcOriginal;
	
	//methods
	public void Main()
	{
		this.PLAYER = GameObject.Find("PLAYER").transform;
		this.PC = GameObject.Find("playerCam").transform;
		this.SSML = (SimpleSmoothMouseLook)this.PC.GetComponent("SimpleSmoothMouseLook");
		this.mainScriptObject = GameObject.Find("mainScriptObject").transform;
		this.MS = (mainScript)this.mainScriptObject.GetComponent(typeof(mainScript));
		this.endHeadSpace = GameObject.Find("endHeadSpace").transform;
		this.IC = (FPSInputController)this.PLAYER.GetComponent("FPSInputController");
		this.SLA = (SmoothLookAt)this.endHeadSpace.GetComponent("SmoothLookAt");
		this.lookEnd = GameObject.Find("lookEnd").transform;
		this.ASW = GameObject.Find("ambientStrongWind").transform;
		this.devilsHouse = GameObject.Find("devilsHouseModel").transform;
		this.moonSun = GameObject.Find("moon1hardshadow").transform;
		this.moon2 = GameObject.Find("moon2").transform;
		this.DH = GameObject.Find("devHouses").transform;
		this.DHP = GameObject.Find("devilsHousePeople").transform;
		this.VD = GameObject.Find("visitorDevil").transform;
		this.VDR = (myRoutine)this.VD.GetComponent("myRoutine");
		this.BS = GameObject.Find("brujoDiskHolder").transform;
		this.BSD = GameObject.Find("brujoSunDisc").transform;
		this.fireHouses = GameObject.Find("fireHouses").transform;
		this.brujoSun = GameObject.Find("brujoSun").transform;
		this.FTV = GameObject.Find("flyThroughView").transform;
		this.FTH = GameObject.Find("flythroughHolder").transform;
		this.FTB = GameObject.Find("flyThroughBack").transform;
		this.EFC = GameObject.Find("endFlyCam").transform;
	}
	
			// Use this for initialization
	public void Start () 
	{
		//devil house color
		color2 = 		new Color(0.18f,0.18f,0.34f, 1.0f);
		ambColor2 = 	new Color(0.22f,0.2f,0.25f);
		// devHouses starts at y 32.33, below the 39.53 it climbs back to in state 6.
		Vector3 dhPosition = this.DH.transform.position;
		dhPosition.y = 32.33f;
		this.DH.transform.position = dhPosition;
		this.fireHouses.gameObject.SetActive(false);
		//devil's house
		Vector3 housePosition = this.devilsHouse.transform.position;
		// devilsHouseModel starts at about 36.2 and sinks to 24 in state 5.
		housePosition.y = 36.19942f;
		this.devilsHouse.transform.position = housePosition;
		//devilsHouse
		this.brujoSun.gameObject.SetActive(false);
		this.FTH.gameObject.SetActive(false);
	}
	
		// Update is called once per frame
	public void Update () 
	{
		// Nothing runs until mainScript's gameEnding is set, which enterDevil does when the player
		// enters after the devil taxi is gone.
		if(this.MS.gameEnding)
		{
			// State 0 runs for a single frame: it sets the fade deadline, plays sound[0], switches
			// off the wind and destroys the house people.
			if(this.MS.endState==0)
			{
				//fade to black
				this.endFade=Time.time+fadeTime;
				//play sad
				this.toPlay.clip=this.sound[0];
				this.toPlay.audio.Play();
				//deactivate ambient wind
				this.ASW.gameObject.SetActive(false);
				//destroy devil house people
				Destroy(this.DHP.gameObject);
				this.MS.endState++;
				
			}
			// A plain if rather than else-if, so state 1 is tested in the same frame that state 0
			// advances; it then waits out fadeTime while OnGUI keeps the screen covered.
			if(this.MS.endState==1)
			{
				if(Time.time>this.endFade)
				this.MS.endState++;
			}
			//lose control
			else if(this.MS.endState==2)
			{
				//turn off controller, hold camera up
				this.IC.enabled=false;
				//camHolder
				this.PC.transform.parent=this.endHeadSpace.transform;
				// Parenting the camera to endHeadSpace at zero offset with matching angles lets
				// SmoothLookAt on endHeadSpace steer the view once state 3 gives it a target.
				this.PC.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
				this.PC.transform.eulerAngles = this.PC.transform.parent.eulerAngles;
				//CameraClearFlags
				this.PC.camera.clearFlags = CameraClearFlags.SolidColor;
				//turn off flashlight
				this.MS.flashlightOn=false;
				//reduce limits
				this.PC.animation.enabled=false;
				// Narrows horizontal look to 10 degrees and copies the vertical sensitivity and
				// smoothing to x; vertical stays at 120 degrees so state 5 can shrink it.
				this.SSML.clampInDegrees.x=10;
				this.SSML.sensitivity.x = this.SSML.sensitivity.y;
				this.SSML.smoothing.x = this.SSML.smoothing.y;
				this.SSML.clampInDegrees.y=120;

				//wait a sec
				this.tillWhen = Time.time + this.waitTime01;
				this.MS.endState++;
			}
			else if(this.MS.endState==3)
			{
				// After waitTime01 seconds it turns SmoothLookAt toward lookEnd, plays sound[1]
				// and starts the waitTime02 wait.
				if(Time.time > this.tillWhen)
			    {	//device goes to target
					this.SLA.target = this.lookEnd;
				    //play fam
				    this.toPlay.clip = this.sound[1];
				    this.toPlay.audio.Play();
					this.tillWhen=Time.time + this.waitTime02;
				    this.MS.endState++;
				}
			}
			else if(this.MS.endState==4)
			{
				if(Time.time > this.tillWhen)
			    {	//set black screen values
					// Captures the current background and ambient colors so that state 5 fades
					// from whatever the scene had.
					this.color1=this.PC.camera.backgroundColor;
					this.colorEnd = Time.time + this.duration;
					this.ambColor1=RenderSettings.ambientLight;
				    this.MS.endState++;
				}
			}
			else if(this.MS.endState==5)
			{
				//head goes down
				if(this.SSML.clampInDegrees.y > 50)
				{
					// The vertical clamp shrinks 3 degrees per second, so 120 to 50 takes about 23
					// seconds; the house sinks 1 unit per second, about 12 seconds from 36.2.
					this.SSML.clampInDegrees.y -= Time.deltaTime*3;
				}
				if(this.devilsHouse.transform.position.y > 24)
				{
				//devil's house goes down
					Vector3 housePosition = this.devilsHouse.transform.position;
					housePosition.y = housePosition.y - Time.deltaTime*1;
					this.devilsHouse.transform.position = housePosition;
				}
				//color change
				this.colorTime=1-(this.colorEnd-Time.time)/this.duration;
				this.PC.camera.backgroundColor = Color.Lerp(color1, color2, colorTime);
				RenderSettings.ambientLight = Color.Lerp(ambColor1, ambColor2, colorTime);
				// Color.Lerp clamps its t, so this cap matters only for the exact colorTime==1
				// test below; state 5 ends only when the fade, the clamp and the house sink are
				// all done.
				if(this.colorTime>1)
				{
					this.colorTime=1;
				}
				//when done go to next
				if(this.colorTime==1 && this.SSML.clampInDegrees.y <= 50)
				{
					if(this.devilsHouse.transform.position.y <= 24)
				    this.MS.endState++;
				}
			}
			else if(this.MS.endState==6)
			{
				// devHouses rises 2 units per second from 32.33, about 3.6 seconds. The else then
				// runs once: it bumps VDR.state, starts a 10 second fade, plays sound[2] and shows
				// brujoSun.
				if(this.DH.transform.position.y < 39.53f)
				{
				//DH goes up
					Vector3 dhPosition = this.DH.transform.position;
					dhPosition.y = dhPosition.y + Time.deltaTime*2;
					this.DH.transform.position = dhPosition;
				}
				else
				{
					this.VDR.state++;
					this.duration=10;
					this.colorEnd=Time.time+this.duration;
					this.toPlay.clip = this.sound[2];
					this.toPlay.audio.Play();
					this.brujoSun.gameObject.SetActive(true);
					this.MS.endState++;
				}
			}
			else if(this.MS.endState==7)
			{
				// colorTime is not capped here; the state ends when BS reaches y 70 at 5 units per
				// second, whether or not the 10 second fade has finished.
				this.colorTime=1-(this.colorEnd-Time.time)/this.duration;
					//BS goes up
				if(this.BS.transform.position.y < 70)
				{
					Vector3 bsPosition = this.BS.transform.position;
					bsPosition.y = bsPosition.y + Time.deltaTime*5;
					this.BS.transform.position = bsPosition;
				}
				// moonSun's intensity climbs 0.1 per second until it reaches 1.
				if(this.moonSun.light.intensity < 1)
				this.moonSun.light.intensity += Time.deltaTime/10;
				this.PC.camera.backgroundColor = Color.Lerp(color2, color3, colorTime);
				RenderSettings.ambientLight = Color.Lerp(ambColor2, ambColor3, colorTime);
				if(this.BS.transform.position.y >= 70)
				    this.MS.endState++;
			}
			//fire houses in, moon goes down
			else if(this.MS.endState==8)
			{
				this.fireHouses.gameObject.SetActive(true);
				// Shows the fire houses, swaps the disc texture to sunTexture and starts a 3
				// second fade for state 9, all in one frame.
				this.BSD.renderer.material.mainTexture = this.sunTexture;
				//new duration
				this.duration=3;
				this.colorEnd=Time.time+this.duration;
				this.MS.endState++;
			}
			//color change to night
			else if(this.MS.endState==9)
			{
				// Ends only when moon2 has risen at 0.1 per second to 1.11 and the 3 second fade
				// is complete.
				this.colorTime=1-(this.colorEnd-Time.time)/this.duration;
				RenderSettings.ambientLight = Color.Lerp(ambColor3, ambColor4, colorTime);
				if(this.moon2.light.intensity < 1.11f)
				this.moon2.light.intensity += Time.deltaTime/10;
				this.PC.camera.backgroundColor = Color.Lerp(color3, color4, colorTime);
				if(this.moon2.light.intensity >= 1.11f && this.colorTime>=1)
				this.MS.endState++;	
			}
			//activate flythrough
			else if(this.MS.endState==10)
			{
				//turn on walls
				this.FTV.renderer.enabled = true;
				this.FTB.renderer.enabled = true;
				//turn on holder
				this.FTH.gameObject.SetActive(true);
				//play flythroughanimation
				this.FTH.animation.Play();
				//set lighting back to normal
				this.moon2.light.intensity = this.MS.baseLighting[1];
				this.moonSun.light.intensity = this.MS.baseLighting[0];
				RenderSettings.ambientLight = this.ambColor1;
				//set new duration
				this.duration=10;
				this.colorEnd=Time.time+this.duration;
				//get original color
				this.efcOriginal = this.EFC.camera.backgroundColor;
				this.MS.endState++;
				this.MS.ACH_OOBE=true;
			}
			else if(this.MS.endState==11)
			{
				this.colorTime=1-(this.colorEnd-Time.time)/this.duration;
				// Starting from 0, ftbA reaches 1 after 10 seconds, the same time as the
				// background fade, since both use duration.
				this.ftbA+=Time.deltaTime/this.duration;
				Color ftbColor = this.FTB.renderer.material.color;
				ftbColor.a = this.ftbA;
				this.FTB.renderer.material.color = ftbColor;
				this.EFC.camera.backgroundColor = Color.Lerp(this.efcOriginal, this.efcColor, this.colorTime);
				// Advances only once both the fade and FTB's alpha are complete, playing sound[3].
				if(this.colorTime>=1 && this.ftbA>=1)
				{
					this.toPlay.clip=this.sound[3];
					this.toPlay.audio.Play();
					this.MS.endState++;
				}
			}
			//disk shrinks away
			else if(this.MS.endState==12)
			{
				// Each axis of BS's scale drops 5 per second, but only x is tested against 0.
				if(this.BS.transform.localScale.x > 0)
				{
					Vector3 shrinkScale = this.BS.transform.localScale;
					shrinkScale.x = shrinkScale.x - Time.deltaTime*5;
					shrinkScale.y = shrinkScale.y - Time.deltaTime*5;
					shrinkScale.z = shrinkScale.z - Time.deltaTime*5;
					this.BS.transform.localScale = shrinkScale;
				}
				else
				{
					this.MS.endState++;
				}
			}
		}
	}
	
	public void OnGUI()
	{
		// Draws the full-screen fadeOut box from the moment gameEnding is set until state 3,
		// hiding the camera changes made in state 2.
		if(this.MS.endState < 3 && this.MS.gameEnding)
		GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, this.fadeOut);
	}
}
