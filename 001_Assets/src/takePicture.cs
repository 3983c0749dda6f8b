/*
 * Runs the in-game photo camera. Update enables this camera on the frame Fire1 is pressed while
 * state is 0 or whichPause is 5, a camera is held and photoNum is under MAXPHOTO. Each frame it
 * also casts five lines toward the viewDist markers, counting what they hit in narr.objectShown
 * through whatObjectType. After that frame ends, OnPostRender reads the screen into MS.photoTex,
 * plays the ghost or empty sound depending on those counts, hangs a scaled print under photoInv
 * and sets savePicture, so the next Update writes the JPG. OnGUI tints the screen while either
 * sound plays.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class takePicture : MonoBehaviour
{
	public GUIStyle goodPic;
	public GUIStyle badPic;
	public GUIStyle noCam;
	public Transform photoPref;
	public float nextPhoto;
	public Transform photoInv;
	public Transform photoGhostSound;
	public Transform photoEmptySound;
	public Transform mainScriptObject;
	public mainScript MS;
	public narrativeHolder narr;
	public bool hasCam = true;
	public bool pictureTake;
	public Transform playerCam;
	public Transform blemish01;
	public Transform blemish02;
	public Transform blemish03;
	public Transform blemish04;
	public Blur effect01;
	public Fisheye effect03;
	public Texture[] textures;
	public Transform viewDistC;
	public Transform viewDistL;
	public Transform viewDistR;
	public Transform viewDistU;
	public Transform viewDistD;
	public RaycastHit hit;
	public tutorialScript tutorial;
	public bool pictureTaken;
	/// <summary>
	/// Seconds without a first shot before tutorial entry 6 is raised; Start turns it into the
	/// absolute time PTreminder.
	/// </summary>
	public int PTwait = 60;
	public float PTreminder;
	public interactPerson IP;
	public destroyScript DS;
	public Transform sorrier;
	public soundInitiate sorry;
	public bool firstPicture = true;
	/// <summary>
	/// Set by OnPostRender and cleared by the next Update, which calls savePhoto, so the JPG is
	/// written from Update in the following frame rather than inside OnPostRender.
	/// </summary>
	public bool savePicture;

	public virtual void Start()
	{
		hasCam = true;
		PTreminder = Time.time + PTwait;
	}

	public virtual void Update()
	{
		// Cleared each frame; only OnPostRender sets it back to true, so it is true just between a
		// capture and the next Update.
		pictureTake = false;
		// Fire1 must be newly pressed this frame; a failed test, such as no camera or gameEnding,
		// goes to the else branch, which turns the camera, overlays and effects off.
		if (Input.GetButtonDown("Fire1") && (MS.state == 0 || MS.whichPause == 5) && hasCam && !MS.gameEnding)
		{
			pictureTaken = true;
			if (firstPicture)
			{
				firstPicture = false;
				tutorial.tryShow[71] = true;
			}

			// The camera is enabled only while a free slot remains; at the limit, tutorial entry 5
			// and the sorry sound run instead.
			if (MS.photoNum < MS.MAXPHOTO)
			{
				this.camera.enabled = true;
				// One blemish overlay per drop, up to four: numDrops 2 shows blemish01 and
				// blemish02, and 5 shows all four.
				if (MS.numDrops > 0)
				{
					blemish01.gameObject.SetActive(true);
				}

				if (MS.numDrops > 1)
				{
					blemish02.gameObject.SetActive(true);
				}

				if (MS.numDrops > 2)
				{
					blemish03.gameObject.SetActive(true);
				}

				if (MS.numDrops > 3)
				{
					blemish04.gameObject.SetActive(true);
				}
			}
			else
			{
				tutorial.tryShow[5] = true;
				sorry.makeSound();
			}

			MS.todoDone[16] = true;
			MS.todoDone[13] = true;
			if (MS.somethingDeleted)
			{
				MS.todoDone[10] = true;
			}

			if (MS.todoDone[4])
			{
				MS.todoDone[7] = true;
			}

			if (MS.todoDone[1])
			{
				MS.todoDone[4] = true;
			}

			MS.todoDone[1] = true;
		}
		else
		{
			this.camera.enabled = false;
			blemish01.gameObject.SetActive(false);
			blemish02.gameObject.SetActive(false);
			blemish03.gameObject.SetActive(false);
			blemish04.gameObject.SetActive(false);
			effect01.enabled = false;
			effect03.enabled = false;
		}

		if (Input.GetButtonDown("Fire1") && !hasCam)
		{
			sorry.makeSound();
		}

		// With no photo after PTwait seconds (60 by default), entry 6 is raised again on every
		// later frame.
		if (Time.time > PTreminder && !pictureTaken)
		{
			tutorial.tryShow[6] = true;
		}

		// Counts are zeroed each frame except while whichPause is 5 and state is not 0, where they
		// keep piling up across frames.
		if (MS.whichPause != 5 || MS.state == 0)
		{
			for (var i = 0; i < narr.numObjectTypes; i++)
			{
				narr.objectShown[i] = 0;
			}
		}

		Debug.DrawLine(this.transform.position, viewDistC.transform.position, Color.green);
		// Each of the five lines counts its first hit separately, so an object crossed by three
		// lines adds 3 to its slot in one frame.
		if (Physics.Linecast(this.transform.position, viewDistC.transform.position, out hit))
		{
			whatObjectType(hit);
			// Objects tagged destroyed are counted by whatObjectType and are also told they were
			// looked at when they carry a destroyScript.
			if (hit.collider.gameObject.tag == "destroyed")
			{
				DS = (destroyScript) hit.collider.gameObject.GetComponent(typeof(destroyScript));
				if (DS != null)
				{
					DS.lookedAt();
				}
			}
		}

		Debug.DrawLine(this.transform.position, viewDistL.transform.position, Color.green);
		if (Physics.Linecast(this.transform.position, viewDistL.transform.position, out hit))
		{
			whatObjectType(hit);
			if (hit.collider.gameObject.tag == "destroyed")
			{
				DS = (destroyScript) hit.collider.gameObject.GetComponent(typeof(destroyScript));
				if (DS != null)
				{
					DS.lookedAt();
				}
			}
		}

		Debug.DrawLine(this.transform.position, viewDistR.transform.position, Color.green);
		if (Physics.Linecast(this.transform.position, viewDistR.transform.position, out hit))
		{
			whatObjectType(hit);
			if (hit.collider.gameObject.tag == "destroyed")
			{
				DS = (destroyScript) hit.collider.gameObject.GetComponent(typeof(destroyScript));
				if (DS != null)
				{
					DS.lookedAt();
				}
			}
		}

		Debug.DrawLine(this.transform.position, viewDistU.transform.position, Color.green);
		if (Physics.Linecast(this.transform.position, viewDistU.transform.position, out hit))
		{
			whatObjectType(hit);
			if (hit.collider.gameObject.tag == "destroyed")
			{
				DS = (destroyScript) hit.collider.gameObject.GetComponent(typeof(destroyScript));
				if (DS != null)
				{
					DS.lookedAt();
				}
			}
		}

		Debug.DrawLine(this.transform.position, viewDistD.transform.position, Color.green);
		if (Physics.Linecast(this.transform.position, viewDistD.transform.position, out hit))
		{
			whatObjectType(hit);
			if (hit.collider.gameObject.tag == "destroyed")
			{
				DS = (destroyScript) hit.collider.gameObject.GetComponent(typeof(destroyScript));
				if (DS != null)
				{
					DS.lookedAt();
				}
			}
		}

		// Runs the write requested by the previous OnPostRender, using the current photoNum.
		if (savePicture)
		{
			savePicture = false;
			savePhoto();
		}
	}

	/// <summary>
	/// Unity calls this after this camera renders, which Update enables on the capture frame;
	/// waiting for the end of the frame lets ReadPixels see the finished screen.
	/// </summary>
	public virtual IEnumerator OnPostRender()
	{
		yield return new WaitForEndOfFrame();
		// While time is stopped, the shot is refused and nextPhoto is set one second past the
		// frozen Time.time; paused at 50 gives 51, so after resuming, Time.time must pass 51.
		if (Time.timeScale <= 0)
		{
			nextPhoto = Time.time + 1;
		}
		else
		{
			if (Time.time > nextPhoto && Input.GetButton("Fire1") && hasCam)
			{
				// In pause 5 the ghost slot 31 is bumped, so the ghost sound always plays for that
				// shot.
				if (MS.whichPause == 5)
				{
					narr.objectShown[31] = narr.objectShown[31] + 1;
				}

				pictureTake = true;
				// photoNum is raised before use, so slot 0 of photoTex stays empty and the first
				// photo lands in slot 1.
				MS.photoNum = MS.photoNum + 1;
				MS.showPhoto = MS.photoNum;
				// Any non-zero count among these slots, built by the linecasts in Update, picks
				// the ghost sound and so the goodPic overlay; otherwise it is the empty sound and
				// badPic.
				if (narr.objectShown[31] != 0 ||
					narr.objectShown[12] != 0 ||
					narr.objectShown[13] != 0 ||
					narr.objectShown[14] != 0 ||
					narr.objectShown[15] != 0 ||
					narr.objectShown[16] != 0 ||
					narr.objectShown[17] != 0 ||
					narr.objectShown[18] != 0 ||
					narr.objectShown[19] != 0 ||
					narr.objectShown[20] != 0 ||
					narr.objectShown[21] != 0 ||
					narr.objectShown[22] != 0 ||
					narr.objectShown[23] != 0 ||
					narr.objectShown[30] != 0 ||
					narr.objectShown[1] != 0 ||
					narr.objectShown[10] != 0 ||
					narr.objectShown[25] != 0 ||
					narr.objectShown[27] != 0)
				{
					photoGhostSound.audio.Play();
				}
				else
				{
					photoEmptySound.audio.Play();
				}

				// A fresh screen-sized texture per shot, filled from the framebuffer at the
				// origin; Apply uploads the read pixels so the print's material can show them.
				MS.photoTex[MS.photoNum] = new Texture2D(Screen.width, Screen.height);
				MS.photoTex[MS.photoNum].ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
				MS.photoTex[MS.photoNum].Apply();
				Transform photo = (Transform) Instantiate(photoPref, photoInv.transform.position, photoInv.transform.rotation);
				photo.transform.parent = photoInv;
				photo.transform.eulerAngles = new Vector3(90, 270, 0);
				// The z scale is divided by the screen aspect so the print keeps the screen's
				// shape: at 1920x1080 the divisor is about 1.78, and a z scale of 1 becomes
				// 0.5625.
				var divisor = (float) Screen.width/Screen.height;
				var picScale = photo.transform.localScale.z/divisor;
				var scale = photo.transform.localScale;
				scale.z = picScale;
				photo.transform.localScale = scale;
				photo.renderer.material.mainTexture = MS.photoTex[MS.photoNum];
				nextPhoto = Time.time + 1;
				// In pause 5 the game is frozen right after the shot and pictureExporting is
				// cleared; with timeScale 0, the next capture attempt only resets nextPhoto as
				// above.
				if (MS.whichPause == 5)
				{
					MS.pictureExporting = false;
					Time.timeScale = 0;
				}

				savePicture = true;
			}
		}
	}

	public virtual void savePhoto()
	{
		// Encodes the photo at photoNum as a JPG at quality 100 and writes it to
		// Application.dataPath plus dirTemp plus the photo number, such as a name ending in 3.jpg
		// for photo 3.
		var bytes = MS.photoTex[MS.photoNum].EncodeToJPG(100);
		System.IO.File.WriteAllBytes((Application.dataPath + MS.dirTemp + MS.photoNum) + ".jpg", bytes);
	}

	public virtual void OnGUI()
	{
		// Each overlay lasts as long as its matching sound plays, so clip length sets how long the
		// result tint stays.
		if (photoGhostSound.audio.isPlaying)
		{
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, goodPic);
		}

		if (photoEmptySound.audio.isPlaying)
		{
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, badPic);
		}

		if (!hasCam)
		{
			// A 100 by 100 noCam box in the bottom-left corner while no camera is held.
			GUI.Box(new Rect(0, Screen.height - 100, 100, 100), string.Empty, noCam);
		}
	}

	/// <summary>
	/// Branches are tried in order, and the first match wins. Names are checked before tags, so a
	/// tagged object with a listed name is counted under its name's slot, never its tag's. Named
	/// characters also get their interactPerson marked facing.
	/// </summary>
	public virtual void whatObjectType(RaycastHit hit)
	{
		var objectName = hit.collider.gameObject.name;
		var objectTag = hit.collider.gameObject.tag;
		// Slot 31 also collects pause-5 shots in OnPostRender; deadMan additionally sets observed
		// 16.
		if (objectName == "deadMan" || objectName == "palmer" || objectTag == "palm")
		{
			narr.objectShown[31] = narr.objectShown[31] + 1;
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
			if (objectName == "deadMan")
			{
				MS.observed[16] = true;
			}
		}
		else if (objectName == "restExit" || objectName == "restEnter")
		{
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
		}
		else if (objectName == "brujoMiguel" || objectName == "GbrujoMiguel")
		{
			narr.objectShown[12] = narr.objectShown[12] + 1;
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
			// Seeing this character sets observed 17 only after 900 seconds of game time.
			if (Time.time > 900)
			{
				MS.observed[17] = true;
			}
		}
		else if (objectName == "storyTeller" || objectName == "GstoryTeller")
		{
			narr.objectShown[13] = narr.objectShown[13] + 1;
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
		}
		else if (objectName == "peruvianTourist")
		{
			narr.objectShown[14] = narr.objectShown[14] + 1;
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
		}
		else if (objectName == "europeTourist" || objectName == "GeuropeTourist")
		{
			narr.objectShown[15] = narr.objectShown[15] + 1;
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
		}
		else if (objectName == "nurse" || objectName == "Gnurse")
		{
			narr.objectShown[16] = narr.objectShown[16] + 1;
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
		}
		else if (objectName == "daughterWitch" || objectName == "GdaughterWitch")
		{
			narr.objectShown[17] = narr.objectShown[17] + 1;
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
		}
		else if (objectName == "grandson" || objectName == "Ggrandson")
		{
			narr.objectShown[18] = narr.objectShown[18] + 1;
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
		}
		else if (objectName == "soccerBoy" || objectName == "GsoccerBoy")
		{
			narr.objectShown[19] = narr.objectShown[19] + 1;
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
		}
		else if (objectName == "barGirl" || objectName == "GbarGirl")
		{
			narr.objectShown[20] = narr.objectShown[20] + 1;
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
		}
		else if (objectName == "barGuy" || objectName == "CameraBarGuy" || objectName == "GbarGuy")
		{
			narr.objectShown[21] = narr.objectShown[21] + 1;
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
		}
		else if (objectName == "nurseCoworker" || objectName == "GnurseCoworker")
		{
			narr.objectShown[22] = narr.objectShown[22] + 1;
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
		}
		else if (objectName == "visitor")
		{
			narr.objectShown[23] = narr.objectShown[23] + 1;
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
		}
		else if (objectName == "spookedGesture")
		{
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
		}
		else if (objectName == "oldHistoryMan")
		{
			// Shares slot 1 with the person and shadowPerson tags.
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			narr.objectShown[1] = narr.objectShown[1] + 1;
			IP.facing = true;
		}
		else if (objectName == "pamphletDesc" || objectName == "signRead")
		{
			IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
			IP.facing = true;
		}
		else if (objectTag == "destroyed")
		{
			// Counted here as slot 30 only if none of the names above matched.
			narr.objectShown[30] = narr.objectShown[30] + 1;
		}
		else if (objectTag == "person" || objectTag == "shadowPerson")
		{
			narr.objectShown[1] = narr.objectShown[1] + 1;
		}
		else if (objectTag == "tree")
		{
			narr.objectShown[2] = narr.objectShown[2] + 1;
		}
		else if (objectTag == "bush")
		{
			narr.objectShown[3] = narr.objectShown[3] + 1;
		}
		else if (objectTag == "house")
		{
			narr.objectShown[4] = narr.objectShown[4] + 1;
			// doorKnocker is the one house-tagged object that also gets an interactPerson marked
			// facing.
			if (objectName == "doorKnocker")
			{
				IP = (interactPerson) hit.collider.gameObject.GetComponent("interactPerson");
				IP.facing = true;
			}
		}
		else if (objectTag == "dog")
		{
			narr.objectShown[5] = narr.objectShown[5] + 1;
		}
		else if (objectTag == "wall")
		{
			narr.objectShown[6] = narr.objectShown[6] + 1;
		}
		else if (objectTag == "oldHouse")
		{
			narr.objectShown[7] = narr.objectShown[7] + 1;
		}
		else if (objectTag == "restaurant")
		{
			narr.objectShown[8] = narr.objectShown[8] + 1;
		}
		else if (objectTag == "sign")
		{
			narr.objectShown[9] = narr.objectShown[9] + 1;
		}
		else if (objectTag == "julia")
		{
			narr.objectShown[10] = narr.objectShown[10] + 1;
		}
		else if (objectTag == "car")
		{
			narr.objectShown[11] = narr.objectShown[11] + 1;
		}
		else if (objectTag == "alley")
		{
			narr.objectShown[24] = narr.objectShown[24] + 1;
		}
		else if (objectTag == "palmera")
		{
			narr.objectShown[25] = narr.objectShown[25] + 1;
		}
		else if (objectTag == "church")
		{
			narr.objectShown[26] = narr.objectShown[26] + 1;
		}
		else if (objectTag == "meditation")
		{
			narr.objectShown[27] = narr.objectShown[27] + 1;
		}
		else if (objectTag == "devil")
		{
			narr.objectShown[28] = narr.objectShown[28] + 1;
		}
		else if (objectTag == "lago")
		{
			narr.objectShown[29] = narr.objectShown[29] + 1;
		}
		else if (objectTag == "animal" || objectTag == "chicken")
		{
			narr.objectShown[32] = narr.objectShown[32] + 1;
		}
	}

	/// <summary>
	/// Fills every reference by scene object name. MS and tutorial come from mainScriptObject, narr
	/// from MS's GameObject, and the blur and fisheye effects from playerCam.
	/// </summary>
	public virtual void Main()
	{
		photoInv = GameObject.Find("photoInv").transform;
		photoGhostSound = GameObject.Find("photoGhostSound").transform;
		photoEmptySound = GameObject.Find("photoEmptySound").transform;
		mainScriptObject = GameObject.Find("mainScriptObject").transform;
		MS = (mainScript) mainScriptObject.GetComponent(typeof(mainScript));
		narr = (narrativeHolder) MS.GetComponent("narrativeHolder");
		playerCam = GameObject.Find("playerCam").transform;
		blemish01 = GameObject.Find("blemish01").transform;
		blemish02 = GameObject.Find("blemish02").transform;
		blemish03 = GameObject.Find("blemish03").transform;
		blemish04 = GameObject.Find("blemish04").transform;
		effect01 = (Blur) playerCam.GetComponent("Blur");
		effect03 = (Fisheye) playerCam.GetComponent("Fisheye");
		viewDistC = GameObject.Find("viewDistC").transform;
		viewDistL = GameObject.Find("viewDistL").transform;
		viewDistR = GameObject.Find("viewDistR").transform;
		viewDistU = GameObject.Find("viewDistU").transform;
		viewDistD = GameObject.Find("viewDistD").transform;
		tutorial = (tutorialScript) MS.gameObject.GetComponent(typeof(tutorialScript));
		sorrier = GameObject.Find("sorrier").transform;
		sorry = (soundInitiate) sorrier.gameObject.GetComponent(typeof(soundInitiate));
	}
}
