/*
 * Leaves the rank view for the main menu. It fades to black and, when the fade reports Over, loads
 * the main menu through the loading scene.
 */
using UnityEngine;
using Jalrinor;
using Jalrinor.Scenes;
using Jalrinor.Excel.Json;

public class SelectBoxerRankBack : BoxingCommand
{
	public override void Execute (Commander commander, object obj)
	{
        BoxingUIEpic.RunUICommand("black", "blackIn", state =>
                                  {                                 
                switch (state)
                {                               
                    case UICommandState.Over:
                        SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingMainMenu", commander);
						Debug.Log("+++ SelectBoxerRankBack");
                        break;
                }
          });
		// Completion is signalled right away, before the fade finishes.
		OnExecuteEnd (commander, obj);
	}
}
