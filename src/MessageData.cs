/*
 * Defines a card-game network message, with code to broadcast it and receive it over Unity's
 * legacy networking layer. SendTurn fills a CardsMessage with a turn's actor and card fields and
 * sends it from the server to every client under message type 47. SetupClient creates a client,
 * registers OnScore for that type, and connects to a local port. CardsMessage writes and reads its
 * own fields, so both ends must keep the same field order.
 */
using UnityEngine;
using UnityEngine.Networking;
using Globals;


public class MessageData: MonoBehaviour {

	NetworkClient myClient;

	
	/// <summary>
	/// Only the four card fields are set; the others keep their defaults, so receivers get score 0
	/// and timer equal to Global.netTime.
	/// </summary>
	public void SendTurn(int actor, int cardSlot, int cardPos, int cardID){
		
		CardsMessage msg = new CardsMessage();
		msg.cardSlot = cardSlot;
		msg.cardPos = cardPos; 
		msg.actor = actor;
		msg.cardID = cardID;

		NetworkServer.SendToAll(MyMsgType.Score, msg);
	
	}
	
	public class MyMsgType{
		/// <summary>
		/// Handler id used both by SendTurn and by SetupClient's registration; the two must match
		/// for OnScore to fire.
		/// </summary>
		public static short Score = 47;
	};
	
	public class CardsMessage : MessageBase
	{
		public int score;
		public Vector3 scorePos;
		public int lives;
		public bool isUpdated;
		public bool playSkill;

		public int playerLevel;

		public bool isReady;

		public int isFirst;

		public int cardSlot = -1;
		public int cardPos = -1;
		public int cardID = -1;
		
		public int foeChar = -1;
		/// <summary>
		/// Read when the message is constructed, not when it is sent.
		/// </summary>
		public int timer = Global.netTime;
		public int actor = -1;

		public bool card0Update = false;
		public bool card1Update = false;



		/// <summary>
		/// Fields go out in a fixed order that Deserialize reads back identically, so adding or
		/// moving a field means changing both. Each int is cast to uint for packing, so a -1
		/// default is sent as 4294967295 and cast back to -1 on read.
		/// </summary>
		public override void Serialize (NetworkWriter writer)
		{
			writer.WritePackedUInt32((uint)score);
			writer.Write(scorePos);
			writer.WritePackedUInt32((uint)lives);
			writer.Write(isUpdated);
			writer.WritePackedUInt32((uint)cardSlot);
			writer.WritePackedUInt32((uint)cardPos);
			writer.WritePackedUInt32((uint)cardID);
			writer.Write(playSkill);
			writer.WritePackedUInt32((uint)foeChar);
			writer.WritePackedUInt32((uint)timer);

			writer.WritePackedUInt32((uint)playerLevel);

			writer.Write(isReady);

			writer.WritePackedUInt32((uint)isFirst);

			writer.WritePackedUInt32((uint)actor);

			writer.Write(card0Update);
			writer.Write(card1Update);

		}
		
		
		
		public override void Deserialize (NetworkReader reader)
		{
			score = (int)reader.ReadPackedUInt32();
			scorePos = reader.ReadVector3();
			lives = (int)reader.ReadPackedUInt32();
			isUpdated = reader.ReadBoolean();
			cardSlot = (int)reader.ReadPackedUInt32();
			cardPos = (int)reader.ReadPackedUInt32();
			cardID = (int)reader.ReadPackedUInt32();
			playSkill = reader.ReadBoolean();
			foeChar = (int)reader.ReadPackedUInt32();
			timer = (int)reader.ReadPackedUInt32();

			playerLevel = (int)reader.ReadPackedUInt32();

			isReady = reader.ReadBoolean();

			isFirst = (int)reader.ReadPackedUInt32();

			actor = (int)reader.ReadPackedUInt32();

			card0Update = reader.ReadBoolean();
			card1Update = reader.ReadBoolean();

		}
	}
	
	// Create a client and connect to the server port
	public void SetupClient()
	{
		myClient = new NetworkClient();
		myClient.RegisterHandler(MsgType.Connect, OnConnected);
		myClient.RegisterHandler(MyMsgType.Score, OnScore);
		// Connects to the loopback address on port 4444, so the server must be listening there on
		// the same machine.
		myClient.Connect("127.0.0.1", 4444);
	}
	
	
	// client function
	public void OnScore(NetworkMessage netMsg)
	{
		// Decodes through CardsMessage.Deserialize; only score is logged.
		var msg = netMsg.ReadMessage<CardsMessage>();
		
		Debug.Log("OnScoreMessage " + msg.score);
	}
	
	
	// client function
	public void OnConnected(NetworkMessage netMsg)
	{
		Debug.Log("Connected to server");
	}

}
