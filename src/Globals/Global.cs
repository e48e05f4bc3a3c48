/*
 * Holds game-wide state as static fields on a MonoBehaviour: character and music IDs, version and
 * network values, exploration and menu state, and the card lists and per-character decks. Awake
 * calls ResetAll, which builds the 100-entry cardsWin and switches lists only on its first run,
 * guarded by globalInit. On every run it sets fixed switch values and rebuilds the card data,
 * inventory, decks and net state. Other classes read switches by index; MusicManager reads 90 to
 * 93 to choose music. switches is null until ResetAll has run once, so those reads depend on it
 * running first.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Globals {
	public class Global:MonoBehaviour {

		// static values
		public const int PRINCESS = 1;
		public const int RIK = 2;
		public const int TOX = 3;
		public const int LAWRENCE = 4;
		public const int SONYA = 5;
		public const int LUX = 6;
		public const int SYX = 7;
		public const int VAX = 8;
		public const int NIX = 9;
		/// <summary>
		/// Music track IDs. MusicManager.PlayMusic stops playback for M_NONE and maps M_A to M_D to
		/// SongA to SongD.
		/// </summary>
		public const int M_NONE = 0;
		public const int M_A = 1;
		public const int M_B = 2;
		public const int M_C = 3;
		public const int M_D = 4;
		public const int C_ZEKHER = 1;

		public static int readVer;
		public static int thisVer = 10900;
		public static string  verC = "http://updates.example/QPQ/ver.txt";
		public static int fv;
		public static string currentEditorScene = "Assets/Scenes/PlayScene.unity";
		public static float playTime;
		public static int playerLevel;
		public static int myNetID = -1;
		/// <summary>
		/// ResetAll copies this value into net.timer.
		/// </summary>
		public static int netTime = 45;
		public static bool playingOnline;
		public static bool inBattle = true;
		public static bool inCutscene;
		public static bool strafing;
		public static bool enterFromRight;
		public static bool enterFromSpecial;
		public static bool fading;
		public static bool cameraSnapNew;
		public static bool reinit;
		public static bool pushOnlineCards;
		public static bool forceUpdate;
		public static bool getCards;
		public static bool firstTurnCheck;
		public static bool onlineAttacking;
		public static bool triggerSkill;
		public static bool canPlayCards;
		public static bool pSkillUsed;
		public static bool eSkillUsed;
		public static bool sPrincess;
		public static bool sRik;
		public static bool sTox;
		public static bool sLaw;
		public static bool sSonya;
		public static bool sLux;
		public static bool sSyx;
		public static bool sVax;
		public static bool sNix;
		public static bool ePrincess;
		public static bool eRik;
		public static bool eTox;
		public static bool eLaw;
		public static bool eSonya;
		public static bool eLux;
		public static bool eSyx;
		public static bool eVax;
		public static bool eNix;
		public static bool skillsAllowed = true;
		public static int pVortex;
		public static int eVortex;
		public static bool resetAfterWin;
		public static int cardNPC;
		public static int playerChar;
		public static int wagerCost;
		public static int mouseCardOver = -1;
		public static int mouseSlotOver = -1; // in single game board
		public static int difficultyLevel;  // easy,medium,hard ai card choice logic
		public static int AILevel;			// which cards the cpu has, 1-5
		public static bool soundsOn = true;
		public static bool musicOn = true;
		/// <summary>
		/// Starts at M_A; MusicManager overwrites it from switches 90 to 93.
		/// </summary>
		public static int CURRMUSIC = Global.M_A;
		public static List<int> cardsCarried;
		public static List<int> cardsCanUse;
		public static int cardsGamesWon;
		public static int cardsGamesPlayed;
		public static int onlineGamesWon;
		public static int onlineGamesPlayed;
		public static List<bool> switches;
		public static bool inNPCRange; // is player near enough to talk to an npc or top interact with pickup?
		public static int inNPCRangeID; // if yes, which?
		/// <summary>
		/// NetState is a struct, so writing Global.net.field changes this static field in place,
		/// but a local copy such as var n = Global.net does not write back.
		/// </summary>
		public static NetState net;
		public enum CARDOUTCOME {
			stalemate,
			player,
			foe
		}
		
		public enum EXPLORESTATE {
			none,
			cutscene,
			dialog,
			popup,
			moving,
			ability,
			saving,
			playingCards,
			transition,
			attack,
			tobattle
		}
		public static NAVSTATE navState;
		public static int navActor;
		public static EXPLORESTATE exploreState;
		public static int exploreActor;
		public static int dialogChoice;
		public static CARDOUTCOME cardGameResult;
		public static BUTTONSTYLE buttonStyle;
		public static List<bool> cardsWin;
		public static List<QuadCardData> cardList;
		public static List<bool> cardInventory;
		public static List<int> deck1, deck2, deck3, deck4, deck5, manualDeck;
		public static List<int> onlineFoeDeck;
		public static List<int> princessDeck, rikDeck, toxDeck, lawrenceDeck, sonyaDeck, luxDeck, syxDeck, vaxDeck, nixDeck;
		/// <summary>
		/// ResetAll gives cardList real data for card IDs 1 to 41 only; higher slots get Set(0).
		/// nixDeck holds this ID twice.
		/// </summary>
		public const int MAXCARDS = 41;
		public static int BREATH_MESSAGE;
		/// <summary>
		/// Keeps cardsWin and switches from being rebuilt, so values stored in them survive later
		/// ResetAll calls.
		/// </summary>
		public static bool globalInit = false;

		/// <summary>
		/// ResetAll sets cardSlot, cardPos, cardID and foeChar to -1 and timer to netTime;
		/// myMessage is left as it was.
		/// </summary>
		public struct NetState {
			public bool isUpdated;
			public int cardSlot;
			public int cardPos;
			public int cardID;
			public bool playSkill;
			public int foeChar;
			public int timer;
			public int playerLevel;
			public bool isReady;
			public int isFirst;
			public bool myMessage;
		}


		public enum BUTTONSTYLE {
			keyboard,
			letters,
			shapes,
			numbers
		}
		/// <summary>
		/// Unity runs this when the object loads, so every global is filled before other scripts
		/// read it in their later callbacks.
		/// </summary>
		void Awake() {
			ResetAll();
		}
		/// <summary>
		/// Rebuilds all card and deck state on every call; only cardsWin and switches are created
		/// just once.
		/// </summary>
		public static void ResetAll() {


			// Creates 100 false entries in each list; cardsWin[0] is then set true.
			if (!globalInit) {
				cardsWin = new List<bool> ();
				switches = new List<bool> ();
				for (int i = 0; i < 100; i++) {
					cardsWin.Add (false);
					switches.Add (false);
				}
				cardsWin [0] = true;
				globalInit = true;
			}
			// Sets switches 0, 1 and 90 to 92 on every call; switch 93 and the rest keep their
			// values. With 90 true, MusicManager picks M_A.
			soundsOn = true;
			musicOn = true;
			switches [0] = false;
			switches [1] = true;
			switches [90] = true;
			switches [91] = false;
			switches [92] = false;
			buttonStyle = Global.BUTTONSTYLE.keyboard;
			// Each call assigns new list instances, so a reference to an old list held elsewhere
			// will not see the rebuilt data.
			cardList = new List<QuadCardData> ();
			cardInventory = new List<bool> ();
			deck1 = new List<int> ();
			deck2 = new List<int> ();
			deck3 = new List<int> ();
			deck4 = new List<int> ();
			deck5 = new List<int> ();
			manualDeck = new List<int> ();
			onlineFoeDeck = new List<int> ();
			cardsCarried = new List<int> ();
			cardsCanUse = new List<int> ();
			princessDeck = new List<int> ();
			rikDeck = new List<int> ();
			toxDeck = new List<int> ();
			lawrenceDeck = new List<int> ();
			sonyaDeck = new List<int> ();
			luxDeck = new List<int> ();
			syxDeck = new List<int> ();
			vaxDeck = new List<int> ();
			nixDeck = new List<int> ();
			// deck1 to deck5, manualDeck and onlineFoeDeck are fixed at 10 entries, all starting
			// at 0.
			for (int i = 0; i < 10; i++) {
				deck1.Add (0);
				deck2.Add (0);
				deck3.Add (0);
				deck4.Add (0);
				deck5.Add (0);
				manualDeck.Add (0);
				onlineFoeDeck.Add (0);
			}
			// deck1 becomes 1 to 10; the loop further down writes the same values again.
			deck1 [0] = 1;		// our starting deck
			deck1 [1] = 2;
			deck1 [2] = 3;
			deck1 [3] = 4;
			deck1 [4] = 5;
			deck1 [5] = 6;
			deck1 [6] = 7;
			deck1 [7] = 8;
			deck1 [8] = 9;
			deck1 [9] = 10;
			// Character decks differ in length (princess 14, rik 13, tox 17, lawrence 14, sonya
			// 15, lux 13, syx 12, vax 13, nix 16) and may repeat an ID. Every ID lies between 1
			// and MAXCARDS.
			princessDeck.Add(1);
			princessDeck.Add(2);
			princessDeck.Add(3); 
			princessDeck.Add(4); 
			princessDeck.Add(5); 
			princessDeck.Add(14); 
			princessDeck.Add(21); 
			princessDeck.Add(26); 
			princessDeck.Add(27); 
			princessDeck.Add(6);
			princessDeck.Add(7);
			princessDeck.Add(8);
			princessDeck.Add(9);
			princessDeck.Add(10);
			rikDeck.Add(28);
			rikDeck.Add(29);
			rikDeck.Add(6);
			rikDeck.Add(6);
			rikDeck.Add(6);
			rikDeck.Add(1);
			rikDeck.Add(1);
			rikDeck.Add(3);
			rikDeck.Add(3);
			rikDeck.Add(11);
			rikDeck.Add(13);
			rikDeck.Add(14);
			rikDeck.Add(18);
			toxDeck.Add(30);
			toxDeck.Add(31);
			toxDeck.Add(6);
			toxDeck.Add(7);
			toxDeck.Add(8);
			toxDeck.Add(9);
			toxDeck.Add(6);
			toxDeck.Add(7);
			toxDeck.Add(8);
			toxDeck.Add(9);
			toxDeck.Add(10);
			toxDeck.Add(22);
			toxDeck.Add(24);
			toxDeck.Add(25);
			toxDeck.Add(19);
			toxDeck.Add(17);
			toxDeck.Add(12);
			lawrenceDeck.Add(26);
			lawrenceDeck.Add(27);
			lawrenceDeck.Add(32);
			lawrenceDeck.Add(33);
			lawrenceDeck.Add(32);
			lawrenceDeck.Add(33);
			lawrenceDeck.Add(25);
			lawrenceDeck.Add(24);
			lawrenceDeck.Add(23);
			lawrenceDeck.Add(21);
			lawrenceDeck.Add(18);
			lawrenceDeck.Add(16);
			lawrenceDeck.Add(15);
			lawrenceDeck.Add(15);
			sonyaDeck.Add(11);
			sonyaDeck.Add(13);
			sonyaDeck.Add(14);
			sonyaDeck.Add(17);
			sonyaDeck.Add(19);
			sonyaDeck.Add(20);
			sonyaDeck.Add(22);
			sonyaDeck.Add(28);
			sonyaDeck.Add(29);
			sonyaDeck.Add(30);
			sonyaDeck.Add(31);
			sonyaDeck.Add(34);
			sonyaDeck.Add(35);
			sonyaDeck.Add(34);
			sonyaDeck.Add(35);
			luxDeck.Add(40);
			luxDeck.Add(40);
			luxDeck.Add(32);
			luxDeck.Add(28);
			luxDeck.Add(27);
			luxDeck.Add(26);
			luxDeck.Add(25);
			luxDeck.Add(21);
			luxDeck.Add(19);
			luxDeck.Add(16);
			luxDeck.Add(15);
			luxDeck.Add(12);
			luxDeck.Add(11);
			syxDeck.Add(5);
			syxDeck.Add(7);
			syxDeck.Add(9);
			syxDeck.Add(13);
			syxDeck.Add(17);
			syxDeck.Add(18);
			syxDeck.Add(20);
			syxDeck.Add(30);
			syxDeck.Add(38);
			syxDeck.Add(38);
			syxDeck.Add(39);
			syxDeck.Add(39);
			vaxDeck.Add(3);
			vaxDeck.Add(10);
			vaxDeck.Add(14);
			vaxDeck.Add(22);
			vaxDeck.Add(22);
			vaxDeck.Add(23);
			vaxDeck.Add(24);
			vaxDeck.Add(29);
			vaxDeck.Add(33);
			vaxDeck.Add(36);
			vaxDeck.Add(36);
			vaxDeck.Add(37);
			vaxDeck.Add(37);
			nixDeck.Add(40);
			nixDeck.Add(39);
			nixDeck.Add(38);
			nixDeck.Add(37);
			nixDeck.Add(36);
			nixDeck.Add(31);
			nixDeck.Add(30);
			nixDeck.Add(MAXCARDS);
			nixDeck.Add(MAXCARDS);
			nixDeck.Add(40);
			nixDeck.Add(39);
			nixDeck.Add(38);
			nixDeck.Add(37);
			nixDeck.Add(36);
			nixDeck.Add(31);
			nixDeck.Add(30);
			// Makes 100 inventory flags and 100 card slots, each first set to card 0.
			for (int i = 0; i <= 99; i++) {
				cardInventory.Add (false);
				QuadCardData card = new QuadCardData();
				card.Set(0);
				cardList.Add (card);
			}
			for (int i = 0; i < 10; i++) {
				deck1 [i] = i + 1;
			}
			// Card ID i goes at index i-1, so cardList[0] holds card 1 and cardList[40] holds card
			// 41. Indices 41 to 98 get Set(0), and index 99 keeps the Set(0) from the loop above.
			for (int i=1; i<=99; i++) {
				if (i <= MAXCARDS) {
					cardList [i - 1].Set (i);
				} else {
					cardList[i-1].Set(0);
				}
			}
			for (int i = 0; i <= 99; i++) {
				cardInventory [i] = false;
			}	
			// Only inventory entries 0 to 9 start true.
			for (int i=0; i<10; i++) {
				cardInventory [i] = true;
			}

			// explore 
			exploreActor = 1;	// player always actor 1
			// The player is explore actor 1, and exploration begins in the cutscene state.
			exploreState = EXPLORESTATE.cutscene;
			net.isUpdated = false;
			net.cardSlot = -1;
			net.cardPos = -1;
			net.cardID = -1;
			net.playSkill = false;
			net.foeChar = -1;
			net.timer = netTime;
			net.playerLevel = 0;
			net.isReady = false;
			net.isFirst = 0;
		}

		/// <summary>
		/// Menu and screen states held in navState.
		/// </summary>
		public enum NAVSTATE {
			none,
			pause,
			mainmenu,
			assist1,
			assist2,
			inventory,
			princessStatus,
			rikStatus,
			toxStatus,
			flowMain,
			flowApply,
			flowApplyConfirm,
			princessStudy,
			princessStudyConfirm,
			princessSacrifice,
			princessSacrificeConfirm,
			rikPractice,
			rikPracticeConfirm,
			rikQuiver,
			rikQuiverSel,
			rikQuiverConfirm,
			toxBlacken,
			toxBlackenConfirm,
			toxEat,
			toxEatConfirm,
			toxSnack,
			partyChoose,
			assistChoose,
			quitChoose,
			confirmQuit,
			shopping,
			shoppingConfirm,
			acquiring,
			options,
			optionsWindow,
			optionsButton,
			optionsSound,
			credits,
			tenlines,
			savescreen,
			saveconfirm,
			quests,
			cardActionChoice,
			cardBrowsing,
			cardDeck1,
			cardDeck2,
			cardDeck3,
			cardDeck4,
			cardDeck5,
			cardManualPick,
			cardManualDone,
			pauseInput,
			cardChooseCharacter,
			cardChooseOpponent,
			cancelManual
		}
	}
}
