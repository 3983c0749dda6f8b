// Stand-ins for Unity's Standard Assets that the scripts use: CharacterMotor and FPSInputController (the
// first-person controller; GetAxis gives 0 here, so it moves nothing), SmoothLookAt, and the Blur and Fisheye
// image effects (nothing is drawn).
using UnityEngine;

[System.Serializable]
public class CharacterMotorMovement
{
	public float maxForwardSpeed = 3;
	public float maxSidewaysSpeed = 3;
	public float maxBackwardsSpeed = 3;
}

public class CharacterMotor : MonoBehaviour
{
	public CharacterMotorMovement movement = new CharacterMotorMovement();
}

public class FPSInputController : MonoBehaviour { }

// turns its object toward the target
public class SmoothLookAt : MonoBehaviour
{
	public Transform target;

	public void LateUpdate()
	{
		if (target != null) transform.LookAt(target.position);
	}
}

public class Blur : MonoBehaviour { }

public class Fisheye : MonoBehaviour { }
