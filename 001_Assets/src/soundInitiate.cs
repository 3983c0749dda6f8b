/*
 * Plays one random clip from sound through toPlay unless toPlay is already playing, and then flags
 * tutorial entry 67 when whichText is 1; lightsOut hides lights on every call. Main links tutorial
 * through the object named mainScriptObject.
 */
using System;
using UnityEngine;

[System.Serializable]
public class soundInitiate : MonoBehaviour
{
	public AudioClip[] sound;
	public AudioSource toPlay;
	public int whichSound;
	public Transform mainScriptObject;
	public tutorialScript tutorial;
	public bool lightsOut;
	public Transform lights;
	public int whichText;

	public virtual void makeSound()
	{
		if (!toPlay.audio.isPlaying)
		{
			whichSound = UnityEngine.Random.Range(0, sound.Length);
			toPlay.clip = sound[whichSound];
			toPlay.audio.Play();
			if (whichText == 1)
			{
				tutorial.tryShow[67] = true;
			}
		}

		if (lightsOut)
		{
			lights.gameObject.SetActive(false);
		}
	}

	public virtual void Main()
	{
		mainScriptObject = GameObject.Find("mainScriptObject").transform;
		tutorial = (tutorialScript) mainScriptObject.gameObject.GetComponent(typeof(tutorialScript));
	}
}
