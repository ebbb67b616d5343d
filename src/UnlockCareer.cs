/*
 * Calls Reset on the career adapter of the "Career" object, then finishes.
 */
using UnityEngine;

public class UnlockCareer : PlayerChange {
	
	public override void Execute(Commander commander, object obj)
	{
		CareerAdapter careerAdapter = goPool.FindComponent<CareerAdapter>("Career");
		careerAdapter.Reset ();
		
		OnExecuteEnd(commander, obj);
	}
}
