// Stand-in for Unity's player loop: the host's side of the engine, which Unity has no API for.
// The host starts a scene, sets the next frame's input and runs frames; LoadLevel calls its
// scene builder. Inside, it keeps the scene's objects and calls the scripts in Unity's order.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		// Makes scene i, as Unity would load it from its scene file.
		public static Action<int> sceneBuilder;

		// The next frame's input. Touches, keys and mouse button edges last one frame.
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static readonly List<Touch> touches = new List<Touch>();
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		public static bool mouseDown, mouseUp;
		public static Vector3 mousePosition, acceleration;
		public static float horizontal, vertical;

		public static float deltaTime = 1f / 60f;
		public static int screenWidth = 800, screenHeight = 480;

		// What OnGUI drew in the last frame.
		public static readonly List<(Texture texture, Rect rect, float angle)> draws = new List<(Texture, Rect, float)>();

		public static string prefsFile {
			set {
				PlayerPrefs.file = value;
				PlayerPrefs.data = null;
			}
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(Object obj, float due)> dying = new List<(Object, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static bool building;
		static float time;
		internal static int levelToLoad = -1;

		// Starts the player afresh with scene level.
		public static void Start(int level) {
			foreach (GameObject go in objects.ToArray()) kill(go);
			dying.Clear();
			draws.Clear();
			levelToLoad = -1;
			Load(level);
		}

		// A prefab is an asset, not a scene object: it gets no calls until it is instantiated.
		public static void MakePrefab(GameObject go) {
			go.inScene = false;
			objects.Remove(go);
			foreach (Transform child in go.transform.children) MakePrefab(child.gameObject);
		}

		static void Load(int level) {
			foreach (GameObject go in objects.ToArray())
				if (!kept(go)) kill(go);
			Application.loadedLevel = level;
			building = true;
			sceneBuilder(level);
			building = false;
			foreach (GameObject go in objects.ToArray()) awake(go);
			Console.WriteLine("scene " + level + " loaded");
		}

		static bool kept(GameObject go) => go.kept || (go.transform.parent is not null && kept(go.transform.parent.gameObject));

		public static void Frame() {
			draws.Clear();
			GUIUtility.angle = 0f;
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray()) live.AddRange(go.own<MonoBehaviour>());
			foreach (MonoBehaviour b in live)
				if (runs(b) && !b.started) {
					b.started = true;
					call(b, "Start");
				}
			foreach (MonoBehaviour b in live)
				if (runs(b) && b.started) call(b, "Update");
			foreach (MonoBehaviour b in live)
				if (runs(b) && b.started) call(b, "OnGUI");
			time += deltaTime;
			foreach ((Object obj, float due) d in dying.ToArray())
				if (d.due <= time) {
					dying.Remove(d);
					kill(d.obj);
				}
			touches.Clear();
			keysDown.Clear();
			keysUp.Clear();
			mouseDown = mouseUp = false;
			if (levelToLoad >= 0) {
				int level = levelToLoad;
				levelToLoad = -1;
				Load(level);
			}
		}

		static bool runs(MonoBehaviour b) => !b.destroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy;

		static void call(MonoBehaviour b, string name) {
			if (!messages.TryGetValue((b.GetType(), name), out MethodInfo m)) {
				for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages[(b.GetType(), name)] = m;
			}
			try {
				m?.Invoke(b, null);
			}
			catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException);
			}
		}

		// Awake runs once, when the object is first active in a scene; a scene's objects wait until
		// its builder has returned.
		internal static void awake(GameObject go) {
			if (building || !go.inScene || !go.activeInHierarchy) return;
			foreach (MonoBehaviour b in new List<MonoBehaviour>(go.own<MonoBehaviour>()))
				if (!b.awoken) {
					b.awoken = true;
					call(b, "Awake");
				}
			foreach (Transform child in go.transform.children.ToArray()) awake(child.gameObject);
		}

		internal static void destroy(Object obj, float t) {
			dying.Add((obj, time + t));
		}

		static void kill(Object obj) {
			if (obj is GameObject go) {
				foreach (Transform child in go.transform.children.ToArray()) kill(child.gameObject);
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				objects.Remove(go);
				go.transform.parentTransform?.children.Remove(go.transform);
			}
			else if (obj is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		// Copies the whole object with its children; fields that point into the original point
		// into the copy.
		internal static Object clone(Object original, Vector3? position, Quaternion rotation) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = copyTree(original as GameObject ?? ((Component)original).gameObject, map);
			copy.name += "(Clone)";
			foreach (Object o in map.Values)
				if (o is Component c && c is not Transform) remap(c, map);
			if (position.HasValue) {
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation;
			}
			awake(copy);
			return map[original];
		}

		static GameObject copyTree(GameObject source, Dictionary<Object, Object> map) {
			GameObject go = new GameObject(source.name) { self = source.self };
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
				if (c is not Transform) {
					Component n = (Component)c.copy();
					n.gameObject = go;
					if (n is MonoBehaviour b) b.awoken = b.started = false;
					go.components.Add(n);
					map[c] = n;
				}
			foreach (Transform child in source.transform.children) {
				Transform t = copyTree(child.gameObject, map).transform;
				t.parentTransform = go.transform;
				go.transform.children.Add(t);
			}
			return go;
		}

		static void remap(Component c, Dictionary<Object, Object> map) {
			for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = f.GetValue(c);
					if (value is Object o && map.TryGetValue(o, out Object n)) f.SetValue(c, n);
					else if (value is Object[] list) {
						Object[] mapped = (Object[])list.Clone();
						for (int i = 0; i < mapped.Length; i++)
							if (mapped[i] is not null && map.TryGetValue(mapped[i], out n)) mapped[i] = n;
						f.SetValue(c, mapped);
					}
				}
		}
	}
}
