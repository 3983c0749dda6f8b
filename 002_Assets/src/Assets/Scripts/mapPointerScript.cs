/*
 * Twice a second, shows the map image matching MS.whichMap and, unless the taxi routine is in
 * state 4, turns and places the player dot from the player's world transform. Each map has its own
 * pair of scale functions: each multiplies one world axis by the ratio of the new span to the old
 * span and adds a fixed offset, and some first mirror the value against OldMax. Frog valley and
 * devil use world z for the dot's x and world x for its y; lago and medio use the reverse.
 */
using UnityEngine;

// moves the mapDot (player location) around the map
public class mapPointerScript : MonoBehaviour {
	public Transform PC, taxi;
	public myRoutine taxRoute;
	
	public RectTransform myRect;
	public Transform mainScriptObject;
	public mainScript MS;
	public Transform map01, map02, map03, map04;
	
	public void Start () {
		myRect = (RectTransform)this.GetComponent(typeof(RectTransform));
		InvokeRepeating ("updatePointer", 0.5F, 0.5F);
	}
	
	public void Update () {
	}
	
	public void updatePointer() {
		// A value outside 0 to 3 leaves whichever map was last active showing.
		if (MS.whichMap == 0) { // frog valley
			map01.gameObject.SetActive(true);
			map02.gameObject.SetActive(false);
			map03.gameObject.SetActive(false);
			map04.gameObject.SetActive(false);
		} else if (MS.whichMap == 1) {
			map01.gameObject.SetActive(false);
			map02.gameObject.SetActive(true);
			map03.gameObject.SetActive(false);
			map04.gameObject.SetActive(false);
		} else if (MS.whichMap == 2) {
			map01.gameObject.SetActive(false);
			map02.gameObject.SetActive(false);
			map03.gameObject.SetActive(true);
			map04.gameObject.SetActive(false);
		} else if (MS.whichMap == 3) {
			map01.gameObject.SetActive(false);
			map02.gameObject.SetActive(false);
			map03.gameObject.SetActive(false);
			map04.gameObject.SetActive(true);
		}
		
		if (taxRoute.state != 4) { // if you don't need a map you won't have one
			Vector3 rot, pos;
			// The dot's z angle is the negated player yaw, plus 90 on frog valley and devil, so a
			// yaw of 30 gives 60 there and -30 on lago and medio.
			if (MS.whichMap == 0 || MS.whichMap == 3) { // frog valley and devil
				rot = myRect.eulerAngles;
				rot.z = -PC.transform.eulerAngles.y+90;
				myRect.eulerAngles = rot;
			} else if (MS.whichMap == 1 || MS.whichMap == 2) { // lago and medio
				rot = myRect.eulerAngles;
				rot.z = -PC.transform.eulerAngles.y;
				myRect.eulerAngles = rot;
			}
				
			if (MS.whichMap == 0) { // frog valley
				pos = myRect.localPosition;
				// The slope is 617.5 / 1150.73, about 0.537, so z 1246.4 mirrors to 0 and gives x
				// -330, while z 95.67 gives about 287.5.
				pos.x = scaleX (95.67f, 1246.4f, 185.8f, 803.3f, PC.transform.position.z);
				pos.y = scaleY (-196, 162, 140, 333.4f, PC.transform.position.x);
				myRect.localPosition = pos;
			} else if (MS.whichMap == 1) { // lago
				pos = myRect.localPosition;
				pos.x = scaleXLago (-681.29f, -721, 407, 706.5f, PC.transform.position.x);
				pos.y = scaleYLago (-683, -642, 76.8f, 368, PC.transform.position.z);
				myRect.localPosition = pos;
			} else if (MS.whichMap == 2) { // medio
				pos = myRect.localPosition;
				pos.x = scaleXMed (935, 1098, 241, 909, PC.transform.position.x);
				pos.y = scaleYMed (-537, -406.4f, 36.3f, 519, PC.transform.position.z);
				myRect.localPosition = pos;
			} else if (MS.whichMap == 3) { // devil 
				pos = myRect.localPosition;
				pos.x = scaleXDevil (-483, -301, -13, 910, PC.transform.position.z);
				pos.y = scaleYDevil (216, 315, 103, 530, PC.transform.position.x);
				myRect.localPosition = pos;
			}
			
			// 95.67 pack shop x, 1246.4 collector shed x || 185.8 pack shop y, 803.3 collector shed y 
		}
	}
	
