/*
 * When the player enters this trigger, routine 1 requests tutorial entry 62 and sets crouched if
 * it is unset. Routine 2 marks observation 22 in the main script.
 */
using UnityEngine;

[System.Serializable]
public class triggerRoutine : MonoBehaviour
{
	public int routine;
	public Transform PC;
	public Transform mainScriptObject;
	public mainScript MS;
	public tutorialScript tutorial;
		
	// Use this for initialization
	virtual public void Start() {}
	
	// Update is called once per frame
	virtual public void Update() {}
   
   virtual public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject == PC.gameObject)
		{
			if (routine == 1)
			{
				// Setting crouched stops later entries from requesting the tutorial again.
				if (!MS.crouched) { tutorial.tryShow[62] = true; MS.crouched = true; }
			}
			else if (routine == 2)
			{
				MS.observed[22] = true;
			}
		}
	}

	virtual public void Main() 
	{ 
		PC = GameObject.Find("PLAYER").transform; 
        mainScriptObject = GameObject.Find("mainScriptObject").transform;
        MS = (mainScript)mainScriptObject.GetComponent(typeof(mainScript)); 
		tutorial = (tutorialScript)MS.gameObject.GetComponent(typeof(tutorialScript)); 
	}
}
