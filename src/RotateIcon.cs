/*
 * Spins the object 1.5 degrees per physics step, resetting to 0 past 360.
 */
using UnityEngine;

public class RotateIcon : MonoBehaviour {

	float angle;
	
	void FixedUpdate () {

		transform.localRotation = Quaternion.Euler(new Vector3(0f,0f, angle)); 
		angle += 1.5f;
		if (angle > 360f) { angle = 0f; }	
	
	}

}