	/// <summary>
	/// Only the spans matter here: the slope times OldValue, minus 50. For frog valley the slope is
	/// 193.4 / 358, about 0.54, so world x 100 gives about 4.
	/// </summary>
	public float scaleY (float OldMin, float OldMax, float NewMin, float NewMax, float OldValue) {
		return (((NewMax - NewMin) / (OldMax - OldMin)) * OldValue - 50);
	}
	
	/// <summary>
	/// Mirroring against OldMax makes larger world values move the dot toward the -330 offset.
	/// </summary>
	public float scaleX (float OldMin, float OldMax, float NewMin, float NewMax, float OldValue) {
		OldValue = OldMax - OldValue;
		return (-330 + ((NewMax - NewMin) / (OldMax - OldMin)) * OldValue);
	}
	
	/// <summary>
	/// The lago, medio and devil variants use the same slope formula with their own offsets; the
	/// lago and devil X versions mirror against OldMax like scaleX, and scaleXMed does not.
	/// </summary>
	public float scaleXLago (float OldMin, float OldMax, float NewMin, float NewMax, float OldValue) {
		OldValue = OldMax - OldValue;
		return (-110 + ((NewMax - NewMin) / (OldMax - OldMin)) * OldValue);
	}
	
	public float scaleYLago (float OldMin, float OldMax, float NewMin, float NewMax, float OldValue) {
		return (4614 + ((NewMax - NewMin) / (OldMax - OldMin)) * OldValue);
	}
	
	public float scaleXMed (float OldMin, float OldMax, float NewMin, float NewMax, float OldValue) {
		return (-4100 + ((NewMax - NewMin) / (OldMax - OldMin)) * OldValue);
	}
	
	public float scaleYMed (float OldMin, float OldMax, float NewMin, float NewMax, float OldValue) {
		return (1725 + ((NewMax - NewMin) / (OldMax - OldMin)) * OldValue);
	}
	
	public float scaleXDevil (float OldMin, float OldMax, float NewMin, float NewMax, float OldValue) {
		OldValue = OldMax - OldValue;
		return (-582 + ((NewMax - NewMin) / (OldMax - OldMin)) * OldValue);
	}
	
	public float scaleYDevil (float OldMin, float OldMax, float NewMin, float NewMax, float OldValue) {
		return (-1105 + ((NewMax - NewMin) / (OldMax - OldMin)) * OldValue);
	}
	
	/// <summary>
	/// A range remap: value at from2 yields from, and value at to2 yields to. For example, 5 in
	/// 0..10 onto 100..200 gives 150.
	/// </summary>
	public float SuperLerp (float from, float to, float from2, float to2, float value){
		return (to - from) * ((value - from2) / (to2 - from2)) + from;
	}
	
	/// <summary>
	/// References are found by scene object name, so renaming any of these objects breaks the
	/// lookup.
	/// </summary>
	public void Main() {
		PC = GameObject.Find("PLAYER").transform;
		taxi = GameObject.Find("taxi 1.0").transform;
		taxRoute = taxi.gameObject.GetComponent<myRoutine>();
		
		mainScriptObject = GameObject.Find ("mainScriptObject").transform;
		MS = mainScriptObject.GetComponent<mainScript>();
		map01 = GameObject.Find ("map01").transform;
		map02 = GameObject.Find ("map02").transform;
		map03 = GameObject.Find ("map03").transform;
		map04 = GameObject.Find ("map04").transform;
	}
}
