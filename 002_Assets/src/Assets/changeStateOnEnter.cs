/*
 * When the object assigned as myObject enters this trigger with chaseState on, its
 * chasePlayer.state becomes 4, which makes that script stop in place.
 */
using UnityEngine;
using System;

[System.Serializable]
public class changeStateOnEnter : MonoBehaviour
{
	public Transform myObject;
	public bool chaseState;
	public chasePlayer CS;

	public void Start()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject == myObject.gameObject && chaseState)
		{
			CS = (chasePlayer)other.gameObject.GetComponent("chasePlayer");
			CS.state = 4;
		}
	}

	public void Main()
	{
	}
}
