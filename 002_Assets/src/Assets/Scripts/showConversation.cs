/*
 * Draws the text field as a full-screen subtitle box, tinting it by the speaker index.
 */
using UnityEngine;

[System.Serializable]
public class showConversation : MonoBehaviour
{
	public GUIStyle subtitleFont;
	public string text;
	public int speaker;

	// Use this for initialization
	virtual public void Start() 
	{
		text = string.Empty;
	}
	
	// Update is called once per frame
	virtual public void Update() {}

	virtual public void OnGUI() 
	{
		// Speakers 0 to 4 each pick a color. Any other value keeps whatever color the shared style
		// last had, because the color is written into the style and never reset.
		if (speaker == 0) subtitleFont.normal.textColor = new Color(0.95f, 1f, 0.25f); 
		else if (speaker == 1) subtitleFont.normal.textColor = new Color(1f, 1f, 1f); 
		else if (speaker == 2) subtitleFont.normal.textColor = new Color(1f, 0.53f, 0.28f); 
		else if (speaker == 3) subtitleFont.normal.textColor = new Color(0.51f, 1f, 0.27f); 
		else  if (speaker == 4) subtitleFont.normal.textColor = new Color(1f, 0.29f, 0.82f);
			
		// Drawing is skipped whenever time runs at any rate other than normal, such as zero while
		// paused.
		if (Time.timeScale == 1)			
		GUI.Box(new Rect(0, 0, Screen.width, Screen.height), text, subtitleFont);
	}

	virtual public void Main() { }
}
