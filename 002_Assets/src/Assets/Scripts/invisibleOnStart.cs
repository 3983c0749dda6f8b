using UnityEngine;

// makes this object invisible on start
public class invisibleOnStart : MonoBehaviour {
	public void Start() {
		// Only the renderer is hidden. Colliders and scripts stay active.
		this.renderer.enabled = false;
	}
	
	public void Main() {}
}
