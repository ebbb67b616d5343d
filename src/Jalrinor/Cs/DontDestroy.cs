using UnityEngine;

namespace Jalrinor.Cs
{
	/// <summary>
	/// A component kept once per type across level loads. A second copy, such as the one a reloaded level
	/// brings again, destroys its object as it wakes.
	/// </summary>
	public class DontDestroy<T> : MonoBehaviour where T : MonoBehaviour
	{
		private static T instance;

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

		protected virtual void Awake()
		{
			if (instance != null && instance != this) {
				Destroy(gameObject);
				return;
			}
			instance = this as T;
			DontDestroyOnLoad(gameObject);
		}
	}
}
