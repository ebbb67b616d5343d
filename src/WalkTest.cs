/*
 * Every frame, applies the walk strategy to this object while walk is ticked, and the idle
 * strategy otherwise.
 */
using UnityEngine;

public class WalkTest : MonoBehaviour
{
	public bool walk;
	public BoxerUtils.Strategy walkStrategy = BoxerUtils.Strategy.walk_front;
	public BoxerUtils.Strategy idleStrategy = BoxerUtils.Strategy.idle_normal;

	void Update ()
	{
		if (walk) {
			BoxerAnimationHelper.DoAction (gameObject, walkStrategy);
		} else {
			BoxerAnimationHelper.DoAction (gameObject, idleStrategy);
		}
	}

}
