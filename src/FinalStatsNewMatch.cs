/*
 * Sets the stored select-boxer parameters to quick play, so that mode is what the selection scene
 * reads next. It also turns the eight arrow sprites and their colliders back on.
 */
using UnityEngine;

public class FinalStatsNewMatch : BoxingCommand {

    public override void Execute(Commander commander, object obj)
    {
		// OnExecuteEnd sits inside the callback, so it runs only after the changed parameters are
		// stored with SetSceneParams. The arrow lines below run when Get returns, whether or not
		// the callback has run by then.
		BoxingSceneParam.Get ("BoxingSelectBoxer", delegate(Jalrinor.Scenes.SceneParam sceneParam) {
			BoxingSelectBoxerParam selectBoxerParam = sceneParam as BoxingSelectBoxerParam;
			selectBoxerParam.sceneType = SceneType.QuickPlay;
			Jalrinor.Scenes.SceneManager.GetInstance().SetSceneParams("BoxingSelectBoxer", selectBoxerParam);
			OnExecuteEnd(commander, obj);
		});
		goPool.FindComponent<UISprite>("arrows01").enabled = true;
		goPool.FindComponent<UISprite>("arrows02").enabled = true;
		goPool.FindComponent<UISprite>("arrows05").enabled = true;
		goPool.FindComponent<UISprite>("arrows06").enabled = true;
		goPool.FindComponent<UISprite>("inv_arrows03").enabled = true;
		goPool.FindComponent<UISprite>("inv_arrows04").enabled = true;
		goPool.FindComponent<UISprite>("inv_arrows07").enabled = true;
		goPool.FindComponent<UISprite>("inv_arrows08").enabled = true;

		// Each arrow's BoxCollider is enabled as well as its sprite, so it is both drawn and hit
		// by raycasts again. Both lists cover the same eight objects.
		goPool.FindComponent<BoxCollider>("arrows01").enabled = true;
		goPool.FindComponent<BoxCollider>("arrows02").enabled = true;
		goPool.FindComponent<BoxCollider>("arrows05").enabled = true;
		goPool.FindComponent<BoxCollider>("arrows06").enabled = true;
		goPool.FindComponent<BoxCollider>("inv_arrows03").enabled = true;
		goPool.FindComponent<BoxCollider>("inv_arrows04").enabled = true;
		goPool.FindComponent<BoxCollider>("inv_arrows07").enabled = true;
		goPool.FindComponent<BoxCollider>("inv_arrows08").enabled = true;
    }
}
