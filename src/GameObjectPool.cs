using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Cs;

/// <summary>
/// Finds the scene's objects by name, shown or not. An object found once is kept; one destroyed since
/// (as a level load does) is looked up again.
/// </summary>
public class GameObjectPool : Singleton<GameObjectPool>
{
	private readonly Dictionary<string, GameObject> pool = new Dictionary<string, GameObject>();

	public GameObject Find(string name)
	{
		GameObject go;
		if (pool.TryGetValue(name, out go) && go != null) {
			return go;
		}
		go = null;
		foreach (Object o in Resources.FindObjectsOfTypeAll(typeof(GameObject))) {
			if (o.name == name) {
				go = (GameObject)o;
				break;
			}
		}
		pool[name] = go;
		return go;
	}

	/// <summary>
	/// The component of the object with that name; null when there is no such object.
	/// </summary>
	public T FindComponent<T>(string name) where T : Component
	{
		GameObject go = Find(name);
		return go == null ? null : go.GetComponent<T>();
	}

	public void Add(GameObject go)
	{
		pool[go.name] = go;
	}
}
