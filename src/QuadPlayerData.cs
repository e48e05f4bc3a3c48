using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Empty MonoBehaviour; attaching it adds no behaviour of its own.
/// </summary>
public class QuadPlayerData : MonoBehaviour {

}
