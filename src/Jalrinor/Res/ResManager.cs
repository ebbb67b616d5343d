using UnityEngine;

namespace Jalrinor.Res
{
	/// <summary>
	/// Resources by path: loaded as they are, or copied into the scene.
	/// </summary>
	public static class ResManager
	{
		public static T Load<T>(string path) where T : Object
		{
			return Resources.Load(path, typeof(T)) as T;
		}

		public static T Instantiate<T>(string path) where T : Object
		{
			return Object.Instantiate(Load<T>(path)) as T;
		}
	}
}
