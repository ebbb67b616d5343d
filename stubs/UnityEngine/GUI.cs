// Stand-in for the Unity engine's immediate-mode GUI, and for the Android bridge, which throws as it does off Android.
// GUI.Press is the host's side: it presses the button with that text the next time a script draws it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		private static readonly List<string> pressed = new List<string>();
		public static Color color = Color.white;
		public static GUISkin skin = new GUISkin();

		public static void Press(string text) { pressed.Add(text); }
		internal static void EndFrame() { pressed.Clear(); }

		public static bool Button(Rect position, string text) { return pressed.Remove(text); }
		public static void Label(Rect position, string text, GUIStyle style) {}
		public static void Box(Rect position, GUIContent content) {}
		public static void DrawTexture(Rect position, Texture image) {}
	}

	public class GUIStyleState
	{
		public Color textColor;
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin
	{
		public GUIStyle box = new GUIStyle();
	}

	public class GUIContent
	{
		public static GUIContent none = new GUIContent();
	}

	public class AndroidJavaObject
	{
		public AndroidJavaObject(string className, params object[] args) { throw new UnityException("Java classes are only reachable on Android"); }
		public T GetStatic<T>(string fieldName) { throw new UnityException("Java classes are only reachable on Android"); }
		public void Call(string methodName, params object[] args) { throw new UnityException("Java classes are only reachable on Android"); }
		public T Call<T>(string methodName, params object[] args) { throw new UnityException("Java classes are only reachable on Android"); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) {}
	}
}
