/*
 * Pulses the alpha of the object's Image while active, and zeroes that alpha when it is toggled on
 * or off.
 */
using UnityEngine;
using UnityEngine.UI;


public class HoverGlow : MonoBehaviour {

	float glow;
	float glowTime;
	float gDelta = -0.015f;
	float glowMin = -0.6f;
	float gMax = 0.08f;
	public bool active = true;
	
	void FixedUpdate () {
		
		// glowTime swings between about -0.6 and 0.08 by 0.015 per physics step. Only the positive
		// part becomes alpha, so the image stays clear for most of each cycle and peaks near 0.08.
		glowTime += gDelta;
		if (glowTime < glowMin) { gDelta *= -1f; }
		if (glowTime > gMax) { gDelta *= -1f; }
		
		if (glowTime > 0f) { glow = glowTime; } else { glow = 0f; }

		if (active == true){
			gameObject.GetComponent<Image>().color = new Color(1f,1f,1f, glow);
		
		}else{
			gameObject.GetComponent<Image>().color = new Color(1f,1f,1f, 0f);

		}
	
	}

	public void SetInactive(){
		active = false;
		gameObject.GetComponent<Image>().color = new Color(1f,1f,1f, 0f);
	}

	public void SetActive(){
		active = true;
		gameObject.GetComponent<Image>().color = new Color(1f,1f,1f, 0f);
	}

}
