/*
 * Steps the scene adapter's round-count chooser forward when next is true and back otherwise, then
 * signals completion.
 */
using Jalrinor.Cs;
using UnityEngine;

public class RoundCountNext : BoxingCommand
{
	private bool next;
	
	public RoundCountNext (bool next)
	{
		this.next = next;
	}
	
	public override void Execute (Commander commander, object obj)
	{
		SceneAdapter.ArrayChooser roundCount = goPool.FindComponent<SceneAdapter>("Scene").roundCount;
		if (next) {
			roundCount.Next();
		} else {
			roundCount.Last();
		}
		this.OnExecuteEnd(commander, obj);
	}
}
