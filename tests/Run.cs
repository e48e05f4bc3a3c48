using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>Starts the game through the start's scene builder on a temp save folder and types commands.</summary>
static class Run
{
	public static readonly List<string> Log = new List<string>();

	public static QuadGame NewGame(string folder = null)
	{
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
