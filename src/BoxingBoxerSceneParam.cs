/// <summary>
/// Scene parameters for the boxer screen, extending BoxingSceneParam, with a scene type that starts
/// as Gym.
/// </summary>
public class BoxingBoxerSceneParam : BoxingSceneParam
{
    public SceneType sceneType = SceneType.Gym;
}
