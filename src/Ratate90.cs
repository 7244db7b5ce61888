using UnityEngine;

public class Ratate90 : MonoBehaviour {

	public Transform playerOtto;
	/// <summary>
	/// Accumulates without wrapping. Four A presses give 360, which points the same way as 0.
	/// </summary>
	float rotation = 0f;
	Vector3 vec1;
	public float speed = 55; // Speed of the rotation
	
	Quaternion qTo = Quaternion.identity;
	
	// Just store the rotation next to the value every time we Press Button X.
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.A)) { // Did we Hit Button A?
			rotation = rotation +90; // Rotation Counter (every A = +90°)
			qTo = Quaternion.Euler(0, rotation,0); // Now we store the value we want to rotate to.
		}
		if (Input.GetKeyDown (KeyCode.D)) { // Did we Hit Button D?
			rotation = rotation -90; // Rotation Counter (every D = -90°)
			qTo = Quaternion.Euler(0, rotation,0); // Now we store the value we want to rotate to.
		}

		// Turns at most speed degrees per second. At 55 a 90-degree step takes about 1.6 seconds.
		transform.rotation = Quaternion.RotateTowards (transform.rotation, qTo, speed * Time.deltaTime); // Rotate to the value we stored.

		float fov = Camera.main.fieldOfView;
		// Scrolling forward lowers the field of view to zoom in, kept within 30 to 60.
		fov -= Input.GetAxis ("Mouse ScrollWheel") * sensitivity;
		fov = Mathf.Clamp(fov, minFov, maxFov);
		Camera.main.fieldOfView = fov;
	}

	float maxFov = 60f;
	float minFov = 30f;
	float sensitivity = 15f;
}
