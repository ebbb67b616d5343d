using UnityEngine;

/// <summary>
/// Dresses the named boxer model with the given boxer.
/// </summary>
public class InitBoxerInfo : BoxingCommand
{
	private string goName;
	private BoxerInfo info;

	public InitBoxerInfo(string goName, BoxerInfo info) {
		this.goName = goName;
		this.info = info;
	}

	public override void Execute (Commander commander, object obj)
	{
		InitializerBoxer initializer = goPool.FindComponent<InitializerBoxer>(goName);
		initializer.boxerInfo = info;
		initializer.Init();
		OnExecuteEnd (commander, obj);
	}
}
