/*
 * Component holding only a public integer, myID, with no behavior of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardMouseHandler : MonoBehaviour {

	public int myID;
}
