/// <summary>
/// The game's commands: they find the scene's objects through the pool and switch panels.
/// </summary>
public abstract class BoxingCommand : AbsCommand
{
	protected GameObjectPool goPool = GameObjectPool.GetInstance();

	protected UISwitcher uiSwitcher = UISwitcher.GetInstance();
}
