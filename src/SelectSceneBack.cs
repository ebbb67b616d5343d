/*
 * Goes back from ring selection to the main menu. It sets the stored main-menu parameter to quick
 * play and fades to black. On Over, it loads the main menu through the loading scene and calls
 * DoDelay with "15" on the ad callback.
 */
using UnityEngine;
using Jalrinor.Scenes;

public class SelectSceneBack : BoxingCommand
{
	public override void Execute (Commander commander, object obj)
	{
		BoxingSceneParam.Get("BoxingMainMenu", sceneParam =>
		   {
				BoxingMainMenuParam param = sceneParam as BoxingMainMenuParam;
				param.sceneType = SceneType.QuickPlay;
				SceneManager.GetInstance().SetSceneParams("BoxingMainMenu", param);
				BoxingUIEpic.RunUICommand("black", "blackIn", state =>
				  {
						switch (state)
						{                               
						case UICommandState.Over:
							SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingMainMenu", commander);
							Debug.Log("+++ SelectScreenBack");
							AdVedioCallBack.Instance.DoDelay("15");
							break;
						}
				  });
				// Completion is signalled inside the parameter callback, before the fade ends.
				OnExecuteEnd(commander, obj);
		   });
	}
}
