// The start: plays the engine's part. It builds the scene, runs the frame loop, takes typed
// commands from standard input and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public static class Program {
	const string Help = "commands: a, b, up, down, left, right, click, rclick, hover N, card N, skill, wait N, peer deck C0 .. C9 CHAR, peer play SLOT POS ID, quit";

	/// <summary>Frames run after each command, for the game to take it and settle.</summary>
	const int SettleFrames = 30;

	static readonly Dictionary<Text, string> shown = new Dictionary<Text, string>();
	static readonly Dictionary<GameObject, bool> panels = new Dictionary<GameObject, bool>();
	static string board = "";
	static NetworkData peer;
	static readonly Dictionary<string, string> synced = new Dictionary<string, string>();
	static readonly FieldInfo[] syncVars = Array.FindAll(typeof(NetworkData).GetFields(), f => f.GetCustomAttribute<SyncVarAttribute>() != null);

	public static int Main() {
		// The version file is looked up on this machine.
		Globals.Global.verC = Environment.GetEnvironmentVariable("QUAD_VERSION_URL") ?? "http://127.0.0.1:8000/ver.txt";
		SceneBuilder.Start();
		Console.WriteLine(Help);
		Run(SettleFrames);
		string line;
		while (!Engine.quitRequested && (line = Console.ReadLine()) != null) {
			if (line.Trim().Length > 0) {
				Console.WriteLine("> " + line.Trim());
				bool known;
				try {
					known = Command(line);
				} catch (ArgumentException) {
					known = false;
				} catch (IndexOutOfRangeException) {
					known = false;
				}
				if (!known) {
					Console.WriteLine(Help);
				}
			}
		}
		return 0;
	}

	/// <summary>Waits out the game's debounce, applies one typed command and runs the frames that follow.</summary>
	public static bool Command(string line) {
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		QuadGame game = SceneBuilder.Game;
		int n = w.Length > 1 && int.TryParse(w[1], out int v) ? v : 0;
		for (int i = 0; i < 60 && (game.inputTime > 0 || game.pauseTime > 0 || game.pauseForCompare || (game.cardMenu.list.frame.activeSelf && game.cardMenu.inputTime > 0)); i++) {
			Run(1);
		}
		switch (w[0]) {
		case "a": Input.Press("btnA"); break;
		case "b": Input.Press("btnB"); break;
		case "up": Input.SetAxis("Vertical", -1f); break;
		case "down": Input.SetAxis("Vertical", 1f); break;
		case "left": Input.SetAxis("Horizontal", -1f); break;
		case "right": Input.SetAxis("Horizontal", 1f); break;
		case "click": Input.Click(0); break;
		case "rclick": Input.Click(1); break;
		case "hover": game.OnPointerSquare(n); break;
		case "card": game.OnPointerEnter(game.pCards[n]); break;
		case "skill": game.OnSkillName(0); break;
		case "peer": return Peer(w);
		case "wait": Run(n); return true;
		case "quit": Engine.quitRequested = true; return true;
		default: return false;
		}
		Run(SettleFrames);
		return true;
	}

	/// <summary>
	/// The other online player, typed: its object joins the host on its first command, then
	/// pushes its deck or sends a move through its NetworkData, as the remote client does.
	/// </summary>
	static bool Peer(string[] w) {
		if (w.Length < 2) {
			return false;
		}
		int[] v = new int[w.Length - 2];
		for (int i = 0; i < v.Length; i++) {
			if (!int.TryParse(w[i + 2], out v[i])) {
				return false;
			}
		}
		if (!peer) {
			peer = new GameObject("peer").AddComponent<NetworkData>();
			peer.isServer = true;
			Run(1);
		}
		if (w[1] == "deck" && v.Length == 11) {
			peer.CmdPushData1(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10]);
		} else if (w[1] == "play" && v.Length == 3) {
			peer.CmdClientSendTurn(v[0], v[1], v[2]);
		} else {
			return false;
		}
		Run(SettleFrames);
		return true;
	}

	/// <summary>Runs frames, then prints each visible text that is new or changed.</summary>
	public static void Run(int frames) {
		for (int i = 0; i < frames && !Engine.quitRequested; i++) {
			Engine.Frame();
			// Once the host has taken the peer's move, the peer clears it, as its own LateUpdate would.
			if (peer && peer.updateRefresh && peer.isUpdated1) {
				peer.CmdClear1();
			}
			PrintSync(SceneBuilder.Game);
		}
		HashSet<Text> visible = new HashSet<Text>();
		foreach (Transform root in Engine.Roots) {
			GameObject go = root.gameObject;
			if (panels.TryGetValue(go, out bool was) && was != go.activeSelf) {
				Console.WriteLine("[" + (go.activeSelf ? "shows" : "hides") + "] " + go.name);
			}
			panels[go] = go.activeSelf;
			Print(root, visible);
		}
		PrintBoard(SceneBuilder.Game);
		foreach (Text t in new List<Text>(shown.Keys)) {
			if (!visible.Contains(t)) {
				shown.Remove(t);
			}
		}
	}

	/// <summary>
	/// The 4x4 board as the screen lays it out, when it changes: P or F for who holds a square,
	/// then the card id; * marks the hint square.
	/// </summary>
	static void PrintBoard(QuadGame game) {
		if (game == null || game.board == null || game.pHand.Count == 0) {
			return;
		}
		string text = "";
		for (int row = 0; row < 4; row++) {
			text += "\nBoard row " + row + ":";
			for (int col = 0; col < 4; col++) {
				QuadCardData c = game.board[col][row];
				bool hint = game.hintCard.activeSelf && game.hintSlot == row * 4 + col;
				text += c.id != 0 ? (c.Claim == QuadCardData.OWNERTYPE.Player ? " P" : " F") + c.id.ToString().PadLeft(3) : hint ? "    *" : "    .";
			}
		}
		if (text != board) {
			board = text;
			Console.WriteLine(text.Substring(1));
		}
	}

	/// <summary>What the other player receives: each change of the host's own [SyncVar] fields while online.</summary>
	static void PrintSync(QuadGame game) {
		if (game == null || !game.netController.activeInHierarchy) {
			return;
		}
		NetworkData host = game.netController.GetComponent<NetworkData>();
		foreach (FieldInfo f in syncVars) {
			object value = f.GetValue(host);
			string text = value is NetworkData.cardList c ? string.Join(" ", c.c0, c.c1, c.c2, c.c3, c.c4, c.c5, c.c6, c.c7, c.c8, c.c9) : value.ToString();
			if (synced.TryGetValue(f.Name, out string was) && was != text) {
				Console.WriteLine("[to peer] " + f.Name + " = " + text);
			}
			synced[f.Name] = text;
		}
	}

	static void Print(Transform t, HashSet<Text> visible) {
		if (!t.gameObject.activeSelf) {
			return;
		}
		if (t.gameObject.TryGetComponent(out Text text) && text.enabled && !string.IsNullOrEmpty(text.text)) {
			visible.Add(text);
			if (!shown.TryGetValue(text, out string was) || was != text.text) {
				shown[text] = text.text;
				Console.WriteLine(t.Path + ": " + text.text);
			}
		}
		foreach (Transform child in t.Children) {
			Print(child, visible);
		}
	}
}
