/*
 * Animates a UI card that spins while falling down the screen. Once it drops below -420 it
 * respawns above the top at a random x and speed. On Android the object destroys itself in Awake.
 */
using UnityEngine;

public class RotateCard : MonoBehaviour {

	float angle;
	float delta;

	float posX = -500f;
	float posY = 500f;


    void Awake()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Object.Destroy(gameObject);
        }
        else { 
	        // The range is given high to low, but the result still lies between -1 and -3.8. That
	        // negative value both turns the card and moves it downward.
	        delta = Random.Range(-1f, -3.8f);
	        Reseat();
        }
    }

	// Update is called once per frame
	void Update () {
	
		transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, angle));
		angle += delta;
		// Wraps to just under 360; for example, angle -2 with delta -2 becomes 358.
		if (angle < 0f) { angle = 360f + delta; }

		if (posY < -420f) { Reseat(); }

		// Falls at twice the spin rate, in anchored-position units per frame.
		posY += delta * 2f;
		
		gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(posX, posY);
	
	}


	void Reseat(){

		posX = Random.Range(-600f, 600f);
		posY = 500f + Random.Range(0f, 100f);

		delta = Random.Range(-1f, -3.8f);

		gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(posX, posY);
	
	}

}
