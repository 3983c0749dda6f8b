/*
 * Every three seconds, on the town map, moves this overlay's x in steps chosen by how far along
 * world z the player is, only ever raising it. It then derives the town percentage from where x
 * sits between farLeft and farRight, and a rural percentage from three visit counts. Start places
 * x at 176, which is left of every step value.
 */
using UnityEngine;

// this is the white light that moves over the map to give you hints at what you haven't seen yet or something
public class mapFogScript : MonoBehaviour {
	public Transform PLAYER;
	public float PP;
	public RectTransform myX;
	public int farLeft = 93, farRight = 755;
    public Transform mainScriptObject;
	public mainScript MS;
	
	public void Start () {
		myX = (RectTransform)this.GetComponent(typeof(RectTransform));
		Vector3 startPos = myX.localPosition;
		startPos.x = 176;
		myX.localPosition = startPos;
		
		InvokeRepeating ("updateMap", 3, 3);
	}
	
	public void Update () {
		
	}
	
	public void updateMap() {
		Vector3 pos;
		if (MS.whichMap == 0) { // town, whole thing
			// Bands are tested nearest first, so z 500 lands in the below-850 band, pushes x to
			// 421 and sets taxiReveal[0].
			if (PLAYER.transform.position.z > 0) {
				PP = PLAYER.transform.position.z;
				if (PP < 204) {
					if (myX.localPosition.x < farRight) {
						pos = myX.localPosition;
						pos.x = farRight;
						myX.localPosition = pos;
					}
				} else if (PP < 308) {
					if (myX.localPosition.x < 715) {
						pos = myX.localPosition;
						pos.x = 715;
						myX.localPosition = pos;
					}
				} else if (PP < 406) {
					if (myX.localPosition.x < 675) {
						pos = myX.localPosition;
						pos.x = 675;
						myX.localPosition = pos;
					}
				} else if (PP < 465) {
					if (myX.localPosition.x < 616) {
						pos = myX.localPosition;
						pos.x = 616;
						myX.localPosition = pos;
					}
				} else if (PP < 850) {
					if (myX.localPosition.x < 421) {
						pos = myX.localPosition;
						pos.x = 421;
						myX.localPosition = pos;
					}
					MS.taxiReveal[0] = true;
				} else if (PP < 990) {
					if (myX.localPosition.x < 369) {
						pos = myX.localPosition;
						pos.x = 369;
						myX.localPosition = pos;
					}
				} else if (PP < 1083) {
					if (myX.localPosition.x < 324) {
						pos = myX.localPosition;
						pos.x = 324;
						myX.localPosition = pos;
					}
				} else if (PP < 1177) {
						if (myX.localPosition.x < 253) {
							pos = myX.localPosition;
							pos.x = 253;
							myX.localPosition = pos;
					}
				}
			}
		}
		
		// Example: x 421 gives (421 - 93) / (755 - 93) * 100 = 49.55, rounded to 50.
		MS.percTown = (int)Mathf.Round (((myX.localPosition.x - farLeft) / (farRight - farLeft)) * 100);
		MS.percRural = (int)Mathf.Round ((MS.hasVisited[1] + MS.hasVisited[2] + MS.hasVisited[3]) / 3 * 100);
	}
	
	public void Main() {
		PLAYER = GameObject.Find ("PLAYER").transform;
		mainScriptObject = GameObject.Find ("mainScriptObject").transform;
		MS = mainScriptObject.GetComponent<mainScript>();
	}
}
