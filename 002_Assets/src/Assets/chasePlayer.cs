/*
 * Drives an enemy with a NavMeshAgent through a numbered state in Update: 0 waits until the player
 * is within chaseDistance, 1 chases and hits, 2 returns to RS, 3 runs a timed concussion, 4 stands
 * still, and 5 follows somethingElse. A hit within hitDistance sets mainScript.attacked, counts a
 * drop in MS and, if TP.hasCam, throws a camera prop as a physics object. Separately,
 * turnOffLights dims the scene lights while the player is near and restores them to
 * MS.baseLighting afterwards. Main gathers scene references by name, and checkSaved runs one
 * second after Start.
 */
using UnityEngine;
using System;

[System.Serializable]
public class chasePlayer : MonoBehaviour
{
	public Transform PC;
	public Transform RS;
	public Transform pictureTakeCam;
	public takePicture TP;
	public Transform cameraDrop;
	public Transform cameraObj;
	public float camForce = 100;
	public Transform meshAnim;
	public Transform mainScriptObject;
	public mainScript MS;
	public tutorialScript tutorial;
	public eventStates ES;
	public float chaseDistance = 10f;
	public float dist;
	public float hitDistance = 1f;
	public bool returnAfterAttack;
	public bool turnOffLights;
	public bool approached;
	public float lightsDist = 15f;
	public bool concussion;
	public Transform moon1hardshadow;
	public Transform moon2;
	public Transform personalLight;
	public Transform myLight;
	public float lightInc = 0.5f;
	public GUIStyle concuss;
	public int concussTime = 2;
	public float concussEnd;
	public Transform playerReturn;
	public Transform cameraReturn;
	public Transform newCamera;
	public bool attackSound;
	public bool addTruck;
	public Transform truckBegin;
	public int state;
	public bool noChaseAnimation;
	public NavMeshAgent agent;
	public bool chaseSomethingElse;
	public Transform somethingElse;
	public float tooFar;
	public bool hasMechanim;
	public Animator anim;
	public SimpleSmoothMouseLook SSML;

	public void Start()
	{
		// Two animation paths exist: the legacy Animation on meshAnim, or an Animator on this
		// object when hasMechanim is set.
		if (!hasMechanim)
		{
			if (!noChaseAnimation)
			{
				meshAnim.animation.Play("stand");
			}
		}
		else
		{
			anim = (Animator)gameObject.GetComponent(typeof(Animator));
			anim.Play("idle01");
		}
		if (addTruck)
		{
			truckBegin = GameObject.Find("truckBegin").transform;
			truckBegin.gameObject.SetActive(false);
		}
		if (chaseSomethingElse)
		{
			// The destination is set but the agent is disabled immediately; state 5 re-enables it
			// only while somethingElse is farther than tooFar.
			agent.SetDestination(somethingElse.transform.position);
			agent.enabled = false;
			meshAnim.animation["run"].speed = 1;
		}
		Invoke("checkSaved", 1);
	}

	public void checkSaved()
	{
		// State 3 writes ES.@event[38] = 1 when the concussion ends; finding it already 1 means
		// the encounter is over, so the truck is shown and this enemy and its sound box are
		// removed.
		if (concussion && ES.@event[38] == 1)
		{
			truckBegin.gameObject.SetActive(true);
			Destroy(GameObject.Find("soundBox - thiefEncounter"));
			Destroy(gameObject);
		}
	}

