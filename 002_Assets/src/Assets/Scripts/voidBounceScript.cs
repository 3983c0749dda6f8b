/*
 * When the player enters this trigger, teleports them to voidPort's position and rotation and
 * plays a sound; other colliders are left untouched.
 */
using UnityEngine;

[System.Serializable]
public class voidBounceScript : MonoBehaviour
{
	public Transform PLAYER;
	public Transform voidPort;
	public int whichVoid;

   virtual public void OnTriggerEnter(Collider other) 
   {
      if (other.gameObject == PLAYER.gameObject)
      {
      	 other.gameObject.transform.position = voidPort.transform.position;
      	 other.gameObject.transform.eulerAngles = voidPort.transform.eulerAngles; 
      	
      	 audio.Play();
      }
   }

	virtual public void Main() { PLAYER = GameObject.Find("PLAYER").transform; }
}
