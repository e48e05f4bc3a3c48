using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>Starts the game through the start's scene builder on a temp save folder and types commands.</summary>
static class Run
{
	public static readonly List<string> Log = new List<string>();

	static readonly List<(FieldInfo, object)> fresh = new List<(FieldInfo, object)>();

	/// <summary>Takes the game's static fields as they are before any test runs.</summary>
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void TakeFreshState()
	{
		foreach (Type t in typeof(QuadGame).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly && !t.ContainsGenericParameters)
					fresh.Add((f, f.GetValue(null)));
	}

	public static QuadGame NewGame(string folder = null, string verC = "file:///nonexistent/ver.txt")
	{
		// The game's static state as a new process has it.
		foreach (var (field, value) in fresh)
			field.SetValue(null, value);
		Application.persistentDataPath = folder ?? Path.Combine(Path.GetTempPath(), "qpq-" + Guid.NewGuid());
		// By default nothing answers: the version check fails at once.
		Globals.Global.verC = verC;
		Log.Clear();
		Debug.Sink = Log.Add;
		QuadGame game = SceneBuilder.Start();
		Program.Run(30);
		return game;
	}

	public static void Type(params string[] commands)
	{
		foreach (string c in commands)
			if (!Program.Command(c))
				throw new ArgumentException(c);
	}

	public static string Text(GameObject panel, string path) => panel.transform.Find(path).GetComponent<UnityEngine.UI.Text>().text;
}

static class Match
{
	/// <summary>From the title: character, opponent and deck under the cursor slots given, each taken with a.</summary>
	public static void Start(int character = 0, int opponent = 0, int deck = 0)
	{
		Run.Type("hover 0", "a", "hover " + character, "a", "hover " + opponent, "a", "hover " + deck, "a");
	}

	/// <summary>Plays each of the player's turns into the first empty square until the match ends.</summary>
	public static void PlayToEnd(QuadGame game)
	{
		for (int i = 0; i < 400 && game.quadState != QuadGame.CardGameState.gameover; i++)
		{
			if (game.quadState == QuadGame.CardGameState.playerpick && game.inputTime == 0)
			{
				Run.Type("a", "hover " + FirstEmpty(game), "a");
			}
			else
			{
				Program.Run(10);
			}
		}
		Program.Run(60);
	}

	public static int FirstEmpty(QuadGame game)
	{
		for (int s = 0; s < 16; s++)
			if (game.board[s % 4][s / 4].id == 0)
				return s;
		return -1;
	}
}

/// <summary>A match set up through StartGame with known hands, the player to move on an empty board.</summary>
static class Table
{
	public static QuadGame Match(int foe, int playerChar, int[] mine, int[] theirs)
	{
		for (int seed = 0; ; seed++)
		{
			UnityEngine.Random.InitState(seed);
			QuadGame game = Run.NewGame();
			Globals.Global.cardInventory[25] = true;
			Globals.Global.playerChar = playerChar;
			Globals.Global.cardNPC = foe;
			for (int i = 0; i < 10; i++)
				Globals.Global.manualDeck[i] = i < mine.Length ? mine[i] : 1;
			game.StartGame("", 1, 0, foe, playerChar, null, null);
			Program.Run(5);
			if (game.quadState != QuadGame.CardGameState.playerpick)
				continue;
			for (int i = 0; i < theirs.Length; i++)
			{
				game.fHand[i].Set(theirs[i]);
				game.fHand[i].Claim = QuadCardData.OWNERTYPE.Opponent;
			}
			return game;
		}
	}

	/// <summary>Puts a card from a hand on a square, as a placement does.</summary>
	public static void Put(QuadGame game, bool foe, int slot, int square)
	{
		QuadCardData card = (foe ? game.fHand : game.pHand)[slot];
		QuadCardData cell = game.board[square % 4][square / 4];
		cell.Set(card.id);
		cell.Claim = card.Claim;
		cell.OriginalOwner = card.OriginalOwner;
		cell.HandSlot = card.HandSlot;
		card.isPlaced = true;
		(foe ? game.fCardBacks : game.pCards)[slot].SetActive(false);
		// The pick moves off a placed card, as at the start of a turn.
		game.FindFirstCard();
	}

	/// <summary>Types the player's move and runs frames until the compares are over and the foe's turn begins.</summary>
	public static void Play(QuadGame game, int slot, int square, bool skill = false)
	{
		if (skill)
			Run.Type("skill", "a");
		Run.Type("card " + slot, "a", "hover " + square, "a");
		for (int i = 0; i < 600 && game.quadState != QuadGame.CardGameState.foeturn && game.quadState != QuadGame.CardGameState.gameover; i++)
			Program.Run(1);
	}

	public static QuadCardData.OWNERTYPE Holder(QuadGame game, int square) => game.board[square % 4][square / 4].Claim;
}
