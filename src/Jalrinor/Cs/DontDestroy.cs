using UnityEngine;

namespace Jalrinor.Cs
{
	/// <summary>
	/// A component kept once per type across level loads. A second copy, such as the one a reloaded level
	/// brings again, destroys its object as it wakes.
	/// </summary>
	public class DontDestroy<T> : SingletonScript<T> where T : MonoBehaviour
	{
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
