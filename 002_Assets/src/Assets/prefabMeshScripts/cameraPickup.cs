/*
 * Returns the dropped camera to the player. Any of these calls pickup: touching it after fallTime
 * seconds, pressing Fire1 or E within minDist when clickToPick is set, or waiting past waitTime.
 * pickup stops the sorrier sound, sets TP.hasCam, plays the cameraDrop sound and updates tutorial
 * flags.
 */
using UnityEngine;
using System;

[System.Serializable]
public class cameraPickup : MonoBehaviour
{
	public Transform pictureTakeCam;
	public takePicture TP;
	public Transform cameraDrop;
	public Transform MS;
	public tutorialScript tutorial;
	public Transform PC;
	public Transform visCam;
	public float canPickup;
	public float fallTime = 3f;
	public float mustPickup;
	public float waitTime = 11f;
	public bool clickToPick;
	public float dist;
	public int minDist;
	public Transform sorrier;

	public void Start()
	{
		// Both deadlines are absolute times; spawned at 5 s, touch pickup opens at 8 s and forced
		// pickup happens at 16 s.
		canPickup = Time.time + fallTime;
		mustPickup = Time.time + waitTime;
	}

	public void Update()
	{
		if (clickToPick)
		{
			dist = Vector3.Distance(transform.position, PC.transform.position);
			if ((Input.GetButton("Fire1") || Input.GetKey("e")) && dist < minDist)
			{
				pickup();
			}
		}
		if (Time.time > mustPickup)
		{
			pickup();
		}
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "PLAYER" && Time.time > canPickup)
		{
			pickup();
		}
	}

	public void pickup()
	{
		sorrier.audio.Stop();
		TP.hasCam = true;
		cameraDrop.audio.Play();
		// Destroying the parent removes this script as well; Destroy is deferred, so the tutorial
		// lines below still run.
		Destroy(gameObject.transform.parent.gameObject);
		tutorial.tryShow[1] = true;
		tutorial.isShowing[0] = false;
	}

	public void Main()
	{
		pictureTakeCam = GameObject.Find("pictureTakeCam").transform;
		TP = (takePicture)pictureTakeCam.gameObject.GetComponent(typeof(takePicture));
		cameraDrop = GameObject.Find("cameraDrop").transform;
		MS = GameObject.Find("mainScriptObject").transform;
		tutorial = (tutorialScript)MS.gameObject.GetComponent(typeof(tutorialScript));
		PC = GameObject.Find("PLAYER").transform;
		sorrier = GameObject.Find("sorrier").transform;
	}
}
