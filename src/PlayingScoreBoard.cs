using UnityEngine;

/// <summary>
/// Shows or hides the judges' scoreboard, with or without the panel's animation.
/// </summary>
public class PlayingScoreBoard : BoxingCommand
{
	private bool show;
	private bool animation;

	public PlayingScoreBoard(bool show, bool animation) {
		this.show = show;
		this.animation = animation;
	}

	public override void Execute (Commander commander, object obj)
	{
		if (show) {
			goPool.Find("scoreboardpanel").SetActiveRecursively(true);
			if (animation)
			{
				BoxingUIEpic.RunUICommand("scoreboardpanel", "pl_scoreboardIn");
			}
		} else {
			if (animation)
			{
				// The panel is deactivated only when the out animation reports Over.
				BoxingUIEpic.RunUICommand(
				"scoreboardpanel", "pl_scoreboardOut", state =>
				{
					switch (state)
					{
						case UICommandState.Over:
							goPool.Find("scoreboardpanel").SetActiveRecursively(false);
							break;
					}
				}
				);
			} else {
				goPool.Find("scoreboardpanel").SetActiveRecursively(false);
			}
		}
		OnExecuteEnd (commander, obj);
	}
}
