/*
 * Rewrites a UILabel every frame as "Delete All (photoNum/MAXPHOTO)" from MS; for example, 3 of 20
 * shows Delete All (3/20).
 */
using UnityEngine;
using System;

[System.Serializable]
public class deleteLabelUpdate : MonoBehaviour
{
	public UILabel DL;
	public Transform mainScriptObject;
	public mainScript MS;

	public void Start()
	{
	}

	public void Update()
	{
		DL.text = "Delete All (" + MS.photoNum + "/" + MS.MAXPHOTO + ")";
	}

	public void Main()
	{
		DL = (UILabel)GetComponent(typeof(UILabel));
		mainScriptObject = GameObject.Find("mainScriptObject").transform;
		MS = (mainScript)mainScriptObject.GetComponent(typeof(mainScript));
	}
}
