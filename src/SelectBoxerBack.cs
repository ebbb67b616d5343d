using UnityEngine;

/// <summary>
/// Handles leaving the boxer-selection screen. In career, career loop and final-stats modes it sets
/// the main menu's stored mode to quick play, fades to black and loads the main menu. Quick play
/// and any unlisted mode only finish.
/// </summary>
public class SelectBoxerBack : BoxingCommand {
    public override void Execute(Commander commander, object obj)
    {
		BoxingSceneParam.Get ("BoxingSelectBoxer", delegate(Jalrinor.Scenes.SceneParam sceneParam) {
			BoxingSelectBoxerParam selectBoxerParam = sceneParam as BoxingSelectBoxerParam;
			switch(selectBoxerParam.sceneType){
			case SceneType.QuickPlay:
				break;
			case SceneType.Career:
			case SceneType.CareerLoop:
			case SceneType.FinalStats:
				BoxingSceneParam.Get("BoxingMainMenu", delegate(Jalrinor.Scenes.SceneParam mainMenuSceneParam) {
					BoxingMainMenuParam mainMenuParam = mainMenuSceneParam as BoxingMainMenuParam;
					mainMenuParam.sceneType = SceneType.QuickPlay;
					Jalrinor.Scenes.SceneManager.GetInstance().SetSceneParams("BoxingMainMenu", mainMenuParam);
					BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
						switch(state){
						case UICommandState.End:
							Jalrinor.Scenes.SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingMainMenu", commander);
							Debug.Log("+++ SelectBoxerBack");
							break;
						}
					});
				});
				break;
			}
			// OnExecuteEnd runs in the outer callback for every mode, without waiting for the fade
			// or the scene load.
			OnExecuteEnd(commander, obj);
		});
    }
}
