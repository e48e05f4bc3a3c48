/*
 * Keeps one persistent music player across scene loads and picks the background track from Global
 * switches 90 to 93. Awake enforces a single instance by destroying any duplicate object, and
 * marks the survivor DontDestroyOnLoad. PlayMusic looks up the "Music Source" object again on
 * every call. It stops playback for M_NONE or when music is off; otherwise it maps the switches to
 * Global.CURRMUSIC and loads and plays the matching clip from Resources.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Globals;



public class MusicManager : MonoBehaviour {
	
	
	public static MusicManager instance { get; set; }
	
	AudioClip track;
	AudioSource musicSource;
	int fadeTime;
	public int tarActor;
	
	int fadeMax = 10;
	
	void Awake() {
		
		// singleton pattern
		if (instance != null && instance != this) {
			// A second manager destroys its own object and returns before it can replace instance.
			Destroy(gameObject);
			return;
		} else {
			instance = this;
		}
		
		// audio sources
		instance.musicSource = GameObject.Find ("Music Source").GetComponent<AudioSource> ();
		instance.track = Resources.Load<AudioClip>("Audio/Music/SongA");
		// Needs Global.switches already built by Global.ResetAll. The first true switch among 90
		// to 92 wins; if none is set, CURRMUSIC keeps its value.
		if (Global.switches [90]) {
			Global.CURRMUSIC = Global.M_A;
		} else if (Global.switches [91]) {
			Global.CURRMUSIC = Global.M_B;
		} else if (Global.switches [92]) {
			Global.CURRMUSIC = Global.M_C;
		}
		
		DontDestroyOnLoad(gameObject);
	}
	
	
	void FixedUpdate() {
	}
	
	
	public void PlayMusic(int trackno, int who = 0) {
		instance.musicSource = GameObject.Find ("Music Source").GetComponent<AudioSource> ();
		// M_NONE, or music switched off, stops playback and plays nothing.
		if (trackno == Global.M_NONE || !Global.musicOn) {
			instance.musicSource.Stop ();
			return;
		} 
		// Checked in priority order 90, 91, 92, 93. For example, 90 false and 91 true gives M_B
		// and SongB; if none is true, the earlier CURRMUSIC is kept.
		if (Global.switches [90]) {
			Global.CURRMUSIC = Global.M_A;
		} else if (Global.switches [91]) {
			Global.CURRMUSIC = Global.M_B;
		} else if (Global.switches [92]) {
			Global.CURRMUSIC = Global.M_C;
		} else if (Global.switches [93]) {
			Global.CURRMUSIC = Global.M_D;
		}
		
		if (Global.musicOn) {
			// A CURRMUSIC value outside M_A to M_D matches no case, so the source keeps its
			// current clip and state.
			switch (Global.CURRMUSIC) {
			case Global.M_A:
				instance.track = Resources.Load<AudioClip>("Audio/Music/SongA");
				instance.musicSource.clip = instance.track;
				instance.musicSource.volume = 0.5f;
				instance.musicSource.Play();
				break;
			case Global.M_B:
				instance.track = Resources.Load<AudioClip>("Audio/Music/SongB");
				instance.musicSource.clip = instance.track;
				instance.musicSource.volume = 0.5f;
				instance.musicSource.Play();
				break;	
			case Global.M_C:
				instance.track = Resources.Load<AudioClip>("Audio/Music/SongC");
				instance.musicSource.clip = instance.track;
				instance.musicSource.volume = 0.45f;
				instance.musicSource.Play();
				break;
			case Global.M_D:
				instance.track = Resources.Load<AudioClip>("Audio/Music/SongD");
				instance.musicSource.clip = instance.track;
				instance.musicSource.volume = 0.5f;
				instance.musicSource.Play();
				break;
			}
		}
	}
	
	
	
	
}
