/*
 * Steps the scene adapter's round-time chooser forward when next is true and back otherwise, then
 * signals completion.
 */
using Jalrinor.Cs;
using UnityEngine;

public class RoundTimeNext : BoxingCommand
{
	private bool next;
	
	public RoundTimeNext(bool next) {
		this.next = next;
	}
	
	public override void Execute (Commander commander, object obj)
	{
		SceneAdapter.ArrayChooser roundTime = goPool.FindComponent<SceneAdapter>("Scene").roundTime;
		if (next) {
			roundTime.Next();
		} else {
			roundTime.Last();
		}
		this.OnExecuteEnd(commander, obj);
	}
}
