using UnityEngine;

[System.Serializable]
public class thrownObjectScript : MonoBehaviour
{
	public bool hitGround;
	
	// Use this for initialization
	virtual public void Start() {}
	
	// Update is called once per frame
	virtual public void Update() {}
	
	virtual public void OnCollisionEnter(Collision col)
	{
		// The latch plays the landing sound only on the first contact with an object named
		// "ground".
		if (col.gameObject.name == "ground" && !hitGround) { hitGround = true; audio.pitch = Random.Range(0.8f, 1.2f); audio.Play(); }
	}

	virtual public void Main() { }
}
