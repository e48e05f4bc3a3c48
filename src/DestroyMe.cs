/*
 * Counts life down each physics step and destroys its object when it reaches zero.
 */
using UnityEngine;

public class DestroyMe : MonoBehaviour {

	public int life = 12;
	
	void FixedUpdate () {

		life -= 1;
		if (life == 0){
			Destroy(gameObject);
		}
	}
}
