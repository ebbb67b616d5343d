using UnityEngine;

/// <summary>
/// Shows or hides the pause panel, with or without the panel's animation.
/// </summary>
public class PlayingPause : BoxingCommand
{
	private bool show;
	private bool animation;

	public PlayingPause(bool show, bool animation) {
		this.show = show;
		this.animation = animation;
	}

	public override void Execute (Commander commander, object obj)
	{
		if (show) {
			goPool.Find("pausepanel").SetActiveRecursively(true);
			if (animation)
			{
				BoxingUIEpic.RunUICommand("pausepanel", "pl_pauseIn");
			}
		} else {
			if (animation)
			{
				// The panel is deactivated only when the out animation reports Over.
				BoxingUIEpic.RunUICommand(
				"pausepanel", "pl_pauseOut", state =>
				{
					switch (state)
					{
						case UICommandState.Over:
							goPool.Find("pausepanel").SetActiveRecursively(false);
							break;
					}
				}
				);
			} else {
				goPool.Find("pausepanel").SetActiveRecursively(false);
			}
		}
		OnExecuteEnd (commander, obj);
	}
}
