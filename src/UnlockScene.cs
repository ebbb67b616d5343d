/*
 * Calls Reset on the scene adapter of the "Scene" object and then finishes the command.
 */
using UnityEngine;

public class UnlockScene : PlayerChange {

    public override void Execute(Commander commander, object obj)
    {
		SceneAdapter sceneAdapter = goPool.FindComponent<SceneAdapter>("Scene");
		sceneAdapter.Reset ();
		
		OnExecuteEnd(commander, obj);
    }
}
