/*
 * Fades to black, and when the fade reports End it loads the main menu through the loading scene.
 * OnExecuteEnd is called as soon as RunUICommand returns, without waiting for End.
 */
using UnityEngine;

public class FinalStatsBack : BoxingCommand {
    public override void Execute(Commander commander, object obj)
    {
		BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
			switch(state){
			case UICommandState.End:
				Jalrinor.Scenes.SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingMainMenu", commander);
				Debug.Log("+++ FinalStatsBack");
				break;
			}
		});
		OnExecuteEnd(commander, obj);
    }
}
