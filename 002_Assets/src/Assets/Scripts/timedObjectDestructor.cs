using UnityEngine;

[System.Serializable]
public class timedObjectDestructor : MonoBehaviour
{
	public float destroyTime = 5.0f;
	public float whenDestroyed;

	// Use this for initialization
	virtual public void Start() { whenDestroyed = destroyTime + Time.time; }
	
	// Update is called once per frame
	virtual public void Update() { if (Time.time > whenDestroyed) Destroy (gameObject); }

	virtual public void Main() { }
}
