/*
 * Holds only a public integer, whatAmI, and has no behavior of its own.
 */
using UnityEngine;

[System.Serializable]
public class visibleOnStart : MonoBehaviour
{
   public int whatAmI;
	
   virtual public void Main() { }
}
