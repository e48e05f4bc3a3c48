/*
 * Exchanges a two-player card match's plays and decks over Unity networking: the server writes the
 * synced flags and card fields through commands, and every peer polls them each frame. Update
 * first gives the local peer an ID, 0 on the host and 1 on the client. It then sends a play staged
 * in Global.net, or copies the other peer's play into Global.net and answers with
 * CmdUpdateRefresh, after which LateUpdate on the sender clears its flag. Decks move the same way:
 * LateUpdate pushes the local deck when Global.pushOnlineCards is set, and Update copies the foe's
 * deck into Global.onlineFoeDeck and acknowledges it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using Globals;

public class NetworkData : NetworkBehaviour 
{
	/// <summary>
	/// isUpdated0 is raised when peer 0 has sent a play and isUpdated1 when peer 1 has; the
	/// opposite peer copies the card fields when it sees the flag.
	/// </summary>
	[SyncVar]
	public bool isUpdated0, isUpdated1;
	[SyncVar]
	public int cardSlot = -1, cardPos = -1, cardID = -1;
	[SyncVar]
	public bool playSkill;
	[SyncVar]
	public int char0 = -1, char1 = -1, charf;
	[SyncVar]
	public int timer = Global.netTime, playerLevel;
	[SyncVar]
	public bool isReady;
	[SyncVar]
	public int isFirst;
	/// <summary>
	/// Records which peer sent the last play: 0 from CmdSendTurn, 1 from CmdClientSendTurn, -1
	/// after a reset.
	/// </summary>
	[SyncVar]
	public int actor = -1;
	[SyncVar]
	public bool card0Update, card1Update;
	[SyncVar]
	public bool updateRefresh;
	[SyncVar]
	public bool skill0, skill1;
	[SyncVar]
	public cardList cards_0, cards_1;
	/// <summary>
	/// Fixed-step countdown that only the host's local player runs down; CmdSendTurn sets it to
	/// serverCDMax.
	/// </summary>
	private int serverCD;
	private int serverCDMax = 90;

	/// <summary>
	/// Ten card IDs held as separate fields, filled from indices 0 to 9 of a deck array and copied
	/// back to the same indices of Global.onlineFoeDeck.
	/// </summary>
	public struct cardList
	{
		public int c0;
		public int c1;
		public int c2;
		public int c3;
		public int c4;
		public int c5;
		public int c6;
		public int c7;
		public int c8;
		public int c9;
	}

	/// <summary>
	/// Only the server instance resets the synced state when it starts.
	/// </summary>
	public void Start()
	{
		if (isServer) {
			CmdCleanNet ();
		}
	}

	/// <summary>
	/// Sets card and character IDs to -1 and every deck entry to 0; charf, skill0, skill1,
	/// updateRefresh and serverCD keep their values.
	/// </summary>
	[Command]
	public void CmdCleanNet()
	{
		isUpdated0 = false;
		isUpdated1 = false;

		cardSlot = -1;
		cardPos = -1;
		cardID = -1;
		playSkill = false;

		char0 = -1;
		char1 = -1;

		timer = Global.netTime;
		playerLevel = 0;

		isReady = false;
		isFirst = 0;
		actor = -1;

		card0Update = false;
		card1Update = false;

		cards_0.c0 = 0;
		cards_0.c1 = 0;
		cards_0.c2 = 0;
		cards_0.c3 = 0;
		cards_0.c4 = 0;
		cards_0.c5 = 0;
		cards_0.c6 = 0;
		cards_0.c7 = 0;
		cards_0.c8 = 0;
		cards_0.c9 = 0;

		cards_1.c0 = 0;
		cards_1.c1 = 0;
		cards_1.c2 = 0;
		cards_1.c3 = 0;
		cards_1.c4 = 0;
		cards_1.c5 = 0;
		cards_1.c6 = 0;
		cards_1.c7 = 0;
		cards_1.c8 = 0;
		cards_1.c9 = 0;
	}

	/// <summary>
	/// Runs on the server, which is peer 0's own process, so it reads the host's Global.net
	/// directly instead of taking arguments and starts the re-send window.
	/// </summary>
	[Command]
	public void CmdSendTurn()
	{
		isReady = true;

		updateRefresh = false;

		cardSlot = Global.net.cardSlot;
		cardPos = Global.net.cardPos;
		cardID = Global.net.cardID;

		timer = Global.netTime;

		actor = 0;

		serverCD = serverCDMax;

		isUpdated0 = true;
		isUpdated1 = false;

		Debug.Log ("Server Command sent!");
	}

	/// <summary>
	/// The client's Global.net lives in another process, so its play arrives as arguments; unlike
	/// CmdSendTurn, no countdown is started.
	/// </summary>
	[Command]
	public void CmdClientSendTurn(int slot, int pos, int id)
	{
		isReady = true;

		updateRefresh = false;

		cardSlot = slot;
		cardPos = pos;
		cardID = id;

		timer = Global.netTime;

		actor = 1;

		isUpdated0 = false;
		isUpdated1 = true;

		Debug.Log ("Client Command sent!");
	}

	[Command]
	public void CmdClear()
	{
		isUpdated0 = false;
		isUpdated1 = false;
		updateRefresh = false;
	}

	[Command]
	public void CmdClear0()
	{
		isUpdated0 = false;
		updateRefresh = false;
	}

	[Command]
	public void CmdClear1()
	{
		isUpdated1 = false;
		updateRefresh = false;
	}

	/// <summary>
	/// Sent by the receiving peer once it has copied a play, so the sender's LateUpdate can clear
	/// its flag.
	/// </summary>
	[Command]
	public void CmdUpdateRefresh()
	{
		updateRefresh = true;
	}

	[Command]
	public void CmdTimedRefresh()
	{
		isUpdated0 = true;
	}

	/// <summary>
	/// After CmdSendTurn sets serverCD to 90, the next nine fixed steps (89 down to 81) re-raise
	/// isUpdated0; the count then runs to 0, and from then on every fixed step calls CmdClear0.
	/// </summary>
	public void FixedUpdate()
	{
		if (isServer && isLocalPlayer) {
			if (serverCD > 0) {
				serverCD--;
				if (serverCD > serverCDMax - 10) {
					CmdTimedRefresh ();
				}
			} else {
				CmdClear0 ();
			}
		}
	}

	public void LateUpdate()
	{
		// A play flag is cleared only by the peer that raised it, and only once updateRefresh
		// shows the other side has taken it.
		if (updateRefresh) {
			if (isUpdated0 && Global.myNetID == 0) {
				CmdClear0 ();
			}
			if (isUpdated1 && Global.myNetID == 1) {
				CmdClear1 ();
			}
		}

		if (Global.pushOnlineCards) {
			if (Global.myNetID == 0 && isLocalPlayer) {

					// The host's deck is read by the command on the server itself, so no arguments
					// are passed.
					CmdPushData0 ();
					Global.pushOnlineCards = false;
			}
			if (Global.myNetID == 1 && isLocalPlayer) {

					CmdPushData1 (
						Global.manualDeck [0],
						Global.manualDeck [1],
						Global.manualDeck [2],
						Global.manualDeck [3],
						Global.manualDeck [4],
						Global.manualDeck [5],
						Global.manualDeck [6],
						Global.manualDeck [7],
						Global.manualDeck [8],
						Global.manualDeck [9],
						Global.playerChar
					);
					Global.pushOnlineCards = false;
			}
		}
	}

	public void Update()
	{
		// The local player's first frame fixes this process's ID, 0 on the server and 1 otherwise;
		// later frames leave it unchanged.
		if (isServer && Global.myNetID == -1 && isLocalPlayer) {
			Global.myNetID = 0;
		} else if (Global.myNetID == -1 && isLocalPlayer) {
			Global.myNetID = 1;
		}

		// Clearing isReady after sending stops the same play being sent again next frame.
		if (Global.net.isReady && isLocalPlayer) {
			if (Global.myNetID == 0) {
				CmdSendTurn ();
				Global.net.isUpdated = false;
				Global.net.isReady = false;

				Debug.Log ("Sent server play command.");
			} else if (Global.myNetID == 1) {
				CmdClientSendTurn (Global.net.cardSlot, Global.net.cardPos, Global.net.cardID);
				Global.net.isUpdated = false;
				Global.net.isReady = false;

				Debug.Log ("Sent client play command.");
			}
		}

		// The other peer's play is copied only while Global.net.isUpdated is false, so a pending
		// play there is not overwritten.
		if (isUpdated0 && !Global.net.isUpdated && Global.myNetID == 1) {
			Global.net.cardID = cardID;
			Global.net.cardPos = cardPos;
			Global.net.cardSlot = cardSlot;
			Global.net.isUpdated = true;
			Global.net.isReady = false;
			Debug.Log ("Updated 0 received.");

			CmdUpdateRefresh ();
		} else if (isUpdated1 && !Global.net.isUpdated && Global.myNetID == 0) {
			Global.net.cardID = cardID;
			Global.net.cardPos = cardPos;
			Global.net.cardSlot = cardSlot;
			Global.net.isUpdated = true;
			Global.net.isReady = false;
			Debug.Log ("Updated 1 received.");

			CmdUpdateRefresh ();
		}

		if ((card0Update) && Global.myNetID == 1) {
			// A nonzero first foe slot counts as a deck already received, so it is only
			// acknowledged, not copied again.
			if (Global.onlineFoeDeck [0] != 0) {
				if (isLocalPlayer) {
					CmdReceivedPushData1 ();
				}
			} else {
				Global.onlineFoeDeck [0] = cards_0.c0;
				Global.onlineFoeDeck [1] = cards_0.c1;
				Global.onlineFoeDeck [2] = cards_0.c2;
				Global.onlineFoeDeck [3] = cards_0.c3;
				Global.onlineFoeDeck [4] = cards_0.c4;
				Global.onlineFoeDeck [5] = cards_0.c5;
				Global.onlineFoeDeck [6] = cards_0.c6;
				Global.onlineFoeDeck [7] = cards_0.c7;
				Global.onlineFoeDeck [8] = cards_0.c8;
				Global.onlineFoeDeck [9] = cards_0.c9;
				Global.cardNPC = char0;
				if (isLocalPlayer) {
					CmdReceivedPushData1 ();
				}
			}
		}

		if ((card1Update) && Global.myNetID == 0) {
			if (Global.onlineFoeDeck [0] != 0) {
				if (isLocalPlayer) {
					CmdReceivedPushData0 ();
				}
			} else {
				Global.onlineFoeDeck [0] = cards_1.c0;
				Global.onlineFoeDeck [1] = cards_1.c1;
				Global.onlineFoeDeck [2] = cards_1.c2;
				Global.onlineFoeDeck [3] = cards_1.c3;
				Global.onlineFoeDeck [4] = cards_1.c4;
				Global.onlineFoeDeck [5] = cards_1.c5;
				Global.onlineFoeDeck [6] = cards_1.c6;
				Global.onlineFoeDeck [7] = cards_1.c7;
				Global.onlineFoeDeck [8] = cards_1.c8;
				Global.onlineFoeDeck [9] = cards_1.c9;
				Global.cardNPC = char1;
				if (isLocalPlayer) {
					CmdReceivedPushData0 ();
				}
			}
		}
	}

	[Command]
	public void CmdPushData0()
	{

			// The command reads the deck from the server's own Global, so it stores a deck only
			// when the server is peer 0.
			if (Global.myNetID == 0) {
				cardList cards_tmp_0;

				cards_tmp_0.c0 = Global.manualDeck [0];
				cards_tmp_0.c1 = Global.manualDeck [1];
				cards_tmp_0.c2 = Global.manualDeck [2];
				cards_tmp_0.c3 = Global.manualDeck [3];
				cards_tmp_0.c4 = Global.manualDeck [4];
				cards_tmp_0.c5 = Global.manualDeck [5];
				cards_tmp_0.c6 = Global.manualDeck [6];
				cards_tmp_0.c7 = Global.manualDeck [7];
				cards_tmp_0.c8 = Global.manualDeck [8];
				cards_tmp_0.c9 = Global.manualDeck [9];

				cards_0 = cards_tmp_0;

				char0 = Global.playerChar;
				card0Update = true;
			} else {
				return;
			}
	}

	[Command]
	public void CmdPushData1(int card0, int card1, int card2, int card3, int card4, int card5, int card6, int card7, int card8, int card9, int pID)
	{
		cardList cards_tmp_1;

		cards_tmp_1.c0 = card0;
		cards_tmp_1.c1 = card1;
		cards_tmp_1.c2 = card2;
		cards_tmp_1.c3 = card3;
		cards_tmp_1.c4 = card4;
		cards_tmp_1.c5 = card5;
		cards_tmp_1.c6 = card6;
		cards_tmp_1.c7 = card7;
		cards_tmp_1.c8 = card8;
		cards_tmp_1.c9 = card9;

		cards_1 = cards_tmp_1;
			
		char1 = pID;
		card1Update = true;
	}

	[Command]
	public void CmdReceivedPushData1()
	{	
			// Peer 1 confirms it has peer 0's deck; clearing card0Update stops Update copying it
			// again.
			card0Update = false;
			Global.pushOnlineCards = false;
	}

	[Command]
	public void CmdReceivedPushData0()
	{
		
			// Same acknowledgement in the other direction, clearing the flag for peer 1's deck.
			card1Update = false;
			Global.pushOnlineCards = false;
	}
}
