using UnityEngine;

/// <summary>
/// Steps the ring gallery forward or back.
/// </summary>
public class SelectSceneNext : BoxingCommand
{
	/// <summary>
	/// Nothing here assigns this field, so it keeps its default of false and Last is called.
	/// </summary>
	private bool next;
	
	public override void Execute (Commander commander, object obj)
	{
		UIGallery sceneGallery = goPool.FindComponent<UIGallery>("scene_uigallery");
		if (next) {
			sceneGallery.Next();
		} else {
			sceneGallery.Last();
		}
		OnExecuteEnd (commander, obj);
	}
}
