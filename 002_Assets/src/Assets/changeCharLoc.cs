/*
 * When the object named PLAYER enters this trigger, it acts on the linked character according to
 * myAction. Actions 1 and 2 move the character to a fixed pose, play a clip, flip MS.brujoLoc and
 * set its interactPerson.whatDo. Action 3 repositions the character, 4 and 6 reveal objectAppears,
 * and 5 copies destination's position and rotation. Start hides every objectAppears entry and, if
 * asked, the character. Main looks up MS and ES by scene name, and both Start and the trigger read
 * them. Actions 4 and 6, and 3 once MS.hasFlashlight is set, destroy this trigger so it fires
 * once.
 */
using UnityEngine;
using System;

[System.Serializable]
public class changeCharLoc : MonoBehaviour
{
	public int myAction;
	public Transform myChar;
	public Animator anim;
	public bool noAnim;
	public Transform mainScriptObject;
	public mainScript MS;
	public Transform[] objectAppears;
	public int n;
	public Transform destination;
	public bool setCharActive;
	public eventStates ES;

	public void Start()
	{
		// anim is fetched only when noAnim is false, but actions 1 and 2 call anim
		// unconditionally, so characters used with those actions need noAnim off.
		if (!noAnim && myChar != null)
		{
			anim = (Animator)myChar.gameObject.GetComponent(typeof(Animator));
		}
		// n is cached for skeleTaxiAppear; an empty array leaves n at 0, and both loops then do
		// nothing.
		n = objectAppears.Length;
		if (n > 0)
		{
			for (var a = 0; a < n; a++)
			{
				objectAppears[a].gameObject.SetActive(false);
			}
		}
		if (setCharActive)
		{
			myChar.gameObject.SetActive(false);
		}
		// When ES.@event[5] is already 1, action 6 has nothing left to reveal, so the character
		// and this trigger are removed before they can appear.
		if (myAction == 6 && ES.@event[5] == 1)
		{
			Destroy(myChar.gameObject);
			Destroy(gameObject);
		}
	}

	public void OnTriggerEnter(Collider other)
	{
		// Actions 1 and 2 flip brujoLoc between 1 and 0, and each fires only when the character is
		// not already there, so re-entering does not replay it; a failed check falls through to
		// the else chain, which matches neither action.
		if (myAction == 1 && MS.brujoLoc != 1)
		{
			if (other.gameObject.name == "PLAYER")
			{
				myChar.transform.position = new Vector3(-14.2216f, 0.004962027f, 979.1219f);
				var angles = myChar.transform.eulerAngles;
				angles.y = 0.821579f;
				myChar.transform.eulerAngles = angles;
				// The current state is checked first so that re-entering does not restart a clip
				// that is already playing.
				if (!anim.GetCurrentAnimatorStateInfo(0).IsName("sitting"))
				{
					anim.Play("sitting");
				}
				MS.brujoLoc = 1;
				var IP = (interactPerson)myChar.gameObject.GetComponent(typeof(interactPerson));
				IP.whatDo = 0;
			}
		}
		else
		{
			if (myAction == 2 && MS.brujoLoc != 0)
			{
				if (other.gameObject.name == "PLAYER")
				{
					myChar.transform.position = new Vector3(63.71718f, 0.2618628f, 1147.563f);
					var angles = myChar.transform.eulerAngles;
					angles.y = 92.47162f;
					myChar.transform.eulerAngles = angles;
					if (!anim.GetCurrentAnimatorStateInfo(0).IsName("standing and looking around"))
					{
						anim.Play("standing and looking around");
					}
					MS.brujoLoc = 0;
					var IP2 = (interactPerson)myChar.gameObject.GetComponent(typeof(interactPerson));
					IP2.whatDo = 18;
					IP2.interacted = false;
				}
			}
			else if (myAction == 3)
			{
				if (other.gameObject.name == "PLAYER")
				{
					// Until MS.hasFlashlight is true, every entry puts the character back at the
					// same pose; after that, the next entry removes this trigger and leaves the
					// character where it is.
					if (!MS.hasFlashlight)
					{
						myChar.transform.position = new Vector3(67.18791f, 0.2048856f, 1113.637f);
						myChar.transform.eulerAngles = new Vector3(4.003204f, 445.9811f, 182.36f);
					}
					else
					{
						Destroy(gameObject);
					}
				}
			}
			else if (myAction == 4)
			{
				if (other.gameObject.name == "PLAYER")
				{
					skeleTaxiAppear();
					// skeleTaxiAppear has already called Destroy on this object, but Unity defers
					// destruction to the end of the frame, so these flags are still set.
					MS.taxiReveal[2] = true;
					MS.taxiReveal[3] = true;
				}
			}
			else if (myAction == 5)
			{
				if (other.gameObject.name == "PLAYER")
				{
					myChar.transform.position = destination.transform.position;
					myChar.transform.rotation = destination.transform.rotation;
				}
			}
			else
			{
				if (myAction == 6 && other.gameObject.name == "PLAYER")
				{
					myChar.gameObject.SetActive(true);
					myChar.audio.Play();
					// Only the first objectAppears entry is shown, so action 6 needs at least one
					// element.
					objectAppears[0].gameObject.SetActive(true);
					Destroy(gameObject);
				}
			}
		}
	}

	public void skeleTaxiAppear()
	{
		// Uses n cached in Start rather than re-reading the array length.
		for (var a = 0; a < n; a++)
		{
			objectAppears[a].gameObject.SetActive(true);
		}
		Destroy(gameObject);
		MS.skeletaxiArrived = true;
	}

	public void Main()
	{
		// Start and OnTriggerEnter both dereference MS and ES, so they need the object named
		// mainScriptObject to carry both components.
		mainScriptObject = GameObject.Find("mainScriptObject").transform;
		MS = (mainScript)mainScriptObject.GetComponent(typeof(mainScript));
		ES = (eventStates)mainScriptObject.GetComponent(typeof(eventStates));
	}
}
