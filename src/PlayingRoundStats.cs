using UnityEngine;

/// <summary>
/// Shows or hides the stats of the round just fought, with or without the panel's animation.
/// </summary>
public class PlayingRoundStats : BoxingCommand
{
	private bool show;
	private bool animation;

	public PlayingRoundStats(bool show, bool animation) {
		this.show = show;
		this.animation = animation;
	}

	public override void Execute (Commander commander, object obj)
	{
		if (show) {
			goPool.Find("roundstatspanel").SetActiveRecursively(true);
			if (animation)
			{
				BoxingUIEpic.RunUICommand("roundstatspanel", "pl_roundstatsIn");
			}
		} else {
			if (animation)
			{
				// The panel is deactivated only when the out animation reports Over.
				BoxingUIEpic.RunUICommand(
				"roundstatspanel", "pl_roundstatsOut", state =>
				{
					switch (state)
					{
						case UICommandState.Over:
							goPool.Find("roundstatspanel").SetActiveRecursively(false);
							break;
					}
				}
				);
			} else {
				goPool.Find("roundstatspanel").SetActiveRecursively(false);
			}
		}
		OnExecuteEnd (commander, obj);
	}
}
