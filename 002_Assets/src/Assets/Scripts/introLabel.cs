/*
 * Every frame copies entry whoAmI of the main script's myIntro array into this object's label, so
 * the label follows any change to that entry.
 */
using UnityEngine;

// changes intro text on dev menu
public class introLabel : MonoBehaviour {
	public UILabel mylabel;
    public Transform mainScriptObject;
	public mainScript MS;
	public int whoAmI;
	
	public void Start () {
		mylabel = this.gameObject.GetComponent<UILabel>();
	}
	
	public void Update () {
		mylabel.text = MS.myIntro[whoAmI];
	}
	
	public void Main() {
		mainScriptObject = GameObject.Find ("mainScriptObject").transform;
		MS = mainScriptObject.GetComponent<mainScript>();
	}
}
