/*
 * Sets a flag on its first LateUpdate and then does nothing further.
 */
using UnityEngine;

public class CompleteInit : MonoBehaviour {

	
	bool finished;
	
	void LateUpdate () {	
		if (finished == false){
			finished = true;

		
		}
	}	
}
