/// <summary>
/// Scene parameter that adds a single SceneType field to BoxingSceneParam.
/// </summary>
public class BoxingMainMenuParam : BoxingSceneParam
{
	public SceneType sceneType;
}
