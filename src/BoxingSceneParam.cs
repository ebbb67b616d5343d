/*
 * Fetches the parameter object a named scene runs with from SceneManager. When none is set, it
 * builds a debug one and stores it so later lookups see the same object. The synchronous Get and
 * the callback-based Get share that lookup. GetDebug picks the parameter type by scene name and
 * fills it with fixed boxers, a fixed scene or career, and sample fight statistics. The boxer
 * helpers attach every Props row read from BoxingSqlite, and the scene and career helpers take
 * fixed positions from the database lists.
 */
using System.Collections.Generic;
using Dev;
using Jalrinor;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;

public class BoxingSceneParam : SceneParam
{
    private static Dictionary<string, int> sceneFlags;

    /// <summary>
    /// Returns null when the stored parameter is not a BoxingSceneParam, because of the as cast. It
    /// also returns null when GetDebug does not know the name, and in that case null is what gets
    /// stored.
    /// </summary>
    public static BoxingSceneParam Get(string sceneName)
    {
        var sceneParam = SceneManager.GetInstance().GetSceneParams(sceneName);
        if (null == sceneParam)
        {
            sceneParam = GetDebug(sceneName);
            SceneManager.GetInstance().SetSceneParams(sceneName, sceneParam);
        }
        return sceneParam as BoxingSceneParam;
    }

    /// <summary>
    /// Runs the same lookup and debug fallback inside the first delegate handed to
    /// YxThreadHandler.Run. The second delegate passes the resulting SceneParam, uncast, to
    /// onSceneParam. With a null callback the result is dropped, though the debug parameter is
    /// still stored.
    /// </summary>
    public static void Get(string sceneName, OnSceneParam onSceneParam)
    {
        YxThreadHandler.GetInstance().
            Run<SceneParam>(
                () => {
                    var sceneParam = SceneManager.GetInstance().
                        GetSceneParams(sceneName);
                    if (null == sceneParam)
                    {
                        sceneParam = GetDebug(sceneName);
                        SceneManager.GetInstance().SetSceneParams(sceneName, sceneParam);
                    }
                    return sceneParam;
                }, 
                (obj) => {
                    if (null != onSceneParam)
                    {
                        onSceneParam(obj);
                    }
                });
    }

    /// <summary>
    /// Scene names that match no case fall through the switch and return null.
    /// </summary>
    public static BoxingSceneParam GetDebug(string sceneName)
    {
        BoxingSceneParam boxingSceneParam = null;
        switch (sceneName)
        {
            case "BoxingMainMenu":
                boxingSceneParam = new BoxingMainMenuParam {
                    sceneType = SceneType.MainMenu
                };
                break;
            case "BoxingPlaying":
                // QuickPlay makes GetPrefabsToLoad use the scene given here instead of reloading
                // one from a career.
                boxingSceneParam = new BoxingPlayingSceneParam {
                    scene = GetDebugScene(),
                    player1Info = GetDebugPlayer(),
                    player2Info = GetDebugOpponent(),
                    sceneType = SceneType.QuickPlay
                };
                break;
            case "BoxingSelectBoxer":
                var param = new BoxingSelectBoxerParam();
                param.sceneType = SceneType.QuickPlay;
                param.career = GetDebugCareer();
                boxingSceneParam = param;
                param.gameResults = new GameResults();
                param.gameResults.gameResult = 1;
                param.player1Info = GetDebugPlayer();
                param.player2Info = GetDebugOpponent();
                // The stats array is indexed at 0 and 1, so it needs at least two slots. Both
                // slots are replaced with fresh PlayerStats before adding, which gives player 1 80
                // of 100 punches landed and player 2 50 of 60.
                var roundStats = new RoundStats(param.player1Info, param.player2Info);
                roundStats.playerStats[0] = new PlayerStats();
                roundStats.playerStats[1] = new PlayerStats();
                roundStats.playerStats[0].thrown += 100;
                roundStats.playerStats[0].landed += 80;
                roundStats.playerStats[1].thrown += 60;
                roundStats.playerStats[1].landed += 50;
                param.roundStats = roundStats;
                boxingSceneParam = param;
                break;
            case "BoxingBoxer":
                boxingSceneParam = new BoxingBoxerSceneParam() {
                    sceneType = SceneType.Gym
                };
                break;
            case "BoxingGym":
                boxingSceneParam = new BoxingGymSceneParam {
                    exerciseType = global::GymExercise.ExerciseType.Squat,
                };
                break;
        }
        return boxingSceneParam;
    }

