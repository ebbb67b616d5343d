using UnityEngine;

/// <summary>
/// Opens the shop's rings tab: the rings list on, the specials list off.
/// </summary>
public class ShopRings : BoxingCommand
{
	public override void Execute (Commander commander, object obj)
	{
		goPool.Find("ringdrag").SetActiveRecursively(true);
		goPool.Find("specialdrag").SetActiveRecursively(false);
		OnExecuteEnd (commander, obj);
	}
}