	public void Update()
	{
		// dist normally measures the distance to the player, but states 2 and 5 overwrite it with
		// distances to RS or somethingElse, and the light fading at the end of Update then uses
		// that overwritten value.
		dist = Vector3.Distance(transform.position, PC.transform.position);
		if (state == 0)
		{
			if (dist < chaseDistance)
			{
				if (!hasMechanim)
				{
					meshAnim.animation["stand"].speed = 0.5f;
				}
				agent.SetDestination(PC.transform.position);
				if (!hasMechanim)
				{
					if (!noChaseAnimation)
					{
						meshAnim.animation.CrossFade("run");
					}
					meshAnim.animation["run"].speed = 1;
				}
				else
				{
					anim.speed = 1;
					anim.CrossFade("runBorrowed", 0.01f);
				}
				state = 1;
			}
		}
		else
		{
			if (state == 1)
			{
				agent.SetDestination(PC.transform.position);
				// A hit switches to state 2 or 3 only when returnAfterAttack or concussion is set;
				// with neither, this block runs again on every frame the player stays in range.
				if (dist < hitDistance)
				{
					mainScript.attacked = true;
					if (returnAfterAttack)
					{
						state = 2;
						agent.SetDestination(RS.transform.position);
						MS.observed[1] = true;
						tutorial.tutText[75] = "It got bitten by a dog.";
					}
					// If both flags are set, state ends at 3, even though the agent has already
					// been sent toward RS.
					if (concussion)
					{
						state = 3;
						// concussEnd is absolute; for example, concussTime 2 at Time.time 10 gives
						// 12.
						concussEnd = Time.time + concussTime;
						if (attackSound)
						{
							audio.Play();
						}
					}
					MS.numDrops = MS.numDrops + 1;
					MS.justDropped = true;
					MS.ACH_DROPPED = true;
					// hasCam is cleared so later hits spawn no second prop; the copy is pushed
					// along cameraDrop's forward by camForce, and cameraPickup sets hasCam back.
					if (TP.hasCam)
					{
						TP.hasCam = false;
						newCamera = (Transform)Instantiate(cameraObj, cameraDrop.transform.position, cameraDrop.transform.rotation);
						newCamera.rigidbody.AddForce(cameraDrop.transform.forward * camForce);
						tutorial.tryShow[0] = true;
					}
				}
				else
				{
					mainScript.attacked = false;
				}
				if (dist > chaseDistance)
				{
					// Targeting its own position stops the agent, and state 0 then waits for the
					// player to come back within chaseDistance.
					agent.SetDestination(transform.position);
					if (!hasMechanim)
					{
						if (!noChaseAnimation)
						{
							meshAnim.animation["stand"].speed = 0.5f;
							if (!meshAnim.animation.IsPlaying("stand"))
							{
								meshAnim.animation.CrossFade("stand");
							}
						}
					}
					state = 0;
				}
			}
			else
			{
				if (state == 2)
				{
					mainScript.attacked = false;
					// Here dist measures the distance to RS, and arriving within hitDistance
					// removes the enemy.
					dist = Vector3.Distance(transform.position, RS.transform.position);
					agent.SetDestination(RS.transform.position);
					if (dist < hitDistance)
					{
						Destroy(gameObject);
					}
				}
				else
				{
					if (state == 3)
					{
						// The view yaw is held at 270 on every frame of the concussion.
						SSML.targetCharacterDirection.y = 270;
						if (Time.time > concussEnd)
						{
							// On timeout, the player and any dropped camera move to the return
							// points, lights go back to baseLighting slots 0, 1 and 6, and the
							// event is recorded; return skips the fading below for this last
							// frame.
							mainScript.attacked = false;
							PC.transform.position = playerReturn.transform.position;
							if (newCamera != null)
							{
								newCamera.transform.position = cameraReturn.transform.position;
								newCamera.transform.eulerAngles = cameraReturn.transform.eulerAngles;
							}
							moon1hardshadow.light.intensity = MS.baseLighting[0];
							moon2.light.intensity = MS.baseLighting[1];
							personalLight.light.intensity = MS.baseLighting[6];
							myLight.light.intensity = 0;
							if (addTruck)
							{
								truckBegin.gameObject.SetActive(true);
							}
							ES.@event[38] = 1;
							Destroy(gameObject);
							return;
						}
					}
					else
					{
						if (state == 4)
						{
							if (!hasMechanim)
							{
								meshAnim.animation["stand"].speed = 0.5f;
								if (!meshAnim.animation.IsPlaying("stand"))
								{
									meshAnim.animation.CrossFade("stand");
								}
							}
							// State 4 is set from outside, by changeStateOnEnter; targeting its
							// own position keeps the agent still.
							agent.SetDestination(transform.position);
						}
						else
						{
							if (state == 5)
							{
								dist = Vector3.Distance(transform.position, somethingElse.transform.position);
								// Disabling the agent when close stops it without clearing its
								// path; the run speed of 2 is set only when the crossfade starts.
								if (dist > tooFar)
								{
									agent.enabled = true;
									agent.SetDestination(somethingElse.transform.position);
									if (!meshAnim.animation.IsPlaying("run"))
									{
										meshAnim.animation.CrossFade("run");
										meshAnim.animation["run"].speed = 2;
									}
								}
								else
								{
									agent.enabled = false;
								}
							}
						}
					}
				}
			}
		}
		if (turnOffLights)
		{
			// Each frame lowers a light by deltaTime*lightInc, so lightInc 0.5 takes a light from
			// 1.0 to about 0 in 2 s, and it may dip slightly below 0; myLight rises by 1 per
			// second up to 1.42.
			if (dist < lightsDist)
			{
				approached = true;
				MS.flashlightOn = false;
				if (moon1hardshadow.light.intensity > 0)
				{
					moon1hardshadow.light.intensity = moon1hardshadow.light.intensity - Time.deltaTime * lightInc;
				}
				if (moon2.light.intensity > 0)
				{
					moon2.light.intensity = moon2.light.intensity - Time.deltaTime * lightInc;
				}
				if (personalLight.light.intensity > 0)
				{
					personalLight.light.intensity = personalLight.light.intensity - Time.deltaTime * lightInc;
				}
				if (myLight.light.intensity < 1.42f)
				{
					myLight.light.intensity = myLight.light.intensity + Time.deltaTime;
				}
			}
			// approached keeps this restore running only after a close pass; it clears once all
			// four lights reach their targets, which stops further adjustment. If dist equals
			// lightsDist exactly, neither branch runs.
			if (dist > lightsDist && approached)
			{
				if (moon1hardshadow.light.intensity < MS.baseLighting[0])
				{
					moon1hardshadow.light.intensity = moon1hardshadow.light.intensity + Time.deltaTime * lightInc;
				}
				if (moon2.light.intensity < MS.baseLighting[1])
				{
					moon2.light.intensity = moon2.light.intensity + Time.deltaTime * lightInc;
				}
				if (personalLight.light.intensity < MS.baseLighting[6])
				{
					personalLight.light.intensity = personalLight.light.intensity + Time.deltaTime * lightInc;
				}
				if (myLight.light.intensity > 0)
				{
					myLight.light.intensity = myLight.light.intensity - Time.deltaTime;
				}
				if (moon1hardshadow.light.intensity >= MS.baseLighting[0] && moon2.light.intensity >= MS.baseLighting[1] && personalLight.light.intensity >= MS.baseLighting[6] && myLight.light.intensity <= 0)
				{
					approached = false;
				}
			}
		}
	}

