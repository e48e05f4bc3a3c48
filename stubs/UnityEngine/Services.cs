// Stand-in for the Unity engine: input, application, assets, sound, logging, JSON and WWW.
// There is no art or audio: an asset is a blank placeholder named by its path, and a played
// sound prints its name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json;

namespace UnityEngine {

	public enum RuntimePlatform {
		LinuxPlayer,
		Android
	}

	/// <summary>
	/// The start sets the input from typed commands. A press is held for one frame and released the
	/// next, as a key is; an axis holds its value for one frame.
	/// </summary>
	public static class Input {
		static HashSet<string> held = new HashSet<string>(), up = new HashSet<string>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>Held in the coming frame, released in the one after.</summary>
		public static void Press(string button) { held.Add(button); }

		public static void Click(int mouse) { held.Add("mouse" + mouse); }

		/// <summary>Holds the value for the coming frame.</summary>
		public static void SetAxis(string axis, float value) { axes[axis] = value; }

		internal static void Clear() {
			held.Clear(); up.Clear(); axes.Clear();
		}

		internal static void NextFrame() {
			up = held;
			held = new HashSet<string>();
			axes.Clear();
		}

		public static bool GetButton(string name) { return held.Contains(name); }

		public static bool GetButtonUp(string name) { return up.Contains(name); }

		public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0f; }

		public static bool GetMouseButton(int button) { return held.Contains("mouse" + button); }

		public static bool GetMouseButtonUp(int button) { return up.Contains("mouse" + button); }
	}

	public static class Application {
		static string dataPath;

		/// <summary>PERSISTENT_DATA_PATH if set, else a folder under the user's home.</summary>
		public static string persistentDataPath {
			get {
				if (dataPath == null) {
					dataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
						?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".quadgame");
				}
				Directory.CreateDirectory(dataPath);
				return dataPath;
			}
			set { dataPath = value; }
		}

		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		public static int targetFrameRate;

		public static int loadedLevel { get { return 0; } }

		/// <summary>Rebuilds the scene at the end of the frame; kept objects stay.</summary>
		public static void LoadLevel(int level) { Engine.RequestReload(); }

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		public static void Quit() { Engine.quitRequested = true; }
	}

	public static class Resources {
		static readonly Dictionary<(Type, string), Object> loaded = new Dictionary<(Type, string), Object>();

		/// <summary>A blank placeholder named by its path, the same one for each load.</summary>
		public static T Load<T>(string path) where T : Object, new() {
			if (!loaded.TryGetValue((typeof(T), path), out Object o)) {
				o = new T { name = path };
				loaded[(typeof(T), path)] = o;
			}
			return (T)o;
		}
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying;

		public void PlayOneShot(AudioClip c) { Debug.Log("[sound] " + c?.name); }

		public void Play() {
			isPlaying = true;
			Debug.Log("[music] " + clip?.name);
		}

		public void Stop() {
			if (isPlaying) {
				Debug.Log("[music stops]");
			}
			isPlaying = false;
		}
	}

	public class Renderer : Component {
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class TrailRenderer : Renderer { }

	public static class Debug {
		/// <summary>Where log lines go; the console unless the start points it elsewhere.</summary>
		public static Action<string> Sink = Console.WriteLine;

		public static void Log(object message) { Sink(message?.ToString()); }

		public static void LogException(Exception e) { Sink(e.GetType().Name + ": " + e.Message); }
	}

	/// <summary>Public fields to and from JSON; text that is not JSON throws ArgumentException.</summary>
	public static class JsonUtility {
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }

		public static T FromJson<T>(string json) {
			try {
				return JsonSerializer.Deserialize<T>(json, options);
			} catch (JsonException e) {
				throw new ArgumentException("JSON parse error: " + e.Message, e);
			}
		}
	}

	/// <summary>A real HTTP GET; a coroutine that yields it resumes once it is done (the frame waits for it).</summary>
	public class WWW : IDisposable {
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		readonly System.Threading.Tasks.Task<string> task;

		public WWW(string url) {
			task = http.GetStringAsync(url);
		}

		public bool isDone { get { return task.IsCompleted; } }

		internal void Wait() {
			((IAsyncResult)task).AsyncWaitHandle.WaitOne();
		}

		public string error { get { return task.IsFaulted ? task.Exception.InnerException.Message : null; } }

		public string text { get { return task.IsCompletedSuccessfully ? task.Result : ""; } }

		/// <summary>Holds nothing native: the request ends with its task.</summary>
		public void Dispose() { }
	}
}
