/*
 * Shows or hides the locked-boxer panel, optionally with a dialog animation on the lock camera. On
 * show, the panel is activated before the in-animation starts. On an animated hide, it is
 * deactivated only when the out-animation reports Over, so it stays visible while the animation
 * plays.
 */
using Jalrinor.Excel.Json;
using UnityEngine;

public class LockedBoxerShow : BoxingCommand
{
	private bool show;
	private bool animation;
	
	public LockedBoxerShow(bool show, bool animation) {
		this.show = show;
		this.animation = animation;
	}
	
	public override void Execute (Commander commander, object obj)
	{
		if (show) {
            goPool.Find("lockedboxerpanel").SetActiveRecursively(true);
			if (animation)
			{
				BoxingUIEpic.RunUICommand(
			    	"UI_Lock_Camera",
			    	"dialogIn");
			}
		} else {
			if (animation)
			{
				BoxingUIEpic.RunUICommand(
			    "UI_Lock_Camera", "dialogOut", state =>
			    {
			        switch (state)
			        {
			            case UICommandState.Over:
                            goPool.Find("lockedboxerpanel").SetActiveRecursively(false);
			                break;
			        }
			    }
				);
			} else {
                goPool.Find("lockedboxerpanel").SetActiveRecursively(false);
			}
		}
		// Completion is signalled without waiting for any animation.
		OnExecuteEnd (commander, obj);
	}
}
