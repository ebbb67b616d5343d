using UnityEngine;

/// <summary>
/// Shows the profile screen with the player's boxer. Arriving from BoxerChoose the boxer is already in
/// view and appears at once; otherwise it plays its intro.
/// </summary>
public class BoxerProfile : BoxingCommand
{
	private bool fromChoose;

	public BoxerProfile(bool fromChoose) {
		this.fromChoose = fromChoose;
	}

	public override void Execute (Commander commander, object obj)
	{
		goPool.Find("profilecustomizationpanel").active = true;
		if (fromChoose) {
			BoxingUIEpic.RunUICommand("player1", "imBoxerIn");
		} else {
			BoxingUIEpic.RunUICommand("player1", "pr_boxerIn");
		}
		OnExecuteEnd (commander, obj);
	}
}
