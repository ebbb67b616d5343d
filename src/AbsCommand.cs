/// <summary>
/// A step the Commander runs. Each command calls OnExecuteEnd when it is done, passing on the obj it was
/// given, so that a queue can go on to its next command.
/// </summary>
public abstract class AbsCommand
{
	public abstract void Execute(Commander commander, object obj);

	protected void OnExecuteEnd(Commander commander, object obj)
	{
		commander.OnExecuteEnd(this, obj);
	}
}
