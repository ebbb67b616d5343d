using UnityEngine;

namespace Jalrinor.Scenes
{
	/// <summary>
	/// Kept across loads while SceneManager.LoadLevelAsync runs: once the loading level is in, it loads
	/// the level in its next Update; once the level is in, it puts in the prefabs and goes.
	/// </summary>
	internal class SceneLoader : MonoBehaviour
	{
		internal string loading;
		internal string level;
		private bool loadingLoaded;

		void OnLevelWasLoaded(int index)
		{
			if (Application.loadedLevelName == level) {
				SceneManager.GetInstance().LoadPrefabs(level);
				Destroy(gameObject);
			} else if (Application.loadedLevelName == loading) {
				loadingLoaded = true;
			}
		}

		void Update()
		{
			if (loadingLoaded) {
				loadingLoaded = false;
				Application.LoadLevel(level);
			}
		}
	}
}
