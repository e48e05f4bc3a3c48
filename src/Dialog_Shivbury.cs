/*
 * Card-game scene component: Awake switches the global explore state to card play, clears the
 * NPC-range flag, caps the frame rate at 30, restores saved globals and starts a game on qgame
 * with fixed arguments; FixedUpdate then counts inputDelay down to zero.
 */
using UnityEngine;
using UnityEngine.UI;
using Globals; 


public class Dialog_Shivbury : MonoBehaviour {
	
	private int step;
	
	public bool dialogAvailable;
	
	public bool cardChallenge;
	
	private bool IS_NOT_LAST = false;
	private bool IS_LAST = true;

	private bool IS_NOT_FIRST = false;
	private bool IS_FIRST = true;
	
	private int NORMAL_PORTRAIT = 0;
	private int ALT_PORTRAIT = 1;

	public GameObject cameraTarget;
	
	public QuadGame qgame;
	
	/// <summary>
	/// Reset to 10 in Awake and lowered by one per FixedUpdate call, stopping at 0.
	/// </summary>
	private int inputDelay = 10;
	
	private Vector2 topBarStart;
	private Vector2 topBarEnd;
	private Vector2 bottomBarStart;
	private Vector2 bottomBarEnd;
	
	/// <summary>
	/// Perform initialization of class objects.
	/// </summary>
	void Awake(){
		Global.exploreState = Global.EXPLORESTATE.playingCards;
		cardChallenge = false;
		inputDelay = 10;
		step = 0;
		Global.inNPCRange = false;
		Application.targetFrameRate = 30;
		// Load runs before SetupGame, so any globals it restores from the save file are already in
		// place when the game is set up.
		SaveLoad.Load();
		qgame.SetupGame("Opponent",1, 0,0,0,0,0);
	}

	public void FixedUpdate(){
		if(inputDelay > 0){
			inputDelay --;
		}
	}
	
	public void Update(){
		
	}
	
	
}