	public void OnGUI()
	{
		if (state == 3)
		{
			// A full-screen box in the concuss style covers the view only during state 3.
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, concuss);
		}
	}

	public void Main()
	{
		// Every reference used in Update is filled here by scene name or component lookup, so
		// those objects must exist.
		PC = GameObject.Find("PLAYER").transform;
		pictureTakeCam = GameObject.Find("pictureTakeCam").transform;
		TP = (takePicture)pictureTakeCam.gameObject.GetComponent(typeof(takePicture));
		cameraDrop = GameObject.Find("cameraDrop").transform;
		mainScriptObject = GameObject.Find("mainScriptObject").transform;
		MS = (mainScript)mainScriptObject.GetComponent(typeof(mainScript));
		tutorial = (tutorialScript)MS.gameObject.GetComponent(typeof(tutorialScript));
		ES = (eventStates)mainScriptObject.GetComponent(typeof(eventStates));
		moon1hardshadow = GameObject.Find("moon1hardshadow").transform;
		moon2 = GameObject.Find("moon2").transform;
		personalLight = GameObject.Find("personalLight").transform;
		agent = (NavMeshAgent)gameObject.GetComponent(typeof(NavMeshAgent));
		SSML = (SimpleSmoothMouseLook)PC.gameObject.GetComponent(typeof(SimpleSmoothMouseLook));
	}
}
