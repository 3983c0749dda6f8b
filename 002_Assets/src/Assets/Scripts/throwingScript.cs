/*
 * Turns to face the player each frame. When the player is within range and the cooldown has
 * passed, it spawns a copy of thrownObject pushed forward with a force that grows with distance.
 */
using UnityEngine;

[System.Serializable]
public class throwingScript : MonoBehaviour
{
	
	public Transform thrownObject;
	public float fireRate = 10;
	public float nextFire;
	public float forceAmt = 2000;
	public float force = 2000;
	public Transform PC;
	public float dist;
	public int actDist;
	

	// Use this for initialization
	virtual public void Start() {nextFire = (fireRate / 2) + Time.time; }
	
	// Update is called once per frame
	virtual public void Update()
   {
   	   transform.LookAt(PC.transform.position);
	   dist = Vector3.Distance(transform.position, PC.transform.position);

	   if (Time.time > nextFire && dist < actDist)
	   {
			// Force scales linearly with distance: forceAmt 2000 at distance 5 gives 10000.
			force = forceAmt * dist;
			Transform myBall = (Transform)Instantiate(thrownObject, transform.position, transform.rotation);
			myBall.rigidbody.AddForce (transform.forward * force); 
			nextFire = (Time.time + fireRate);
		}
   }

	virtual public void Main() { PC = GameObject.Find("PLAYER").transform; }
}
