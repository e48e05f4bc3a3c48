/*
 * Persists progress held in Globals.Global as JSON in a single file under
 * Application.persistentDataPath. Save sizes a SaveData's lists with PrepareSave, copies the
 * globals in with AssignFromLive and writes the file; Load builds the same empty shape and, when
 * the file parses, replaces it and pushes its values into the globals with PullFromData. Both
 * directions end by recomputing the player level. SlotPeek reads the file into slot1 without
 * touching the globals.
 */
using UnityEngine;

using System.Collections.Generic;
using System;
using System.IO;

[Serializable]
public class SaveData{

	public float playTime;
	public bool soundsOn;
	public bool musicOn;

	//switches
	public List<bool> switches;

	//Aspect Inventory
	public int cardsGamesWon;
	public int cardsGamesPlayed;

	public int onlineGamesWon;
	public int onlineGamesPlayed;

	public List<bool> cardInventory;
	public List<int> deck1;
	public List<int> deck2;
	public List<int> deck3;
	public List<int> deck4;
	public List<int> deck5;
	public List<bool> cardsWin;

	/// <summary>
	/// Reads only globals, never this instance's fields. Starts at -10, adds 1 per owned card among
	/// the first 99 entries, j for each set switch j from 2 to 9, then integer-divided win counts;
	/// e.g. 20 cards, switches 2 and 5, 12 card wins and 3 online wins give -10 + 20 + 7 + 2 + 1 =
	/// 20.
	/// </summary>
	public void SetPlayerLevel(){
		Globals.Global.playerLevel = -10;
		for(int i = 0; i < 99; i++){
			if(Globals.Global.cardInventory[i]){
				Globals.Global.playerLevel += 1;
			}
		}
		for(int j = 2; j < 10; j++){
			if(Globals.Global.switches[j]){
				Globals.Global.playerLevel += j;
			}
		}
		Globals.Global.playerLevel += Globals.Global.cardsGamesWon / 5;
		Globals.Global.playerLevel += Globals.Global.onlineGamesWon / 2;
	}

	/// <summary>
	/// Must run before AssignFromLive, which writes by index: gives 100 switches and cardsWin
	/// entries, 99 inventory entries and five decks of ten zeros.
	/// </summary>
	public void PrepareSave(){

		switches = new List<bool>();
		cardsWin = new List<bool>();

		for(int i = 0; i < 100; i++){
			switches.Add(false);
			cardsWin.Add(false);
		}

		cardInventory = new List<bool>();
		for(int c = 0; c < 99; c++){
			cardInventory.Add(false);
		}

		deck1 = new List<int>();
		deck2 = new List<int>();
		deck3 = new List<int>();
		deck4 = new List<int>();
		deck5 = new List<int>();
		for(int d = 0; d < 10; d++){
			deck1.Add(0);
			deck2.Add(0);
			deck3.Add(0);
			deck4.Add(0);
			deck5.Add(0);
		}
	}

	/// <summary>
	/// Switches and inventory use fixed counts of 100 and 99; decks and cardsWin follow the
	/// globals' Count, which must not exceed the 10 and 100 entries PrepareSave made.
	/// </summary>
	public void AssignFromLive(){	
		playTime = Globals.Global.playTime;
		soundsOn = Globals.Global.soundsOn;
		musicOn = Globals.Global.musicOn;
		for(int s = 0; s < 100; s++){
			switches[s] = Globals.Global.switches[s];
		}
		cardsGamesWon = Globals.Global.cardsGamesWon;
		cardsGamesPlayed = Globals.Global.cardsGamesPlayed;
		onlineGamesWon = Globals.Global.onlineGamesWon;
		onlineGamesPlayed = Globals.Global.onlineGamesPlayed;
		for(int p = 0; p < 99; p++){
			cardInventory[p] = Globals.Global.cardInventory[p];
		}
		for(int i = 0; i < Globals.Global.deck1.Count; i++){
			deck1[i] = Globals.Global.deck1[i];
		}
		for(int i = 0; i < Globals.Global.deck2.Count; i++){
			deck2[i] = Globals.Global.deck2[i];
		}
		for(int i = 0; i < Globals.Global.deck3.Count; i++){
			deck3[i] = Globals.Global.deck3[i];
		}
		for(int i = 0; i < Globals.Global.deck4.Count; i++){
			deck4[i] = Globals.Global.deck4[i];
		}
		for(int i = 0; i < Globals.Global.deck5.Count; i++){
			deck5[i] = Globals.Global.deck5[i];
		}
		for(int i = 0; i < Globals.Global.cardsWin.Count; i++){
			cardsWin[i] = Globals.Global.cardsWin[i];
		}
		SetPlayerLevel();
	}

