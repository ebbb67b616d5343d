/*
 * Shows or hides the locked-career panel, optionally with a dialog animation on the achievement
 * camera. On show, the panel is activated before animating in. On an animated hide, it is
 * deactivated only once the out-animation reports Over, so it stays visible while the animation
 * plays.
 */
using Jalrinor.Excel.Json;
using UnityEngine;

public class LockedCareerShow : BoxingCommand
{
	private bool show;
	private bool animation;
	
	public LockedCareerShow(bool show, bool animation) {
		this.show = show;
		this.animation = animation;
	}
	
	public override void Execute(Commander commander, object obj)
	{
		if (show) {
            goPool.Find("careerlockedpanel").SetActiveRecursively(true);
			if (animation)
			{
				BoxingUIEpic.RunUICommand(
			    	"UI_Achieve_Camera",
			    	"dialogIn");
			}
		} else {
			if (animation)
			{
				BoxingUIEpic.RunUICommand(
			    "UI_Achieve_Camera", "dialogOut", state =>
			    {
			        switch (state)
			        {
			            case UICommandState.Over:
                            goPool.Find("careerlockedpanel").SetActiveRecursively(false);
			                break;
			        }
			    }
				);
			} else {
                goPool.Find("careerlockedpanel").SetActiveRecursively(false);
			}
		}
		// Completion is signalled without waiting for any animation.
		OnExecuteEnd (commander, obj);
	}
}
