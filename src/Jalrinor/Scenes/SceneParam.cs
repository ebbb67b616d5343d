namespace Jalrinor.Scenes
{
	/// <summary>
	/// What a level is opened with, kept by SceneManager under the level's name.
	/// </summary>
	public class SceneParam
	{
	}

	public delegate void OnSceneParam(SceneParam sceneParam);
}
