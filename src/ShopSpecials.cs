using UnityEngine;

/// <summary>
/// Opens the shop's specials tab: the specials list on, the rings list off.
/// </summary>
public class ShopSpecials : BoxingCommand
{
	public override void Execute (Commander commander, object obj)
	{
		goPool.Find("specialdrag").SetActiveRecursively(true);
		goPool.Find("ringdrag").SetActiveRecursively(false);
		OnExecuteEnd (commander, obj);
	}
}
