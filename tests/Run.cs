using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>Starts the game through the start's scene builder on a temp save folder and types commands.</summary>
static class Run
{
	public static readonly List<string> Log = new List<string>();

	public static QuadGame NewGame(string folder = null)
	{
		// The game's static state as a new process has it.
		foreach (Type t in typeof(QuadGame).Assembly.GetTypes())
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly)
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			t.TypeInitializer?.Invoke(null, null);
		}
		Application.persistentDataPath = folder ?? Path.Combine(Path.GetTempPath(), "qpq-" + Guid.NewGuid());
		// Nothing answers here: the version check fails at once.
		Globals.Global.verC = "http://127.0.0.1:9/ver.txt";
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
