/*
 * After hasEntered is set and the player comes within leaveDist, enables the NavMeshAgent and
 * drives to the taxiDevilEnd object. Within 1 unit of it, records MS.observed[23] and destroys
 * both the end marker and itself.
 */
using UnityEngine;
using System;

[System.Serializable]
public class devilTaxi : MonoBehaviour
{
	public bool hasEntered;
	public bool isDriving;
	public Transform PC;
	public float dist;
	public int leaveDist = 20;
	public NavMeshAgent agent;
	public Transform TDE;
	public Transform MO;
	public mainScript MS;

	public void Start()
	{
		// The agent starts disabled so the vehicle stays parked until Update enables it.
		agent.enabled = false;
	}

	public void Update()
	{
		if (hasEntered)
		{
			dist = Vector3.Distance(transform.position, PC.transform.position);
			if (dist < leaveDist)
			{
				agent.enabled = true;
				agent.SetDestination(TDE.transform.position);
				// Clearing hasEntered makes the departure happen once; isDriving then handles
				// arrival.
				hasEntered = false;
				isDriving = true;
			}
		}
		if (isDriving)
		{
			dist = Vector3.Distance(transform.position, TDE.transform.position);
			if (dist < 1)
			{
				MS.observed[23] = true;
				Destroy(TDE.gameObject);
				Destroy(gameObject);
			}
		}
	}

	public void Main()
	{
		PC = GameObject.Find("PLAYER").transform;
		agent = (NavMeshAgent)GetComponent("NavMeshAgent");
		TDE = GameObject.Find("taxiDevilEnd").transform;
		MO = GameObject.Find("mainScriptObject").transform;
		MS = (mainScript)MO.gameObject.GetComponent(typeof(mainScript));
	}
}
