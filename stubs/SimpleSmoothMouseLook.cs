// Stand-in for SimpleSmoothMouseLook, the community mouse-look script: the fields the scripts set. The mouse
// gives no movement here, so it turns nothing.
using UnityEngine;

public class SimpleSmoothMouseLook : MonoBehaviour
{
	public Vector2 clampInDegrees = new Vector2(360, 180);
	public Vector2 sensitivity = new Vector2(2, 2);
	public Vector2 smoothing = new Vector2(3, 3);
	public Vector2 targetCharacterDirection;
}
