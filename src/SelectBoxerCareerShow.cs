/*
 * Shows or hides the championship popup by the flag. In both cases it deactivates the eight arrow
 * objects, four of which carry inv_-prefixed names.
 */
using Jalrinor.Excel.Json;
using UnityEngine;

public class SelectBoxerCareerShow : BoxingCommand
{
	/// <summary>
	/// Whether the popup is shown.
	/// </summary>
	private bool show;
	
	public SelectBoxerCareerShow (bool show)
	{
		this.show = show;
	}
	
	public override void Execute (Commander commander, object obj)
	{
		if (show) {
			uiSwitcher.ShowPopup("championshippanel01");
		} else {
			uiSwitcher.HidePopup("championshippanel01");
		}
		// The arrows are switched off whatever the flag, so they stay off whether the popup opens
		// or closes.
		goPool.Find("arrows01").SetActiveRecursively(false);
		goPool.Find("arrows02").SetActiveRecursively(false);
		goPool.Find("inv_arrows03").SetActiveRecursively(false);
		goPool.Find("inv_arrows04").SetActiveRecursively(false);
		goPool.Find("arrows05").SetActiveRecursively(false);
		goPool.Find("arrows06").SetActiveRecursively(false);
		goPool.Find("inv_arrows07").SetActiveRecursively(false);
		goPool.Find("inv_arrows08").SetActiveRecursively(false);
		OnExecuteEnd (commander, obj);
	}
}
