using Jalrinor.Excel.Json;
using UnityEngine;

/// <summary>
/// Shows or hides a currency's pack list in the shared currency panel, with the player's count of that
/// currency from the Remaining table. Showing one currency hides the other's list.
/// </summary>
public class CurrencyShow : BoxingCommand
{
	private bool show;
	private BoxingUIHandler.Currency currency;
	
	public CurrencyShow(bool show, BoxingUIHandler.Currency currency) {
		this.show = show;
		this.currency = currency;
	}
	
	public override void Execute (Commander commander, object obj)
	{
		// The objects are named after the currency: "coinsdrag" and "coins_label", "bucksdrag" and
		// "bucks_label".
		string name = currency.ToString().ToLower();
		if (show) {
			BoxingUIHandler.Currency other = currency == BoxingUIHandler.Currency.Coins ?
				BoxingUIHandler.Currency.Bucks : BoxingUIHandler.Currency.Coins;
			goPool.Find(other.ToString().ToLower() + "drag").SetActiveRecursively(false);
			goPool.Find(name + "drag").SetActiveRecursively(true);
			foreach (Remaining remaining in BoxingSqlite.GetInstance().SelectAll<Remaining>()) {
				if (remaining.UID.Equals(currency.ToString())) {
					goPool.FindComponent<UILabel>(name + "_label").text = string.Empty + remaining.Count;
				}
			}
		} else {
			goPool.Find(name + "drag").SetActiveRecursively(false);
		}
		OnExecuteEnd (commander, obj);
	}
}
