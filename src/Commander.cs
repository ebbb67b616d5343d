using System.Collections.Generic;
using Jalrinor.Cs;

/// <summary>
/// Runs commands: one at once, or a queue one after another, each when the one before has ended.
/// </summary>
public class Commander : SingletonScript<Commander>
{
	public void Execute(AbsCommand command)
	{
		command.Execute(this, null);
	}

	public void ExecuteCommandQueue(AbsCommand[] commands)
	{
		ExecuteNext(new Queue<AbsCommand>(commands));
	}

	/// <summary>
	/// A command of a queue carries the rest of the queue as its obj; a single command carries null.
	/// </summary>
	internal void OnExecuteEnd(AbsCommand command, object obj)
	{
		Queue<AbsCommand> queue = obj as Queue<AbsCommand>;
		if (queue != null) {
			ExecuteNext(queue);
		}
	}

	private void ExecuteNext(Queue<AbsCommand> queue)
	{
		if (queue.Count > 0) {
			queue.Dequeue().Execute(this, queue);
		}
	}
}
