/*
 * Shows or hides the locked-ring panel, optionally with a dialog animation on the lock camera. On
 * show, the panel is activated before animating in. On an animated hide, it is deactivated only
 * once the out-animation reports Over, keeping it visible during the animation.
 */
using Jalrinor.Excel.Json;
using UnityEngine;

public class LockedRingShow : BoxingCommand
{
	private bool show;
	private bool animation;
	
	public LockedRingShow(bool show, bool animation) {
		this.show = show;
		this.animation = animation;
	}
	
	public override void Execute (Commander commander, object obj)
	{
		if (show) {
            goPool.Find("ringlockedpanel").SetActiveRecursively(true);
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
                            goPool.Find("ringlockedpanel").SetActiveRecursively(false);
			                break;
			        }
			    }
				);
			} else {
                goPool.Find("ringlockedpanel").SetActiveRecursively(false);
			}
		}
		// Completion is signalled without waiting for any animation.
		OnExecuteEnd (commander, obj);
	}
}
