using UnityEngine;

// shows on the dialogue panel what the person says about the photo shown
public class phraseLabel : MonoBehaviour {
	public UILabel mylabel;
	public Transform mainScriptObject;
	public narrativeHolder NH;

	public void Start () {
		mylabel = this.gameObject.GetComponent<UILabel>();
	}

	/// <summary>
	/// Copied every frame in LateUpdate, so the label shows the phrase as other scripts left it
	/// this frame.
	/// </summary>
	public void LateUpdate () {
		mylabel.text = NH.displayPhrase;
	}

	public void Main() {
		mainScriptObject = GameObject.Find ("mainScriptObject").transform;
		NH = mainScriptObject.GetComponent<narrativeHolder>();
	}
}
