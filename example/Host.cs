using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part of the engine: builds the levels the scripts expect, starts the program afresh, steps
/// frames and delivers taps and clicks.
/// </summary>
public static class Host
{
	public static GameObject Make(string name, GameObject parent, params Type[] components)
	{
		var go = new GameObject(name, components);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	public static T Make<T>(string name, GameObject parent) where T : Component
	{
		return Make(name, parent, typeof(T)).GetComponent<T>();
	}

	/// <summary>
	/// A button whose click reaches the handler's UIHandler entry with the button's name.
	/// </summary>
	public static GameObject Button(string name, GameObject parent, GameObject handler)
	{
		var button = Make(name, parent, typeof(BoxCollider), typeof(UIButtonMessage));
		var message = button.GetComponent<UIButtonMessage>();
		message.target = handler;
		message.functionName = "OnUIEvent";
		return button;
	}

	/// <summary>
	/// Starts the program afresh on the data in dataPath: no objects, no singletons, the database in place,
	/// every level registered with firstLevel as level 0.
	/// </summary>
	public static void Setup(string dataPath, string firstLevel)
	{
		Engine.Reset();
		BoxingSqlite.GetInstance().CloseConnection();
		var types = typeof(BoxingPref).Assembly.GetTypes();
		var singletons = types.SelectMany(t => Bases(t)).Where(b => b.IsGenericType && b.GetGenericTypeDefinition() == typeof(Jalrinor.Cs.Singleton<>));
		foreach (var type in types.Concat(singletons).Distinct())
			foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsInitOnly && !field.IsLiteral && !type.ContainsGenericParameters && (field.FieldType == type || IsSingletonField(type, field)))
					field.SetValue(null, null);
		Application.dataPath = dataPath;
		// An installed game has its database before any level opens its file.
		BoxingSqlite.GetInstance().OpenConnection();
		GameLevel("BoxingMainMenu", MainMenuLevel.Build);
		GameLevel("BoxingLoading", LoadingLevel.Build);
		GameLevel("BoxingSelectBoxer", SelectBoxerLevel.Build);
		GameLevel("BoxingPlaying", PlayingLevel.Build);
		GameLevel("BoxingBoxer", BoxerLevel.Build);
		GameLevel("BoxingGym", GymLevel.Build);
		Engine.RegisterLevel("AIGameManager", AIGameLevel.Build);
		TestScenesLevel.Register();
		Engine.MoveLevelFirst(firstLevel);
	}

	// Every level of the game holds the object through which the native side's messages arrive.
	private static void GameLevel(string name, Action build)
	{
		Engine.RegisterLevel(name, () => {
			build();
			Make("_Platform", null, typeof(UnityHandler), typeof(BoxingUnityHandler));
		});
	}

	private static System.Collections.Generic.IEnumerable<Type> Bases(Type type)
	{
		for (var b = type.BaseType; b != null; b = b.BaseType) yield return b;
	}

	// A Singleton<T> keeps its instance on its closed base type.
	private static bool IsSingletonField(Type type, FieldInfo field)
	{
		return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Jalrinor.Cs.Singleton<>) && field.FieldType == type.GetGenericArguments()[0];
	}

	public static void Load(string level)
	{
		Application.LoadLevel(level);
		Run(0.5f);
	}

	/// <summary>
	/// Steps frames for that much game time.
	/// </summary>
	public static void Run(float seconds)
	{
		Engine.Run(seconds);
	}

	/// <summary>
	/// Any object of the scene by name, shown or not.
	/// </summary>
	public static GameObject Find(string name)
	{
		return GameObjectPool.GetInstance().Find(name);
	}

	public static void Click(string button)
	{
		Find(button).SendMessage("OnClick");
		Run(0.1f);
	}

	public static void Tap(string name)
	{
		Find(name).GetComponent<TapRecognizer>().Tap();
		Run(0.1f);
	}

	/// <summary>
	/// What the screens show: every shown panel, label and sprite.
	/// </summary>
	public static string Describe()
	{
		var lines = Resources.FindObjectsOfTypeAll(typeof(GameObject)).Cast<GameObject>().Where(go => go.activeInHierarchy).Select(go => {
			var label = go.GetComponent<UILabel>();
			var sprite = go.GetComponent<UISprite>();
			if (label != null && label.enabled && label.text.Length > 0) return go.name + ": " + label.text;
			if (sprite != null && sprite.enabled && sprite.spriteName.Length > 0) return go.name + ": [" + sprite.spriteName + "]";
			return go.name.Contains("panel") ? go.name : null;
		}).Where(line => line != null);
		return "[" + Application.loadedLevelName + "] " + string.Join(" | ", lines.ToArray());
	}

	/// <summary>
	/// One object: shown or not, where it stands and under what, the prefab it copies when named otherwise, its
	/// velocity, the clip it plays, its texture and mesh, its label's text and colour, the boxer it holds.
	/// </summary>
	public static string Describe(string name)
	{
		var go = Find(name);
		if (go == null) return name + ": none";
		var text = name + ": " + (go.activeInHierarchy ? "on" : "off") + " at " + go.transform.position;
		if (go.transform.parent != null) text += " under " + go.transform.parent.name;
		var prefab = Engine.PrefabOf(go);
		if (prefab != null && prefab != name) text += ", a copy of " + prefab;
		if (go.animation != null) {
			foreach (AnimationState state in go.animation) {
				if (go.animation.IsPlaying(state.name)) text += ", playing " + state.name;
			}
		}
		if (go.rigidbody != null) text += ", velocity " + go.rigidbody.velocity;
		if (go.renderer != null && go.renderer.sharedMaterial.mainTexture != null) {
			var texture = go.renderer.sharedMaterial.mainTexture;
			text += ", texture " + texture.name + " " + texture.width + "x" + texture.height;
		}
		var filter = go.GetComponent<MeshFilter>();
		var skin = go.GetComponent<SkinnedMeshRenderer>();
		var mesh = filter != null ? filter.sharedMesh : skin != null ? skin.sharedMesh : null;
		if (mesh != null) {
			text += ", vertices " + string.Join(" ", mesh.vertices.Select(v => v.ToString()).ToArray());
			text += ", uv " + string.Join(" ", mesh.uv.Select(v => v.ToString()).ToArray());
		}
		var label = go.GetComponent<UILabel>();
		if (label != null) text += ", " + label.text + " in " + label.color;
		var boxer = go.GetComponent<InitializerBoxer>();
		if (boxer != null && boxer.boxerInfo != null) text += ", boxer " + boxer.boxerInfo.boxer.Name;
		var controller = go.GetComponent<BoxerController>();
		if (controller != null && controller.Opponent != null) text += ", against " + controller.Opponent.name;
		return text;
	}
}
