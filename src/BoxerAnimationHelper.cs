using UnityEngine;

/// <summary>
/// Plays a boxer's actions on its Animation: the clip named as the Strategy.
/// </summary>
public class BoxerAnimationHelper
{
	/// <summary>
	/// Cross-fades into the action's clip; asked again each frame, the clip goes on.
	/// </summary>
	public static void DoAction(GameObject boxer, BoxerUtils.Strategy strategy)
	{
		boxer.animation.CrossFade(strategy.ToString());
	}

	/// <summary>
	/// Starts the action's clip at once.
	/// </summary>
	public static void PlayAction(GameObject boxer, BoxerUtils.Strategy strategy)
	{
		boxer.animation.Play(strategy.ToString());
	}
}
