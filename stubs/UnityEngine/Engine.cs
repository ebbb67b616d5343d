// Stand-in for the Unity engine's player loop, levels, time, resources, preferences and log.
// Engine is the host side (not a Unity class): the host registers how each level is built and steps frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		private static int building;
		private static bool inFrame;
		private static string pendingLevel;
		public static readonly List<string> Errors = new List<string>();

		public static void RegisterLevel(string name, Action build) { levels.Add(new KeyValuePair<string, Action>(name, build)); }

		// The level that starts the build, as level 0.
		public static void MoveLevelFirst(string name)
		{
			var i = levels.FindIndex(l => l.Key == name);
			if (i < 0) throw new UnityException("Level '" + name + "' is not registered");
			var level = levels[i];
			levels.RemoveAt(i);
			levels.Insert(0, level);
		}

		public static void Reset()
		{
			foreach (var go in objects.ToArray()) if (go.transform.parent == null) DestroyObject(go);
			levels.Clear();
			Errors.Clear();
			pendingLevel = null;
			Time.Reset();
			Application.loadedLevelName = null;
		}

		internal static IEnumerable<GameObject> Objects() { return objects.ToArray().Where(go => !go.destroyed); }
		internal static void Register(GameObject go) { objects.Add(go); }

		public static void Step(float dt = 0.02f)
		{
			Time.Advance(dt);
			inFrame = true;
			try {
				foreach (var b in Behaviours()) {
					if (!b.awoken) Awake(b);
					if (!b.started && b.enabled && Live(b)) { b.started = true; Call(b, "Start", null); }
				}
				foreach (var b in Behaviours()) if (b.started && b.enabled && Live(b)) Call(b, "Update", null);
				// A coroutine on an inactive object is only skipped and resumes once the object is
				// active again, while Unity stops a behaviour's coroutines for good when its
				// object is deactivated.
				foreach (var b in Behaviours())
					if (Live(b)) foreach (var c in b.coroutines.ToArray()) if (!((Coroutine)c).Step()) b.coroutines.Remove(c);
				// Rigidbodies move here once per frame, after Update and the coroutines, by their
				// velocity alone; Unity moves them in fixed steps before Update, with gravity and
				// collisions, neither of which this stub has.
				foreach (var go in Objects())
					if (go.activeInHierarchy) foreach (var r in go.components.OfType<Rigidbody>()) go.transform.position += r.velocity * Time.deltaTime;
				foreach (var b in Behaviours()) if (b.started && b.enabled && Live(b)) Call(b, "LateUpdate", null);
				// OnGUI runs once per frame here, while Unity calls it at least twice per frame
				// (layout and repaint) and again for each input event.
				foreach (var b in Behaviours()) if (b.started && b.enabled && Live(b)) Call(b, "OnGUI", null);
				GUI.EndFrame();
			} finally {
				inFrame = false;
			}
			if (pendingLevel != null) {
				var level = pendingLevel;
				pendingLevel = null;
				LoadLevel(level);
			}
		}

		public static void Run(float seconds, float dt = 0.02f)
		{
			for (float t = 0; t < seconds; t += dt) Step(dt);
		}

		private static bool Live(MonoBehaviour b) { return !b.destroyed && b.gameObject.activeInHierarchy; }
		private static IEnumerable<MonoBehaviour> Behaviours()
		{
			return Objects().Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>().ToArray()).ToArray();
		}

		// Awake runs when a behaviour is on an active object of the scene, once a level or a copy is complete.
		internal static void Awaken(GameObject go)
		{
			if (building > 0 || !go.inScene || !go.activeInHierarchy) return;
			foreach (var b in go.GetComponentsInChildren<MonoBehaviour>()) if (!b.awoken) Awake(b);
		}

		private static void Awake(MonoBehaviour b)
		{
			if (b.destroyed || !b.gameObject.activeInHierarchy) return;
			b.awoken = true;
			Call(b, "Awake", null);
		}

		internal static void LoadLevel(string name)
		{
			if (inFrame) { pendingLevel = name; return; }
			var level = levels.FindIndex(l => l.Key == name);
			if (level < 0) throw new UnityException("Level '" + name + "' is not registered");
			foreach (var go in Objects().ToArray()) if (go.transform.parent == null && !go.dontDestroy) DestroyObject(go);
			Application.loadedLevelName = name;
			Build(levels[level].Value);
			foreach (var go in Objects().ToArray()) go.SendMessage("OnLevelWasLoaded", level);
		}

		internal static void LoadLevel(int index) { LoadLevel(levels[index].Key); }

		// Builds objects with their references set before any of them wakes, as a level or a prefab copy does.
		internal static void Build(Action build)
		{
			building++;
			try { build(); } finally { building--; }
			if (building == 0) foreach (var go in Objects().ToArray()) if (go.transform.parent == null) Awaken(go);
		}

		internal static void DestroyObject(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform) DestroyObject(child.gameObject);
			foreach (var c in go.components.ToArray()) DestroyComponent(c);
			go.destroyed = true;
			if (go.transform.parent != null && !go.transform.parent.destroyed) go.transform.parent = null;
			objects.Remove(go);
		}

		internal static void DestroyComponent(Component c)
		{
			if (c.destroyed) return;
			var b = c as MonoBehaviour;
			if (b != null && b.awoken) Call(b, "OnDestroy", null);
			c.destroyed = true;
		}

		internal static GameObject Clone(GameObject original)
		{
			GameObject copy = null;
			Build(() => copy = CloneTree(original, null));
			if (!original.inScene) copy.prefab = original.name;
			return copy;
		}

		// The resource a copy was made from, null for what the level built, for the host to show.
		public static string PrefabOf(GameObject go) { return go.prefab; }

		private static GameObject CloneTree(GameObject original, Transform parent)
		{
			var copy = new GameObject(original.name + (parent == null ? "(Clone)" : ""), true);
			copy.activeSelf_ = original.activeSelf_;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localEulerAngles = original.transform.localEulerAngles;
			copy.transform.localScale = original.transform.localScale;
			if (parent != null) copy.transform.parent = parent;
			foreach (var c in original.components) {
				if (c is Transform) continue;
				var cc = c.CopyComponent();
				cc.gameObject = copy;
				copy.components.Add(cc);
			}
			foreach (Transform child in original.transform) CloneTree(child.gameObject, copy.transform);
			return copy;
		}

		// Calls a message method by name, as the engine does, whatever its visibility; a failure is logged.
		internal static void Call(Component target, string name, object value)
		{
			var m = Method(target.GetType(), name, value != null);
			if (m == null) return;
			try {
				m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Errors.Add(e.InnerException.ToString());
				Debug.LogException(e.InnerException);
			}
		}

		private static MethodInfo Method(Type type, string name, bool withValue)
		{
			var key = type.FullName + "." + name + withValue;
			MethodInfo found;
			lock (methods) {
				if (methods.TryGetValue(key, out found)) return found;
				for (var t = type; t != null && found == null; t = t.BaseType) {
					var all = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length == (withValue ? 1 : 0) ? 0 : 1);
					found = all.FirstOrDefault();
				}
				methods[key] = found;
			}
			return found;
		}
	}

	public static class Application
	{
		private static string dataPath_;
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		internal static LogCallback logCallback;

		public static string dataPath
		{
			// Unity's dataPath is read-only; this one can be set by the host, which also creates
			// the folder, and it defaults to a Data folder beside the program.
			get { return dataPath_ ?? (dataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data")); }
			set { dataPath_ = value; Directory.CreateDirectory(value); }
		}
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		public static void LoadLevel(int index) { Engine.LoadLevel(index); }
		public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Debug
	{
		public static void Log(object message) { Write(message, LogType.Log); }
		public static void LogException(Exception exception) { Write(exception, LogType.Exception); }

		private static void Write(object message, LogType type)
		{
			var text = message == null ? "Null" : message.ToString();
			Console.WriteLine(text);
			var callback = Application.logCallback;
			// The callback always gets an empty stack trace, while Unity passes one with
			// exceptions.
			if (callback != null) callback(text, string.Empty, type);
		}
	}

	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeScale = 1f;

		internal static void Advance(float dt)
		{
			deltaTime = dt * timeScale;
			time += deltaTime;
		}
		internal static void Reset() { time = deltaTime = 0; timeScale = 1f; }
	}

	public static class Random
	{
		private static System.Random random = new System.Random();
		public static float value { get { lock (typeof(Random)) return (float)random.NextDouble(); } }
		public static int Range(int min, int max) { lock (typeof(Random)) return max <= min ? min : random.Next(min, max); }
	}

	/// <summary>
	/// Unity's property is read-only and reports the device's memory; this one is a plain setting
	/// with a fixed start value.
	/// </summary>
	public static class SystemInfo
	{
		// Set by the host to play a stronger or weaker device.
		public static int systemMemorySize { get; set; } = 2048;
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	// Loads what lies under the output's Resources folder (src/Resources): .png as a blank texture of the
	// image's size, .prefab (a text layout of child paths and components) as a template, other files as text.
	public static class Resources
	{
		private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		public static string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");

		public static Object Load(string path)
		{
			lock (loaded) {
				Object asset;
				if (loaded.TryGetValue(path, out asset)) return asset;
				var dir = Path.Combine(root, Path.GetDirectoryName(path));
				// Takes the first file with that name whatever its extension, so Load(path, type)
				// gives null when that file is of another type, where Unity would look for an
				// asset of the wanted type under the same name.
				var file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
				if (file == null) return null;
				switch (Path.GetExtension(file)) {
				case ".png": asset = Texture2D.FromPng(File.ReadAllBytes(file)); break;
				case ".prefab": asset = Prefab(File.ReadAllLines(file)); break;
				default: asset = new TextAsset { text = File.ReadAllText(file) }; break;
				}
				asset.name = Path.GetFileName(path);
				return loaded[path] = asset;
			}
		}
		public static Object Load(string path, Type type) { var o = Load(path); return type.IsInstanceOfType(o) ? o : null; }

		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			// Only objects registered in the scene are found, inactive ones included; unlike
			// Unity, assets such as loaded templates and textures are never returned.
			if (type == typeof(GameObject)) return Engine.Objects().ToArray();
			return Engine.Objects().SelectMany(go => go.components).Where(type.IsInstanceOfType).ToArray();
		}

		// Each line: "path/from/root: Component, Component(arg, arg)"; "." is the root. Animation's args are its clips.
		private static GameObject Prefab(string[] lines)
		{
			var root = new GameObject("prefab", false);
			foreach (var line in lines.Where(l => l.Trim().Length > 0)) {
				var parts = line.Split(new[] { ':' }, 2);
				var go = root;
				if (parts[0].Trim() != ".")
					foreach (var name in parts[0].Trim().Split('/')) {
						var child = go.transform.Find(name);
						if (child == null) {
							child = new GameObject(name, false).transform;
							child.parent = go.transform;
						}
						go = child.gameObject;
					}
				if (parts.Length < 2) continue;
				foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(parts[1], @"(\w+)(?:\(([^)]*)\))?")) {
					var c = go.AddComponent(typeof(Object).Assembly.GetTypes().First(t => t.Name == m.Groups[1].Value));
					var animation = c as Animation;
					if (animation != null) foreach (var clip in m.Groups[2].Value.Split(',')) animation.AddClip(clip.Trim());
				}
			}
			return root;
		}
	}

	// Kept in a file under dataPath, written at each change.
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> prefs;
		private static string file;

		private static Dictionary<string, string> Prefs()
		{
			var path = Path.Combine(Application.dataPath, "PlayerPrefs.txt");
			if (path != file) {
				file = path;
				prefs = new Dictionary<string, string>();
				if (File.Exists(path))
					foreach (var line in File.ReadAllLines(path)) {
						var kv = line.Split(new[] { '\t' }, 2);
						prefs[Uri.UnescapeDataString(kv[0])] = Uri.UnescapeDataString(kv[1]);
					}
			}
			return prefs;
		}

		private static string Get(string key)
		{
			lock (typeof(PlayerPrefs)) { string v; return Prefs().TryGetValue(key, out v) ? v : null; }
		}
		private static void Set(string key, string value)
		{
			lock (typeof(PlayerPrefs)) { Prefs()[key] = value; Save(); }
		}

		public static bool HasKey(string key) { return Get(key) != null; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return int.TryParse(Get(key), out v) ? v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			float v;
			return float.TryParse(Get(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key) ?? defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, value); }

		public static void Save()
		{
			lock (typeof(PlayerPrefs))
				File.WriteAllLines(file ?? Path.Combine(Application.dataPath, "PlayerPrefs.txt"),
					Prefs().Select(kv => Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value)));
		}
	}
}
