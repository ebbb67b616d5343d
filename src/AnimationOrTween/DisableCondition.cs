namespace AnimationOrTween
{
/// <summary>
/// Parameter used by OnFinish delegates.
/// </summary>
public enum DisableCondition
{
	/// <summary>
	/// The sign matches the direction after which the object is disabled.
	/// </summary>
	DisableAfterReverse = -1,
	DoNotDisable = 0,
	DisableAfterForward = 1,
}
}
