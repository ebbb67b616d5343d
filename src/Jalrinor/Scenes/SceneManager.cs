using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Res;

namespace Jalrinor.Scenes
{
	/// <summary>
	/// Keeps each level's params across loads, and loads a level through a loading level.
	/// </summary>
	public class SceneManager : Singleton<SceneManager>
	{
		private readonly Dictionary<string, SceneParam> sceneParams = new Dictionary<string, SceneParam>();

		/// <summary>
		/// Null when none were set. Also read from worker threads.
		/// </summary>
		public SceneParam GetSceneParams(string level)
		{
			lock (sceneParams) {
				SceneParam sceneParam;
				sceneParams.TryGetValue(level, out sceneParam);
				return sceneParam;
			}
		}

		public void SetSceneParams(string level, SceneParam sceneParam)
		{
			lock (sceneParams) {
				sceneParams[level] = sceneParam;
			}
		}

		/// <summary>
		/// Loads the loading level, then a frame later the level, then puts in the prefabs its params name.
		/// The caller's mono goes with the first load, so an object kept across loads drives the rest.
		/// </summary>
		public void LoadLevelAsync(string loading, string level, MonoBehaviour mono)
		{
			GameObject go = new GameObject("SceneLoader");
			Object.DontDestroyOnLoad(go);
			SceneLoader loader = go.AddComponent<SceneLoader>();
			loader.loading = loading;
			loader.level = level;
			Application.LoadLevel(loading);
		}

		/// <summary>
		/// Each prefab of the level's params, when they are a LoadPrefab, named and put under its parent.
		/// </summary>
		internal void LoadPrefabs(string level)
		{
			LoadPrefab loadPrefab = GetSceneParams(level) as LoadPrefab;
			if (loadPrefab == null) {
				return;
			}
			foreach (PrefabInfo prefabInfo in loadPrefab.GetPrefabsToLoad()) {
				GameObject go = ResManager.Instantiate<GameObject>(prefabInfo.path);
				go.name = prefabInfo.name;
				go.transform.parent = GameObject.Find(prefabInfo.parentName).transform;
			}
		}
	}
}
