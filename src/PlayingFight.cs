using UnityEngine;

/// <summary>
/// Shows or hides the fight panel, with or without the panel's animation.
/// </summary>
public class PlayingFight : BoxingCommand
{
	private bool show;
	private bool animation;

	public PlayingFight(bool show, bool animation) {
		this.show = show;
		this.animation = animation;
	}

	public override void Execute (Commander commander, object obj)
	{
		if (show) {
			goPool.Find("fightpanel").SetActiveRecursively(true);
			if (animation)
			{
				BoxingUIEpic.RunUICommand("fightpanel", "pl_fightIn");
			}
		} else {
			if (animation)
			{
				// The panel is deactivated only when the out animation reports Over.
				BoxingUIEpic.RunUICommand(
				"fightpanel", "pl_fightOut", state =>
				{
					switch (state)
					{
						case UICommandState.Over:
							goPool.Find("fightpanel").SetActiveRecursively(false);
							break;
					}
				}
				);
			} else {
				goPool.Find("fightpanel").SetActiveRecursively(false);
			}
		}
		OnExecuteEnd (commander, obj);
	}
}
