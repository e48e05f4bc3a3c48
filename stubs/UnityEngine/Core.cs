// Stand-in for the Unity engine: objects, components, the scene and the frame loop.
// Nothing renders; a lookup by name that finds nothing creates an empty object in its place,
// which stands in for the scene the game was built with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		internal bool destroyed;

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>Marks the object for removal at the end of the frame, as Unity does.</summary>
		public static void Destroy(Object obj) {
			if (obj != null) {
				Engine.toDestroy.Add(obj);
			}
		}

		public static void DontDestroyOnLoad(Object obj) {
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) {
				go.transform.root.gameObject.keepOnLoad = true;
			}
		}

		/// <summary>Deep copy of an object, its children and their components.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject go = original as GameObject;
			if (go == null) {
				throw new NotSupportedException("Instantiate takes a GameObject here");
			}
			GameObject copy = go.Copy(null);
			copy.name = go.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			// Every object of the game's scene is a UI object, so its transform is a RectTransform.
			AddComponent<RectTransform>();
			Engine.roots.Add(transform);
		}

		GameObject(string name, bool bare) { this.name = name; }

		public Transform transform { get { return (Transform)components[0]; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c);
			return c;
		}

		void Attach(Component c) {
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			if (c is MonoBehaviour b) {
				Engine.behaviours.Add(b);
			}
		}

		/// <summary>Finds the component without adding one.</summary>
		public bool TryGetComponent<T>(out T component) where T : Component {
			component = (T)components.Find(c => c is T);
			return component != null;
		}

		/// <summary>Finds the component, or adds one where the scene would have had it.</summary>
		public T GetComponent<T>() where T : Component {
			if (TryGetComponent(out T found)) {
				return found;
			}
			return (T)AddComponent(typeof(T));
		}

		/// <summary>Finds an active object by name or path, or creates it where the scene has none.</summary>
		public static GameObject Find(string name) {
			foreach (Transform root in Engine.roots.ToArray()) {
				Transform t = root.Search(name);
				if (t != null && t.gameObject.activeInHierarchy) {
					return t.gameObject;
				}
			}
			return new GameObject(name);
		}

		internal GameObject Copy(Transform parent) {
			GameObject copy = new GameObject(name, true);
			copy.active = active;
			foreach (Component c in components) {
				Component cc = c.Clone();
				cc.destroyed = false;
				copy.Attach(cc);
			}
			Transform t = copy.transform;
			t.parent = parent;
			if (parent == null) {
				Engine.roots.Add(t);
			}
			foreach (Transform child in transform.children) {
				t.children.Add(child.gameObject.Copy(t).transform);
			}
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal virtual Component Clone() {
			Component c = (Component)MemberwiseClone();
			if (c is MonoBehaviour b) {
				b.awoken = false;
				b.started = false;
				b.routines = new List<IEnumerator>();
			}
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;
		internal List<IEnumerator> routines = new List<IEnumerator>();

		public Coroutine StartCoroutine(IEnumerator routine) {
			routines.Add(routine);
			return new Coroutine();
		}
	}

	public class Coroutine { }

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Quaternion localRotation = Quaternion.identity;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent { get; internal set; }

		public Transform root { get { return parent == null ? this : parent.root; } }

		/// <summary>Finds a child by name or path, creating it where the scene has none.</summary>
		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				Transform next = t.children.Find(c => c.gameObject.name == part);
				if (next == null) {
					next = new GameObject(part).transform;
					next.SetParent(t);
				}
				t = next;
			}
			return t;
		}

		public Transform FindChild(string path) { return Find(path); }

		internal Transform Search(string path) {
			string[] parts = path.Split('/');
			if (gameObject.name == parts[parts.Length - 1] && (parts.Length == 1 || Path.EndsWith(path))) {
				return this;
			}
			foreach (Transform c in children) {
				Transform found = c.Search(path);
				if (found != null) {
					return found;
				}
			}
			return null;
		}

		/// <summary>The names from the root down, joined by '/'.</summary>
		public string Path { get { return parent == null ? gameObject.name : parent.Path + "/" + gameObject.name; } }

		public void SetParent(Transform p) {
			if (parent != null) {
				parent.children.Remove(this);
			} else {
				Engine.roots.Remove(this);
			}
			parent = p;
			if (p != null) {
				p.children.Add(this);
			} else {
				Engine.roots.Add(this);
			}
		}

		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

		public void SetSiblingIndex(int index) {
			List<Transform> list = parent != null ? parent.children : Engine.roots;
			list.Remove(this);
			list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
		}

		public IEnumerable<Transform> Children { get { return children.ToArray(); } }

		internal override Component Clone() {
			Transform t = (Transform)base.Clone();
			t.children = new List<Transform>();
			return t;
		}
	}

	public class RectTransform : Transform {
		public Vector2 anchoredPosition;
	}

	/// <summary>
	/// The engine's frame loop: Awake, Start, FixedUpdate, Update, coroutines, LateUpdate, then
	/// the end-of-frame destroys. The start program calls Frame once per frame.
	/// </summary>
	public static class Engine {
		internal static readonly List<Transform> roots = new List<Transform>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool reload;

		/// <summary>Builds the scene; Application.LoadLevel calls it again.</summary>
		public static Action SceneBuilder;

		public static bool quitRequested;

		public static IEnumerable<Transform> Roots { get { return roots.ToArray(); } }

		/// <summary>Clears everything, the objects kept on load too.</summary>
		public static void Reset() {
			roots.Clear();
			behaviours.Clear();
			toDestroy.Clear();
			reload = false;
			quitRequested = false;
			Input.Clear();
			Networking.NetworkServer.clients.Clear();
		}

		internal static void RequestReload() { reload = true; }

		/// <summary>Runs Awake for behaviours on active objects that have not had it, in the order they were added.</summary>
		public static void AwakePending() {
			for (int i = 0; i < behaviours.Count; i++) {
				MonoBehaviour b = behaviours[i];
				if (!b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) {
					b.awoken = true;
					Call(b, "Awake");
				}
			}
		}

		static bool Live(MonoBehaviour b) {
			return b.awoken && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;
		}

		public static void Frame() {
			AwakePending();
			foreach (MonoBehaviour b in behaviours.ToArray()) {
				if (Live(b) && !b.started) {
					b.started = true;
					Call(b, "Start");
				}
			}
			Each("FixedUpdate");
			Each("Update");
			foreach (MonoBehaviour b in behaviours.ToArray()) {
				if (Live(b)) {
					RunRoutines(b);
				}
			}
			Each("LateUpdate");
			foreach (Object o in toDestroy.ToArray()) {
				Remove(o);
			}
			toDestroy.Clear();
			if (reload) {
				reload = false;
				foreach (Transform root in roots.ToArray()) {
					if (!root.gameObject.keepOnLoad) {
						Remove(root.gameObject);
					}
				}
				SceneBuilder?.Invoke();
				AwakePending();
			}
			Input.NextFrame();
		}

		static void Each(string method) {
			foreach (MonoBehaviour b in behaviours.ToArray()) {
				if (Live(b) && b.started) {
					Call(b, method);
				}
			}
		}

		static void RunRoutines(MonoBehaviour b) {
			foreach (IEnumerator r in b.routines.ToArray()) {
				try {
					// The frame waits for the request, so the coroutine resumes with it done.
					(r.Current as WWW)?.Wait();
					if (!r.MoveNext()) {
						b.routines.Remove(r);
					}
				} catch (Exception e) {
					b.routines.Remove(r);
					Debug.LogException(e);
				}
			}
		}

		static void Remove(Object o) {
			if (o is GameObject go) {
				go.destroyed = true;
				foreach (Component c in go.components) {
					c.destroyed = true;
					if (c is MonoBehaviour b) {
						behaviours.Remove(b);
					}
				}
				foreach (Transform child in go.transform.children.ToArray()) {
					Remove(child.gameObject);
				}
				if (go.transform.parent != null) {
					go.transform.parent.children.Remove(go.transform);
				} else {
					roots.Remove(go.transform);
				}
			} else if (o is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour b) {
					behaviours.Remove(b);
				}
			}
		}

		static void Call(MonoBehaviour b, string method) {
			Type type = b.GetType();
			if (!methods.TryGetValue((type, method), out MethodInfo m)) {
				m = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				methods[(type, method)] = m;
			}
			if (m == null) {
				return;
			}
			try {
				m.Invoke(b, null);
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
			}
		}
	}
}
