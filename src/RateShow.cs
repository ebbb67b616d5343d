using UnityEngine;

/// <summary>
/// Shows or hides the rate-the-game panel.
/// </summary>
public class RateShow : BoxingCommand
{
	private bool show;
	
	public RateShow(bool show) {
		this.show = show;
	}
	
	public override void Execute (Commander commander, object obj)
	{
		goPool.Find("ratepanel").SetActiveRecursively(show);
		OnExecuteEnd (commander, obj);
	}
}
