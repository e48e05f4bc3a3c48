// The start's scene builder: builds the scene the game's code expects, as the Unity scene would
// have it, wired before Awake. Tests build their scene through it too.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Networking;

public static class SceneBuilder {
	/// <summary>Panels the game opens itself; the scene has them off at the start.</summary>
	static readonly string[] startsHidden = {
		"abandonConfirm", "bigBack", "bigCard", "cardPicker", "charactersScreen", "chooseChar", "chooseOpponent",
		"deckChooseInterface", "frame", "helpScreen", "hintCard", "netController", "onlineHelp", "rikCard",
		"skillCursor", "versionInfo", "cardBase", "cardBackBase"
	};

	public static QuadGame Game { get; private set; }

	/// <summary>A new run: clears the engine, builds the scene and runs its Awakes.</summary>
	public static QuadGame Start() {
		Engine.Reset();
		Engine.SceneBuilder = Build;
		Build();
		Engine.AwakePending();
		return Game;
	}

	/// <summary>Builds the scene; the behaviours' Awake order is the order they are added here.</summary>
	public static void Build() {
		new GameObject("Global").AddComponent<Globals.Global>();
		new GameObject("Audio Source").AddComponent<AudioSource>();
		new GameObject("Music Source").AddComponent<AudioSource>();
		Dialog_Shivbury dialog = new GameObject("Dialog").AddComponent<Dialog_Shivbury>();
		new GameObject("MusicManager").AddComponent<MusicManager>();
		Game = new GameObject("QuadGame").AddComponent<QuadGame>();
		QuadCardList list = new GameObject("QuadCardList").AddComponent<QuadCardList>();
		QuadCardMenu menu = new GameObject("QuadCardMenu").AddComponent<QuadCardMenu>();
		dialog.qgame = Game;
		Game.cardMenu = menu;
		menu.list = list;
		Wire(Game);
		Wire(list);
		Wire(menu);
		Game.cardBase.AddComponent<CardMouseHandler>();
		for (int i = 1; i <= 4; i++) {
			GameObject card = new GameObject("Falling Card " + i);
			card.transform.SetParent(Game.fallingCards.transform);
			card.AddComponent<RotateCard>();
		}
		NetworkData host = Game.netController.AddComponent<NetworkData>();
		host.isServer = true;
		host.isLocalPlayer = true;
	}

	/// <summary>
	/// Sets each public field the scene would: an object named after each GameObject field, the
	/// component of that object for a component field, a blank placeholder for art and sound, and
	/// an empty list for a list.
	/// </summary>
	static void Wire(MonoBehaviour b) {
		foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			Type t = f.FieldType;
			if (f.GetValue(b) != null) {
				continue;
			}
			if (t == typeof(GameObject)) {
				GameObject go = new GameObject(f.Name);
				go.SetActive(Array.IndexOf(startsHidden, f.Name) < 0);
				f.SetValue(b, go);
			} else if (typeof(Component).IsAssignableFrom(t)) {
				f.SetValue(b, new GameObject(f.Name).AddComponent(t));
			} else if (t == typeof(Sprite)) {
				f.SetValue(b, Resources.Load<Sprite>(f.Name));
			} else if (t == typeof(AudioClip)) {
				f.SetValue(b, Resources.Load<AudioClip>(f.Name));
			} else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
				f.SetValue(b, Activator.CreateInstance(t));
			}
		}
	}
}
