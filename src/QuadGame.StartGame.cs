/*
 * Sets up and runs the menu and match-start side of the card game, on top of UI objects, hand
 * lists and board state kept in other parts of the class. Awake loads the menu and card sounds and
 * the card sprites, labels the audio and music-style menu entries from the saved flags, and starts
 * a coroutine that reads a version number. StartGame resolves the opponent, builds its deck lists,
 * resets the skill display and flags, deals, and sets who moves first. Cleanup undoes the
 * per-match card objects. The remaining methods rewrite the four side numbers on a placed card's
 * UI object, chosen through the board cell's original owner and hand slot.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;

public partial class QuadGame : MonoBehaviour {

	void Awake() {
		// Expects a scene object named exactly "Audio Source" with an AudioSource component; every
		// later clip plays through this one source.
		audioSource = GameObject.Find("Audio Source").GetComponent<AudioSource>();
		menuClick = Resources.Load<AudioClip>("Audio/Menu/MenuClick");
		menuNav = Resources.Load<AudioClip>("Audio/Menu/MenuPowerClick");
		menuConfirm = Resources.Load<AudioClip>("Audio/Menu/MenuConfirm");
		menuCancel = Resources.Load<AudioClip>("Audio/Menu/MenuCancel");
		// menuFail and menuPlace load the same assets as menuCancel and menuConfirm.
		menuFail = Resources.Load<AudioClip>("Audio/Menu/MenuCancel");
		menuPlace = Resources.Load<AudioClip>("Audio/Menu/MenuConfirm");
		cardLay = Resources.Load<AudioClip>("Audio/Cards/CardPlace");
		cardComp = Resources.Load<AudioClip>("Audio/Cards/CardCompare");
		cardTurn = Resources.Load<AudioClip>("Audio/Cards/CardTurn");
		gameWin = Resources.Load<AudioClip>("Audio/Menu/MenuOpen");
		gameLose = Resources.Load<AudioClip>("Audio/Menu/MenuClose");
		audioSource.volume = 1;
		bB = Resources.Load<Sprite>("Cards/QCardDark");
		fE = Resources.Load<Sprite>("Cards/CardFire");
		iE = Resources.Load<Sprite>("Cards/CardIce");
		sE = Resources.Load<Sprite>("Cards/CardSky");
		nE = Resources.Load<Sprite>("Cards/CardNox");
		// The alpha is 0.01, so this colour starts almost fully transparent.
		blue = new Color(0, 0.67058825f, 1, 0.01f);

		// Music plays only when musicOn is set, whatever soundsOn says. soundsOn only changes
		// which label the Slot5 audio entry gets, giving four labels in all.
		if (Globals.Global.soundsOn && Globals.Global.musicOn)
		{
			cardChoose.transform.FindChild("Array").transform.FindChild("Slot5").transform.FindChild("Name").GetComponent<Text>().text = "Audio: All On";
			MusicManager.instance.PlayMusic(Globals.Global.CURRMUSIC, 0);
		}
		else if (Globals.Global.musicOn)
        {
			MusicManager.instance.PlayMusic(Globals.Global.CURRMUSIC, 0);
			cardChoose.transform.FindChild("Array").transform.FindChild("Slot5").transform.FindChild("Name").GetComponent<Text>().text = "Audio: Music Only";
		}
		else if (Globals.Global.soundsOn)
		{
			// With music off, PlayMusic is called with 0 in place of CURRMUSIC.
			MusicManager.instance.PlayMusic(0, 0);
			cardChoose.transform.FindChild("Array").transform.FindChild("Slot5").transform.FindChild("Name").GetComponent<Text>().text = "Audio: Effects Only";
		}
		else
        {
			MusicManager.instance.PlayMusic(0, 0);
			cardChoose.transform.FindChild("Array").transform.FindChild("Slot5").transform.FindChild("Name").GetComponent<Text>().text = "Audio: None";
		}

		// Switches 90 to 93 are checked in order and the first set one picks the label. If none is
		// set, Slot6 keeps the text it already has in the scene.
		if (Globals.Global.switches[90])
		{
			cardChoose.transform.FindChild("Array").transform.FindChild("Slot6").transform.FindChild("Name").GetComponent<Text>().text = "Music Style: A";
		}
		else if (Globals.Global.switches[91])
		{
			cardChoose.transform.FindChild("Array").transform.FindChild("Slot6").transform.FindChild("Name").GetComponent<Text>().text = "Music Style: B";
		}
		else if (Globals.Global.switches[92])
		{
			cardChoose.transform.FindChild("Array").transform.FindChild("Slot6").transform.FindChild("Name").GetComponent<Text>().text = "Music Style: C";
		}
		else if (Globals.Global.switches[93])
		{
			cardChoose.transform.FindChild("Array").transform.FindChild("Slot6").transform.FindChild("Name").GetComponent<Text>().text = "Music Style: D";
		}
		StartCoroutine(CheckVersion());
	}

	/// <summary>
	/// Waits for the download, then parses the body as an integer into readVer. If the body is not
	/// a whole number, int.Parse throws inside the coroutine, the coroutine stops, and readVer
	/// keeps its earlier value.
	/// </summary>
	IEnumerator CheckVersion()
	{
		using (WWW www = new WWW(Globals.Global.verC)) {
			yield return www;
			Globals.Global.readVer = int.Parse(www.text);
		}
	}

	/// <summary>
	/// Refreshes the win/played statistics on every call, then moves the cursor and description
	/// text to match the cursor index. Steps are roughly 51 to 62 units apart, for example 260 for
	/// item 0 and -123.4 for item 7. A cursor value outside 0 to 7 changes neither the cursor
	/// position nor the description.
	/// </summary>
	public void UpdateDeckCursor() {
		cardChoose.transform.FindChild("Wins").GetComponent<Text>().text = "AI Matches Played: " + Globals.Global.cardsGamesPlayed + ", Won: " + Globals.Global.cardsGamesWon
			+ "\nOnline Matches Played: " + Globals.Global.onlineGamesPlayed + ", Won: " + Globals.Global.onlineGamesWon;
		if (cursor == 0) {
			cardChoose.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-8, 260);
			cardChoose.transform.FindChild("Description").GetComponent<Text>().text = "Play against the computer to unlock new characters and build your card collection.";
        } else if (cursor == 1) {
			cardChoose.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-8, 202.8f);
			cardChoose.transform.FindChild("Description").GetComponent<Text>().text = "Play online in internet or LAN matches.";
		} else if (cursor == 2) {
			cardChoose.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-8, 151.6f);
			cardChoose.transform.FindChild("Description").GetComponent<Text>().text = "View your card collection and set up decks of favorite cards.";
		} else if (cursor == 3) {
			cardChoose.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-8, 90.4f);
			cardChoose.transform.FindChild("Description").GetComponent<Text>().text = "View information about the characters of \"The Tenth Line.\"";
		} else if (cursor == 4) {
			cardChoose.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-8, 38.2f);
			cardChoose.transform.FindChild("Description").GetComponent<Text>().text = "View game instructions, controls, and credits.";
		} else if (cursor == 5) {
			cardChoose.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-8, -14);
			cardChoose.transform.FindChild("Description").GetComponent<Text>().text = "Choose this to change the audio between All On, Music Only, Sounds Only, or Off.";
		}
		else if (cursor == 6) {
			cardChoose.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-8, -70.2f);
			cardChoose.transform.FindChild("Description").GetComponent<Text>().text = "Choose this to toggle the background music.";
		}
		else if (cursor == 7)
		{
			cardChoose.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-8, -123.4f);
			cardChoose.transform.FindChild("Description").GetComponent<Text>().text = "Close the application.";
		}
	}

	/// <summary>
	/// The order matters here: the player side is set up first, the played counters are updated,
	/// foe data is resolved, SetupFoe builds the foe hand, and only then are cards dealt and the
	/// first turn chosen. For the opponents listed in the switch, the name, decks and difficulty
	/// passed in are replaced; any other foe value uses the caller's arguments unchanged.
	/// </summary>
	public void StartGame(string name, int playerDeck, int diffRating, int foe, int playerCharacter, List<int> alwaysUse, List<int> cardPool, int reward1 = 0, int reward2 = 0, int reward3 = 0, int reward4 = 0, int reward5 = 0, int reward6 = 0) {
		SetupPlayer(playerDeck);
		fallingCards.SetActive(false);
		// Only one counter goes up: online matches or AI matches. The increment comes before the
		// SaveLoad.Save(1) call below.
		if (Globals.Global.playingOnline)
			Globals.Global.onlineGamesPlayed++;
		else
			Globals.Global.cardsGamesPlayed++;
		SaveLoad.Save(1);
		bool metal = false;
		currCard = 0;
		// LookUpFoeName runs before foe is reduced by 100 below.
		foeName = LookUpFoeName();
		difficulty = diffRating;
		// foeID stores the raw argument, so for foe 103 foeID stays 103 while the switch below
		// sees 3.
		foeID = foe;
		pc = playerCharacter;
		// The six reward arguments default to 0 and are only stored in fields here.
		r1 = reward1;
		r2 = reward2;
		r3 = reward3;
		r4 = reward4;
		r5 = reward5;
		r6 = reward6;

		// A value above 100 marks the alternate form of an opponent. For example, 105 becomes 5,
		// Globals.cardNPC is lowered by 100 to match, and metal is set so the name label gets a
		// different gradient later.
		if (foe > 100)
		{
			foe -= 100;
			Globals.Global.cardNPC -= 100;
			metal = true;
		}
		// The player character is normalised the same way, but with no flag recorded for it.
		if (Globals.Global.playerChar > 100)
        {
			Globals.Global.playerChar -= 100;
		}

		switch (foe) {
		case Globals.Global.PRINCESS:
			name = "The Princess";
			// A copy, so the practice round below leaves her real deck in Globals as it is.
			alwaysUse = new List<int>(Globals.Global.princessDeck);
			cardPool = alwaysUse;
			fAvatar.sprite = Resources.Load<Sprite> ("Cards/QCardPrin2");
			Globals.Global.AILevel = 2;
			difficulty = 2;
			// When inventory entry 25 is not owned and the match is offline, she plays at level 1
			// with her first ten cards replaced by ids 1 through 10. The deck must hold at least
			// ten entries or the indexer throws.
			if (!Globals.Global.cardInventory[25] && !Globals.Global.playingOnline)
			{
				Globals.Global.AILevel = 1;
				difficulty = 1;
				for (int i = 0; i < 10; i++)
				{
					alwaysUse[i] = i + 1;
				}
			}
			break;
		case Globals.Global.RIK:
			name = "Rik";
			// Unlike the Princess case, this assigns the Globals list itself rather than a copy,
			// so any change made to alwaysUse later also changes rikDeck.
			alwaysUse = Globals.Global.rikDeck;
			// In every listed case, cardPool and alwaysUse end up as the same list object.
			cardPool = alwaysUse;
			fAvatar.sprite = Resources.Load<Sprite> ("Cards/QCardRik2");
			Globals.Global.AILevel = 2;
			difficulty = 2;
			break;
		case Globals.Global.TOX:
			name = "Tox";
			alwaysUse = Globals.Global.toxDeck;
			cardPool = alwaysUse;
			fAvatar.sprite = Resources.Load<Sprite> ("Cards/QCardTox2");
			Globals.Global.AILevel = 5;
			difficulty = 5;
			break;
		case Globals.Global.LAWRENCE:
			name = "Lawrence";
			alwaysUse = Globals.Global.lawrenceDeck;
			cardPool = alwaysUse;
			fAvatar.sprite = Resources.Load<Sprite> ("Cards/QCardLawrence2");
			Globals.Global.AILevel = 5;
			difficulty = 5;
			break;
		case Globals.Global.SONYA:
			name = "Sonya";
			alwaysUse = Globals.Global.sonyaDeck;
			cardPool = alwaysUse;
			fAvatar.sprite = Resources.Load<Sprite> ("Cards/QCardSonya2");
			Globals.Global.AILevel = 5;
			difficulty = 5;
			break;
		case Globals.Global.LUX:
			name = "Lux";
			alwaysUse = Globals.Global.luxDeck;
			cardPool = alwaysUse;
			fAvatar.sprite = Resources.Load<Sprite> ("Cards/QCardLux1");
			Globals.Global.AILevel = 5;
			difficulty = 5;
			break;
		case Globals.Global.SYX:
			name = "Syx";
			alwaysUse = Globals.Global.syxDeck;
			cardPool = alwaysUse;
			fAvatar.sprite = Resources.Load<Sprite> ("Cards/QCardSyx2");
			Globals.Global.AILevel = 5;
			difficulty = 5;
			break;
		case Globals.Global.VAX:
			name = "Vax";
			alwaysUse = Globals.Global.vaxDeck;
			cardPool = alwaysUse;
			fAvatar.sprite = Resources.Load<Sprite> ("Cards/QCardVax2");
			Globals.Global.AILevel = 5;
			difficulty = 5;
			break;
		case Globals.Global.NIX:
			name = "Nix";
			alwaysUse = Globals.Global.nixDeck;
			cardPool = alwaysUse;
			fAvatar.sprite = Resources.Load<Sprite> ("Cards/QCardNix1");
			Globals.Global.AILevel = 5;
			difficulty = 5;
			break;
		}

		// Called with difficulty, which the switch may have overwritten, and with the reduced foe
		// value.
		SetupFoe(name, difficulty, foe, 0, alwaysUse, cardPool);
		foeNameLabel.GetComponent<Text> ().text = name;
		// The gold-like gradient is set only for the alternate form; otherwise this method leaves
		// vertex2 as it is.
		if (metal)
		{
			foeNameLabel.GetComponent<Gradient>().vertex2 = new Color(0.65f, 0.55f, 0.25f);
		}

		// Puts the skill icon and name back to white, not spinning, unrotated and hidden, so no
		// display from an earlier match carries over.
		skillName.GetComponent<Text>().color = new Color(1,1,1);
		skillIcon.GetComponent<Image>().color = new Color(1,1,1);
		skillIcon.GetComponent<RotateIcon>().enabled = false;
		skillIcon.transform.localRotation = Quaternion.Euler(0, 0, 0);
		skillIcon.enabled = false;
		skillName.enabled = false;
		rikCard.SetActive(false);
		// Clears all nine character skill flags before dealing, so a flag set in a previous match
		// cannot affect this one.
		Globals.Global.sPrincess = false;
		Globals.Global.sRik = false;
		Globals.Global.sTox = false;
		Globals.Global.sLaw = false;
		Globals.Global.sSonya = false;
		Globals.Global.sLux = false;
		Globals.Global.sSyx = false;
		Globals.Global.sVax = false;
		Globals.Global.sNix = false;

		SetPlayerAvatar ();

		// Cards are dealt before the board object is shown.
		DealCards(0);
		fullObj.SetActive(true);

		// Offline, Random.Range with int bounds gives 0 or 1, since the upper bound is excluded.
		// Online, the network id is used directly, so only the peer with id 0 moves first.
		if (!Globals.Global.playingOnline)
			coin = UnityEngine.Random.Range(0, 2);
		else
        {
			coin = Globals.Global.myNetID;
        }

		// coin 0 means the player opens. coin is then set to -1 and the state goes to playerpick.
		// Any other value hands the first turn to InitiateFoeTurn.
		if (coin == 0) {
			fullObj.transform.FindChild("State").GetComponent<Text>().text = "Player goes first! Player's turn.";
			fullObj.transform.FindChild("State").GetComponent<Gradient>().vertex2 = new Color(0.35f, 0.55f, 0.95f);
			coin = -1;
			quadState = CardGameState.playerpick;
			UpdatePlayerCardList ();
		} else {
			InitiateFoeTurn ();
		}
	}

	/// <summary>
	/// Tears down one match's card objects, hides the result overlays, and turns the falling-cards
	/// backdrop back on, reversing what StartGame hid.
	/// </summary>
	public void Cleanup() {
		// Runs from index 9 down to 0, so each RemoveAt takes the current last element and the
		// lower indices stay valid. All three lists need at least ten entries.
		for (int i = 9; i >= 0; i--) {
			// Each object is removed from its list before it is destroyed, so no list keeps a
			// reference to a destroyed object.
			GameObject card = pCards [i];
			pCards.RemoveAt (i);
			Destroy (card);
			GameObject foe = fCards [i];
			fCards.RemoveAt (i);
			Destroy (foe);
			GameObject back = fCardBacks [i];
			fCardBacks.RemoveAt (i);
			Destroy (back);
		}
		fullObj.transform.FindChild ("Shadow").gameObject.SetActive(false);
		fullObj.transform.FindChild ("Victory").gameObject.SetActive(false);
		SaveLoad.Save(1);
		fallingCards.SetActive(true);
    }

	/// <summary>
	/// Grows one corner number as placeTime rises. Size is 80 + (int)(30 × placeTime): 0 gives 80,
	/// 0.5 gives 95, and 1 gives 110. The cast truncates toward zero.
	/// </summary>
	public void EnlargeNumber(int row, int col, int which)
    {
		int STARTINGFONTSIZE = 80;
		int FONTDIFFERENCE = 30;
		// The board is indexed [col][row], the reverse of the parameter order. The UI card is
		// found through OriginalOwner and HandSlot, so a card now held by the other side is still
		// the object from its first owner's list.
		if(board[col][row].OriginalOwner == QuadCardData.OWNERTYPE.Player)
        {
			// which maps 1 to TL, 2 to TR, 3 to BL and 4 to BR. Any other value changes nothing.
			if (which == 1)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
			}
			else if (which == 2)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
			}
			else if (which == 3)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
			}
			else if (which == 4)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
			}
		}
		else
        {
			if (which == 1)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
			}
			else if (which == 2)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
			}
			else if (which == 3)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
			}
			else if (which == 4)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
			}
		}
	}
	
	/// <summary>
	/// Mirrors EnlargeNumber, taking a corner from 110 back down to 80.
	/// </summary>
	public void ShrinkNumber(int row, int col, int which)
    {
		int STARTINGFONTSIZE = 110;
		int FONTDIFFERENCE = -30;
		// At placeTime 1 or more, the size is fixed at 110 - 30 = 80, so going past the end of the
		// animation never shrinks it further.
		if (placeTime >= 1)
		{
			if (board[col][row].OriginalOwner == QuadCardData.OWNERTYPE.Player)
			{
				if (which == 1)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().fontSize = FONTDIFFERENCE + STARTINGFONTSIZE;
				}
				else if (which == 2)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().fontSize = FONTDIFFERENCE + STARTINGFONTSIZE;
				}
				else if (which == 3)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().fontSize = FONTDIFFERENCE + STARTINGFONTSIZE;
				}
				else if (which == 4)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().fontSize = FONTDIFFERENCE + STARTINGFONTSIZE;
				}
			}
			else
			{
				if (which == 1)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().fontSize = FONTDIFFERENCE + STARTINGFONTSIZE;
				}
				else if (which == 2)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().fontSize = FONTDIFFERENCE + STARTINGFONTSIZE;
				}
				else if (which == 3)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().fontSize = FONTDIFFERENCE + STARTINGFONTSIZE;
				}
				else if (which == 4)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().fontSize = FONTDIFFERENCE + STARTINGFONTSIZE;
				}
			}
		}
        else
        {
			// Before the end, the size is 110 + (int)(-30 × placeTime). For 0.5 this gives 110 -
			// 15 = 95; for 0.25, -7.5 truncates to -7, giving 103.
			if (board[col][row].OriginalOwner == QuadCardData.OWNERTYPE.Player)
			{
				if (which == 1)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
				}
				else if (which == 2)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
				}
				else if (which == 3)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
				}
				else if (which == 4)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
				}
			}
			else
			{
				if (which == 1)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
				}
				else if (which == 2)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
				}
				else if (which == 3)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
				}
				else if (which == 4)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().fontSize = (int)(FONTDIFFERENCE * placeTime) + STARTINGFONTSIZE;
				}
			}
		}
	}
	
	/// <summary>
	/// Shows a corner's base value from the hand data plus lawBonus. Because it always starts from
	/// the stored hand value and never from the displayed text, calling it again does not stack the
	/// bonus.
	/// </summary>
	public void AddBonusDamage(int row, int col, int which)
    {
        if (board[col][row].OriginalOwner == QuadCardData.OWNERTYPE.Player)
        {
            if (which == 1)
            {
                // pHand and pCards share the same HandSlot index, so the data and UI lists must be
                // kept in the same order.
                pCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().text = (pHand[board[col][row].HandSlot].TopLeft + lawBonus).ToString();
            }
            else if (which == 2)
            {
                pCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().text = (pHand[board[col][row].HandSlot].TopRight + lawBonus).ToString();
            }
            else if (which == 3)
            {
                pCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().text = (pHand[board[col][row].HandSlot].BottomLeft + lawBonus).ToString();
            }
            else if (which == 4)
            {
                pCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().text = (pHand[board[col][row].HandSlot].BottomRight + lawBonus).ToString();
            }
        }
        else
        {
            if (which == 1)
            {
                fCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().text = (fHand[board[col][row].HandSlot].TopLeft + lawBonus).ToString();
            }
            else if (which == 2)
            {
                fCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().text = (fHand[board[col][row].HandSlot].TopRight + lawBonus).ToString();
            }
            else if (which == 3)
            {
                fCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().text = (fHand[board[col][row].HandSlot].BottomLeft + lawBonus).ToString();
            }
            else if (which == 4)
            {
                fCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().text = (fHand[board[col][row].HandSlot].BottomRight + lawBonus).ToString();
            }
        }
    }
	
	/// <summary>
	/// Swaps the chosen corner's number for a star glyph. Only RemoveElemCounter, AddBonusDamage or
	/// AddElemCounter writing a value again will bring the number back.
	/// </summary>
	public void AddSyxDamage(int row, int col, int which)
    {
        if (board[col][row].OriginalOwner == QuadCardData.OWNERTYPE.Player)
		{
			if (which == 1)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().text = "★";
			}
			else if (which == 2)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().text = "★";
			}
			else if (which == 3)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().text = "★";
			}
			else if (which == 4)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().text = "★";
			}
		}
		else
		{
			if (which == 1)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().text = "★";
			}
			else if (which == 2)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().text = "★";
			}
			else if (which == 3)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().text = "★";
			}
			else if (which == 4)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().text = "★";
			}
		}
	}

	/// <summary>
	/// Shows base + 1.5 + lawBonus on one corner. The 1.5f makes the sum fractional, so a corner of
	/// 4 with a lawBonus of 1 reads "6.5".
	/// </summary>
	public void AddElemCounter(int row, int col, int which)
	{
		if (board[col][row].OriginalOwner == QuadCardData.OWNERTYPE.Player)
		{
			if (which == 1)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().text = (pHand[board[col][row].HandSlot].TopLeft + 1.5f + lawBonus).ToString();
			}
			else if (which == 2)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().text = (pHand[board[col][row].HandSlot].TopRight + 1.5f + lawBonus).ToString();
			}
			else if (which == 3)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().text = (pHand[board[col][row].HandSlot].BottomLeft + 1.5f + lawBonus).ToString();
			}
			else if (which == 4)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().text = (pHand[board[col][row].HandSlot].BottomRight + 1.5f + lawBonus).ToString();
			}
		}
		else
		{
			if (which == 1)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().text = (fHand[board[col][row].HandSlot].TopLeft + 1.5f + lawBonus).ToString();
			}
			else if (which == 2)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().text = (fHand[board[col][row].HandSlot].TopRight + 1.5f + lawBonus).ToString();
			}
			else if (which == 3)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().text = (fHand[board[col][row].HandSlot].BottomLeft + 1.5f + lawBonus).ToString();
			}
			else if (which == 4)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().text = (fHand[board[col][row].HandSlot].BottomRight + 1.5f + lawBonus).ToString();
			}
		}
	}
	
	/// <summary>
	/// Puts back the plain hand value with neither the 1.5 nor lawBonus, which also replaces a star
	/// written by AddSyxDamage.
	/// </summary>
	public void RemoveElemCounter(int row, int col, int which)
	{
		if (board[col][row].OriginalOwner == QuadCardData.OWNERTYPE.Player)
		{
			if (which == 1)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().text = pHand[board[col][row].HandSlot].TopLeft.ToString();
			}
			else if (which == 2)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().text = pHand[board[col][row].HandSlot].TopRight.ToString();
			}
			else if (which == 3)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().text = pHand[board[col][row].HandSlot].BottomLeft.ToString();
			}
			else if (which == 4)
			{
				pCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().text = pHand[board[col][row].HandSlot].BottomRight.ToString();
			}
		}
		else
		{
			// Foe cards use the same rule through fHand and fCards, indexed by the same HandSlot.
			if (which == 1)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().text = fHand[board[col][row].HandSlot].TopLeft.ToString();
			}
			else if (which == 2)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().text = fHand[board[col][row].HandSlot].TopRight.ToString();
			}
			else if (which == 3)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().text = fHand[board[col][row].HandSlot].BottomLeft.ToString();
			}
			else if (which == 4)
			{
				fCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().text = fHand[board[col][row].HandSlot].BottomRight.ToString();
			}
		}
	}
}
