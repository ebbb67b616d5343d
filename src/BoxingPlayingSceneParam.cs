/*
 * Carries the settings for a fight scene and works out which environment prefabs the scene loader
 * should bring in. For career or major play with a career set, GetPrefabsToLoad first replaces
 * scene with the row looked up by the career's scene key. For other scene types it uses the scene
 * already assigned. The scene prefab path gets a _high or _low suffix from the system level, and
 * the viewers prefab is added only at high detail.
 */
using Dev;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;

public class BoxingPlayingSceneParam : BoxingSceneParam, LoadPrefab
{
    public SceneType sceneType;
    
    /// <summary>
    /// 这个值如果不为null，就从sqlcipher 查询拿到传给BoxingSceneParam的其他成员值来做相应的设置
    /// </summary>
    public Career career;

    /// <summary>
    /// 左方选手信息
    /// </summary>
    public BoxerInfo player1Info;

    /// <summary>
    /// 右方选手信息
    /// </summary>
    public BoxerInfo player2Info;

    public Scene scene;

    public PlayingView playingView;

    public int roundCount;
    public int roundSec;

    public PrefabInfo[] GetPrefabsToLoad()
    {
        if (sceneType == SceneType.CareerPlay || sceneType == SceneType.MajorPlay) {
            if (null != career)
            {
                scene = global::BoxingSqlite.GetInstance().GetScene(career.Scene);
                Log.D("career scene");
            }
        }
        // scene must be non-null here, either assigned by the caller or loaded from the career
        // above, because its members are read without a check.
        Log.D(scene.UID + ":" + scene.Path);
        var highDetail = global::SysInfoManager.SysLevelHigh;
        var prefabInfo0 = new PrefabInfo
        {
            name = scene.Name,
            path = "Prefabs/Scene/Auditorium/" + scene.Path + 
               (highDetail ? "_high" : "_low"),
            parentName = "Environment",
            mergeType = PrefabInfo.MergeType.SINGLETRANSFORM,
        };
        var prefabInfo1 = new PrefabInfo
        {
            name = "viewers",
            path = "Prefabs/Scene/Auditorium/viewers",
            parentName = "Environment",
            mergeType = PrefabInfo.MergeType.SINGLETRANSFORM,
        };
        return highDetail ? 
            new [] { prefabInfo0, prefabInfo1 }
        : new [] { prefabInfo0 };
    }
}
