/*
 * While whichPause is 6, rebuilds the journal and to-do UI texts every frame from a fixed
 * introduction plus the entries and items stored in the realJournal component. Main finds the
 * shared script object and both Text components by name.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class updateJournal : MonoBehaviour
{
	public Transform mainScriptObject;
	public realJournal RJ;
	public mainScript MS;	
	public Transform journalScroll;
	public Text journalText;
	public Transform todoScroll;
	public Text todoText;
	
	// Use this for initialization
	virtual public void Start() {}
	
	// Update is called once per frame
	virtual public void Update() 
	{
		if (MS.whichPause == 6)
		{
			// This first assignment replaces rather than appends, so each frame starts over
			// instead of growing the text.
			journalText.text = "Journal...\n\n";
			journalText.text += "I just got to Cachiche, Peru.  I came here to take pictures of ghosts...  I feel silly telling people that, more than I thought I would, so I just say I’m a photographer now and feel like a creep.\n\n";
			journalText.text += "This town was founded by a colony of witches escaping persecution, and most people here are probably descended from witches.\n\n"; 
			journalText.text += "I’ve decided I’m going to try to get to know people by showing them the photos I take and asking them to talk about them (if I even run into anyone at this time of night).  I’ll take notes if anyone says something interesting.\n\n";
			journalText.text += "I need to find Don Miguel Angel, a brujo (sorcerer) that owns a restaurant (!) and is going to be my point of contact.\n\n";
			// Entries are appended with no separator, so any spacing must be inside the entry
			// strings; numEntries must not exceed the length of entry.
			for (var i = 0; i < RJ.numEntries; i++) { journalText.text += RJ.entry[i]; }
			
			todoText.text = "This is what I need to do now:\n\n";
			// Unlike entries, each to-do item gets its own newline.
			for (var i = 0; i < RJ.numPossible; i++) { todoText.text += RJ.items[i]; todoText.text += "\n"; }
		}
	}

	virtual public void Main() 
	{ 
        mainScriptObject = GameObject.Find("mainScriptObject").transform;
        RJ = (realJournal)mainScriptObject.GetComponent(typeof(realJournal));
        MS = (mainScript)mainScriptObject.GetComponent(typeof(mainScript)); 
        journalScroll = GameObject.Find("journalTextNew").transform;
		 journalText = (Text)journalScroll.gameObject.GetComponent(typeof(Text)); 
        todoScroll = GameObject.Find("todoText").transform;
		 todoText = (Text)todoScroll.gameObject.GetComponent(typeof(Text));
	}
}
