/*
 * Opens boxer selection. It hides the reward, bucks and shop panels and the lock popups. It then
 * reads the stored select-boxer parameter and hands off to the quick-play or career command
 * according to its scene type.
 */
using Jalrinor.Scenes;
using UnityEngine;
using Jalrinor.Core;

public class SelectBoxer : BoxingCommand
{
	public override void Execute (Commander commander, object obj)
	{
		goPool.Find("videorewardpanel").SetActiveRecursively(false);
		goPool.Find("buckspanel").SetActiveRecursively(false);
		goPool.Find("shopspecialpanel").SetActiveRecursively(false);
        uiSwitcher.HidePopup("lockedboxerpanel");
	    uiSwitcher.HidePopup("ringlockedpanel");
		BoxingSceneParam.Get("BoxingSelectBoxer", sceneParam =>
          {
				BoxingSelectBoxerParam param = sceneParam as BoxingSelectBoxerParam;
				// Career and CareerLoop both use the career setup. Other scene types run no
				// sub-command, but completion is still signalled inside the callback.
				switch (param.sceneType)
				{
				case SceneType.QuickPlay:
					commander.Execute(new SelectBoxerQuickPlay());
					break;
				case SceneType.Career:
                case SceneType.CareerLoop:
					commander.Execute(new SelectBoxerCareer());
					break;
				}
				OnExecuteEnd (commander, obj);
		  });
	}
}
