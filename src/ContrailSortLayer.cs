using UnityEngine;

public class ContrailSortLayer : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Both calls reach the same object's renderer. This runs once, in Start, and places the
		// trail at order 0 of Base Layer.
		GetComponent<TrailRenderer>().GetComponent<Renderer>().sortingLayerName = "Base Layer";
		GetComponent<TrailRenderer>().GetComponent<Renderer>().sortingOrder = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
