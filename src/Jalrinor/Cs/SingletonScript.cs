using UnityEngine;

namespace Jalrinor.Cs
{
	/// <summary>
	/// A component kept once per type: the live one, or else a new object carrying it. It goes with its
	/// level like any object, and the next call after that makes a new one.
	/// </summary>
	public class SingletonScript<T> : MonoBehaviour where T : MonoBehaviour
	{
		protected static T instance;

		public static T GetInstance()
		{
			if (instance == null) {
				instance = FindObjectOfType(typeof(T)) as T;
				if (instance == null) {
					instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return instance;
		}
	}
}
