namespace AnimationOrTween
{
/// <summary>
/// Action to perform if the target game object is disabled.
/// </summary>
public enum EnableCondition
{
	/// <summary>
	/// Applies only when the target is inactive.
	/// </summary>
	DoNothing = 0,
	EnableThenPlay = 1,
}
}
