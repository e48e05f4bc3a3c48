/*
 * Component that only exposes one audio source and one clip as public fields.
 */
using UnityEngine;
using UnityEngine.Audio;


public class AudioManager : MonoBehaviour {

	public AudioSource audioSource;
	public AudioClip textChirp;
}
