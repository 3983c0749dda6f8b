/*
 * Steps this trigger object through a list of local positions for a chaser object. Each time the
 * chaser enters, the trigger jumps to the next waypoint, optionally holding until the player is
 * within minDist. After the last waypoint it can destroy the chaser, itself and another object, or
 * advance the chaser's routine state. Cross-fades switch the chaser between a standing pose on
 * arrival and walking or running on leaving.
 */
using UnityEngine;

// this is why you don't name your ai thing "routine"
public class moveWaypoints : MonoBehaviour {
	public bool waitForPlayerClose;
	public float playerDist, minDist;
	public Transform PC;
	public bool destroyAtEnd, destroy2ndObject;
	public Transform otherObject;
	public bool changeRoutineStateAtEnd;
	public Vector3[] nextWpt;
	public int currWpt;
	public Transform chaser;
	public myRoutine routine;
	public bool waitEveryWaypt;
	public bool changeAnimation;
	public int whichAnim;
	public bool atWaypt;
	public bool destroyObjWhenPCclose;
	public Transform whatObject;
	public Animator anim;
	public bool triggerDestroy;
	
	public void Start () {
		if (changeAnimation)
			anim = chaser.GetComponent<Animator>();
	}
	
	public void Update () {
		if (atWaypt) {
			if (waitForPlayerClose) {
				playerDist = Vector3.Distance(this.transform.position, PC.transform.position);
				// playerDist > 0 skips the case where the player sits exactly on this position.
				if (playerDist < minDist && playerDist > 0) {
					waitForPlayerClose = false;
					changeWpt();
					if (destroyObjWhenPCclose)
						Destroy (whatObject.gameObject);
				}
			} else {
				changeWpt();
			}
		}
	}
	
	public void changeWpt() {
		if (currWpt < nextWpt.Length) {
			this.transform.localPosition = nextWpt[currWpt];
			atWaypt = false;
			currWpt++;
			// No wait is set after the final waypoint, so the end actions run on the chaser's next
			// arrival.
			if (waitEveryWaypt && currWpt != nextWpt.Length)
				waitForPlayerClose = true;
			
			if (changeAnimation) {
				if (whichAnim == 0)
					anim.CrossFade("running- normal", 0);
				else if (whichAnim == 1)
					anim.CrossFade("walking", 0);
			}
		} else {
			atWaypt = false;
			if (destroyAtEnd) {
				if (destroy2ndObject && otherObject != null) {
					Destroy (otherObject.gameObject);
				}
				Destroy (chaser.gameObject);
				Destroy (this.gameObject);
			}
			// Both end options may be set; with neither, the object stays at its last waypoint and
			// later arrivals do nothing.
			if (changeRoutineStateAtEnd) {
				routine.state = routine.state+1;
				Destroy (this.gameObject);
			}
		}
	}
	
	public void OnTriggerEnter(Collider other) {
		if (other.gameObject == chaser.gameObject) {
			if (changeAnimation)
				anim.CrossFade("standing and looking around", 0);
			atWaypt = true;
			if (!waitForPlayerClose)
				changeWpt ();
			
			if (triggerDestroy) {
				Destroy (other.gameObject);
				Destroy (this.gameObject);
			}
		}
	}
	
	public void OnTriggerExit(Collider other) {
		if (other.gameObject == chaser.gameObject && changeAnimation) {
			if (whichAnim == 0)
				anim.CrossFade("running- normal", 0);
			else if (whichAnim == 1)
				anim.CrossFade("walking", 0);
		}
	}
	
	public void Main() {
		PC = GameObject.Find ("PLAYER").transform;
		routine = chaser.gameObject.GetComponent<myRoutine>();
	}
}
