/*
 * Moves the ring gallery to its next item when next is true and to the previous one otherwise,
 * then signals completion.
 */
using UnityEngine;

public class SelectSceneNext : BoxingCommand
{
	private bool next;
	
	public SelectSceneNext (bool next)
	{
		this.next = next;
	}
	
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
