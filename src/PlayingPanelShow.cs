using UnityEngine;

/// <summary>
/// Shows or hides a panel of the playing scene, with or without the panel's animation
/// ("pl_" + its kind + "In" / "Out").
/// </summary>
public abstract class PlayingPanelShow : BoxingCommand
{
	private string kind;
	private bool show;
	private bool animation;

	protected PlayingPanelShow(string kind, bool show, bool animation) {
		this.kind = kind;
		this.show = show;
		this.animation = animation;
	}

	public override void Execute (Commander commander, object obj)
	{
		string panel = kind + "panel";
		if (show) {
			goPool.Find(panel).SetActiveRecursively(true);
			if (animation)
			{
				BoxingUIEpic.RunUICommand(panel, "pl_" + kind + "In");
			}
		} else {
			if (animation)
			{
				// The panel is deactivated only when the out animation reports Over.
				BoxingUIEpic.RunUICommand(
				panel, "pl_" + kind + "Out", state =>
				{
					switch (state)
					{
						case UICommandState.Over:
							goPool.Find(panel).SetActiveRecursively(false);
							break;
					}
				}
				);
			} else {
				goPool.Find(panel).SetActiveRecursively(false);
			}
		}
		OnExecuteEnd (commander, obj);
	}
}

/// <summary>
/// The fight panel.
/// </summary>
public class PlayingFight : PlayingPanelShow
{
	public PlayingFight(bool show, bool animation) : base("fight", show, animation) {}
}

/// <summary>
/// The judges' scoreboard.
/// </summary>
public class PlayingScoreBoard : PlayingPanelShow
{
	public PlayingScoreBoard(bool show, bool animation) : base("scoreboard", show, animation) {}
}

/// <summary>
/// The stats of the round just fought.
/// </summary>
public class PlayingRoundStats : PlayingPanelShow
{
	public PlayingRoundStats(bool show, bool animation) : base("roundstats", show, animation) {}
}

/// <summary>
/// The pause panel.
/// </summary>
public class PlayingPause : PlayingPanelShow
{
	public PlayingPause(bool show, bool animation) : base("pause", show, animation) {}
}
