// Stand-in for the Unity engine (UnityEngine): objects, components and their lifecycle, as the scripts use them.
// Not the engine: no rendering, physics beyond moving rigidbodies by their velocity, or audio.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj)
		{
			// Destruction happens at once: the object compares equal to null right after the call
			// and OnDestroy runs inside it, where Unity waits until the end of the frame.
			if (obj == null) return;
			var go = obj as GameObject;
			if (go != null) { Engine.DestroyObject(go); return; }
			var c = obj as Component;
			if (c != null) { c.gameObject.components.Remove(c); Engine.DestroyComponent(c); return; }
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			var go = obj as GameObject ?? (obj as Component).gameObject;
			go.transform.root.gameObject.dontDestroy = true;
		}

		public static Object Instantiate(Object original)
		{
			var go = original as GameObject;
			if (go != null) return Engine.Clone(go);
			var c = original as Component;
			if (c != null) return Engine.Clone(c.gameObject).GetComponent(c.GetType());
			// The copy keeps the original's name, where Unity appends (Clone).
			return original.Copy();
		}

		protected virtual Object Copy() { return (Object)MemberwiseClone(); }

		public static Object FindObjectOfType(Type type)
		{
			var all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (var go in Engine.Objects())
				if (go.activeInHierarchy)
					foreach (var c in go.components)
						if (type.IsInstanceOfType(c)) found.Add(c);
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf_ = true, inScene, dontDestroy;
		internal string prefab;
		private Transform transform_;

		public GameObject(string name) : this(name, true) {}
		public GameObject(string name, params Type[] components) : this(name, true)
		{
			foreach (var t in components) AddComponent(t);
		}
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform_ = new Transform();
			transform_.gameObject = this;
			components.Add(transform_);
			if (inScene) Engine.Register(this);
		}

		public Transform transform { get { return transform_; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelf_; } }
		public bool activeInHierarchy { get { return activeSelf_ && (transform_.parent == null || transform_.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		/// <summary>
		/// No OnEnable or OnDisable message is ever sent; activating only wakes behaviours that
		/// have not run Awake yet.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf_ = value;
			Engine.Awaken(this);
		}

		public void SetActiveRecursively(bool state)
		{
			activeSelf_ = state;
			foreach (Transform child in transform_) child.gameObject.SetActiveRecursively(state);
			Engine.Awaken(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			Engine.Awaken(this);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
		public T GetComponentInChildren<T>() where T : Component
		{
			var all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : null;
		}
		public T[] GetComponentsInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			var found = new List<T>();
			Collect(found, includeInactive);
			return found.ToArray();
		}
		private void Collect<T>(List<T> found, bool includeInactive) where T : Component
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (var c in components) if (c is T) found.Add((T)c);
			foreach (Transform child in transform_) child.gameObject.Collect(found, includeInactive);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		/// <summary>
		/// A missing method is skipped silently, while Unity by default logs an error when no
		/// component receives the message.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour) Engine.Call(c, methodName, value);
		}

		public static GameObject Find(string name)
		{
			foreach (var go in Engine.Objects())
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject gameObject_;
		public GameObject gameObject { get { return gameObject_; } internal set { gameObject_ = value; name = value.name; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }

		internal Component CopyComponent()
		{
			// A field-by-field copy: fields that point at objects of the copied tree still point
			// at the original's, and lists are shared, where Unity remaps such references into the
			// copy and copies serialized lists.
			var c = (Component)MemberwiseClone();
			var b = c as MonoBehaviour;
			if (b != null) { b.awoken = b.started = false; b.coroutines = new List<IEnumerator>(); }
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<IEnumerator> coroutines = new List<IEnumerator>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var stack = new Stack<IEnumerator>();
			stack.Push(routine);
			var c = new Coroutine(stack);
			if (c.Step()) coroutines.Add(c);
			// Returns null instead of a Coroutine, so yield return StartCoroutine(...) resumes the
			// caller next frame rather than after the inner routine ends, as it would in Unity.
			return null;
		}
	}

	public sealed class Coroutine : IEnumerator
	{
		private readonly Stack<IEnumerator> stack;
		private float waitUntil;
		internal Coroutine(Stack<IEnumerator> stack) { this.stack = stack; }

		// Runs the routine up to its next yield; false once it has ended.
		internal bool Step()
		{
			if (Time.time < waitUntil) return true;
			while (stack.Count > 0) {
				var top = stack.Peek();
				if (!top.MoveNext()) { stack.Pop(); continue; }
				var wait = top.Current as WaitForSeconds;
				if (wait != null) waitUntil = Time.time + wait.seconds;
				var nested = top.Current as IEnumerator;
				if (nested != null) { stack.Push(nested); continue; }
				return true;
			}
			return false;
		}
		public bool MoveNext() { return Step(); }
		public object Current { get { return null; } }
		public void Reset() {}
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component, IEnumerable
	{
		private Transform parent_;
		private readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parent_; }
			set {
				var world = position;
				if (parent_ != null) parent_.children.Remove(this);
				parent_ = value;
				if (value != null) value.children.Add(this);
				position = world;
				Engine.Awaken(gameObject);
			}
		}
		public Transform root { get { return parent_ == null ? this : parent_.root; } }
		public Vector3 position
		{
			// Parents' positions and angles are simply added; a parent's rotation and scale do not
			// move the child, unlike Unity.
			get { return parent_ == null ? localPosition : parent_.position + localPosition; }
			set { localPosition = parent_ == null ? value : value - parent_.position; }
		}
		public Vector3 eulerAngles
		{
			get { return parent_ == null ? localEulerAngles : parent_.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parent_ == null ? value : value - parent_.eulerAngles; }
		}
		public Quaternion rotation { get { return Quaternion.Euler(eulerAngles); } set { eulerAngles = value.eulerAngles; } }

		public Transform Find(string path)
		{
			var t = this;
			foreach (var part in path.Split('/')) {
				t = t.children.Find(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public class UnityException : Exception
	{
		public UnityException() {}
		public UnityException(string message) : base(message) {}
	}
}