	/// <summary>
	/// The lists here come from the JSON, so they must hold at least 100 switches, 99 inventory
	/// entries and as many deck and cardsWin entries as the matching globals.
	/// </summary>
	public void PullFromData(){
		Globals.Global.playTime = playTime;
		Globals.Global.soundsOn = soundsOn;
		Globals.Global.musicOn = musicOn;
		for(int s = 0; s < 100; s++){
			Globals.Global.switches[s] = switches[s];
		}
		Globals.Global.cardsGamesWon = cardsGamesWon;
		Globals.Global.cardsGamesPlayed = cardsGamesPlayed;
		Globals.Global.onlineGamesWon = onlineGamesWon;
		Globals.Global.onlineGamesPlayed = onlineGamesPlayed;
		for(int p = 0; p < 99; p++){
			Globals.Global.cardInventory[p] = cardInventory[p];
		}
		for(int i = 0; i < Globals.Global.deck1.Count; i++){
			Globals.Global.deck1[i] = deck1[i];
		}
		for(int i = 0; i < Globals.Global.deck2.Count; i++){
			Globals.Global.deck2[i] = deck2[i];
		}
		for(int i = 0; i < Globals.Global.deck3.Count; i++){
			Globals.Global.deck3[i] = deck3[i];
		}
		for(int i = 0; i < Globals.Global.deck4.Count; i++){
			Globals.Global.deck4[i] = deck4[i];
		}
		for(int i = 0; i < Globals.Global.deck5.Count; i++){
			Globals.Global.deck5[i] = deck5[i];
		}

		for(int i = 0; i < Globals.Global.cardsWin.Count; i++){
			Globals.Global.cardsWin[i] = cardsWin[i];
		}
		SetPlayerLevel();
	}
}
 
public static class SaveLoad {
	public static SaveData data;
	public static SaveData slot1;
	public static DateTime slot1Time;

	public static void Save(int slot = 1){

		data = new SaveData();
		data.PrepareSave();
		data.AssignFromLive();

		File.WriteAllText(Application.persistentDataPath + "/QPQ.sav", JsonUtility.ToJson(data));
	}
	
	public static void Load(int slot = 1){
		data = new SaveData();
		// When the file is missing or fails to parse, data keeps these prepared defaults and the
		// globals stay as they were.
		data.PrepareSave();

		if(File.Exists(Application.persistentDataPath + "/QPQ.sav")){
			SaveData loaded = null;
			try{
				loaded = JsonUtility.FromJson<SaveData>(File.ReadAllText(Application.persistentDataPath + "/QPQ.sav"));
			}catch(ArgumentException){
				loaded = null;
			}
			if(loaded != null){
				data = loaded;
				data.PullFromData();
			}
		}
		// Checked whether or not QPQ.sav loaded; only the file's presence matters, and nothing
		// here sets fv back.
		if(File.Exists(Application.persistentDataPath + "/sgsa.sav")){
			Globals.Global.fv = 1;
		}
	}

	public static void SlotPeek(){
		slot1 = new SaveData();
		slot1.PrepareSave();
		slot1Time = new DateTime(0L, DateTimeKind.Utc);
		if(File.Exists(Application.persistentDataPath + "/QPQ.sav")){
			SaveData peek = null;
			try{
				peek = JsonUtility.FromJson<SaveData>(File.ReadAllText(Application.persistentDataPath + "/QPQ.sav"));
			}catch(ArgumentException){
				peek = null;
			}
			if(peek != null){
				slot1 = peek;
			}
			// Taken whenever the file exists, even if parsing failed and slot1 kept its prepared
			// defaults with playTime 0, which keeps an unreadable save distinct from an absent one
			// (playTime -1).
			slot1Time = File.GetLastWriteTimeUtc(Application.persistentDataPath + "/QPQ.sav");
		}
		else{
			slot1.playTime = -1;
		}
	}

	public static int GetNewestSlot(){
		return 1;
	}
}
