namespace Jalrinor.Scenes
{
	/// <summary>
	/// Scene params that name prefabs to put into their level once it has loaded.
	/// </summary>
	public interface LoadPrefab
	{
		PrefabInfo[] GetPrefabsToLoad();
	}
}
