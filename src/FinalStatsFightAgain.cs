/*
 * Fades to black, and once the fade command reports End it loads the playing scene through the
 * loading scene for another fight.
 */
using UnityEngine;

public class FinalStatsFightAgain : BoxingCommand {

    public override void Execute(Commander commander, object obj)
    {
		BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
			switch(state){
			case UICommandState.End:
				Jalrinor.Scenes.SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingPlaying", commander);
				break;
			}
		});
		OnExecuteEnd(commander, obj);
    }
}