    public static BoxerInfo GetDebugPlayer()
    {
        // This first BoxerInfo serves only to reach a new boxer object to fill. The returned
        // BoxerInfo wraps that same boxer together with every Props row selected from the
        // database.
        var info = new BoxerInfo(new Player());
        info.boxer.UID = "Player";
        info.boxer.Trunks = "Trunks_15";
        info.boxer.Shoes = "Shoes_03";
        info.boxer.Gloves = "Gloves_09";
        info.boxer.Body = "Body_01";
        info.boxer.Face = "Face_02";
        info.boxer.Hair = "Hair_02";
        info.boxer.HairColor = "HairColor_03";
        info.boxer.Moustache = "Moustache_01";
        info.boxer.Beard = "Beard_06";
        info.boxer.TattoBack = "TattoBack_03";
        info.boxer.TattoFront = "TattoFront_03";
        info.boxer.TattoShoulder = "TattoShoulder_03";
        info.boxer.Name = "Player";
        info.boxer.Nation = "China";
        info.boxer.Power = 100;
        info.boxer.Resistance = 100;
        info.boxer.Speed = 100;
        info.boxer.Stamina = 1000;
        info.boxer.Health = 100000;
        info.boxer.PowerPunch = "RagePunch_1";
        info.boxer.Skill1 = "Skill_3";
        info.boxer.Skill2 = "Skill_9";
        // This later assignment replaces the earlier China value, so the boxer keeps 8_China.
        info.boxer.Nation = "8_China";
        info.boxer.ATK_AI = 1;
        info.boxer.DEF_AI = 1;
        return new BoxerInfo(info.boxer,
            global::BoxingSqlite.GetInstance().SelectAll<Props>());
    }

    public static BoxerInfo GetDebugOpponent()
    {
        var info = new BoxerInfo(new Boxer());
        info.boxer.UID = "Opponent";
        info.boxer.Trunks = "Trunks_16";
        info.boxer.Shoes = "Shoes_08";
        info.boxer.Gloves = "Gloves_10";
        info.boxer.Body = "Body_02";
        info.boxer.Face = "Face_01";
        info.boxer.Hair = "Hair_05";
        info.boxer.HairColor = "HairColor_06";
        info.boxer.Moustache = "Moustache_01";
        info.boxer.Beard = "Beard_02";
        info.boxer.TattoBack = "TattoBack_02";
        info.boxer.TattoFront = "TattoFront_02";
        info.boxer.TattoShoulder = "TattoShoulder_02";
        info.boxer.Name = "Opponent";
        info.boxer.Nation = "China";
        info.boxer.Power = 100;
        info.boxer.Resistance = 100;
        info.boxer.Speed = 100;
        info.boxer.Stamina = 1000;
        // The opponent gets ten times the debug player's health, and AI levels of 0 instead of 1.
        info.boxer.Health = 1000000;
        info.boxer.PowerPunch = "RagePunch_2";
        info.boxer.Skill1 = "Skill_1";
        info.boxer.Skill2 = "Skill_2";
        info.boxer.Nation = "6_Canada";
        info.boxer.ATK_AI = 0;
        info.boxer.DEF_AI = 0;
        return new BoxerInfo(info.boxer,
            global::BoxingSqlite.GetInstance().SelectAll<Props>());
    }

    public static Scene GetDebugScene()
    {
        // Takes the second scene, so the scene list must hold at least two entries or the indexing
        // throws.
        return global::BoxingSqlite.GetInstance().GetScenes()[1];
    }

    public static Career GetDebugCareer()
    {
        // Takes the first career, so at least one career row must exist.
        return global::BoxingSqlite.GetInstance().GetCareers()[0];
    }
}
