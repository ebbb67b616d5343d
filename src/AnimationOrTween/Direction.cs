namespace AnimationOrTween
{
/// <summary>
/// Moving direction used by tween commands.
/// </summary>
public enum Direction
{
	/// <summary>
	/// The sign gives the play direction; 0 switches between directions.
	/// </summary>
	Reverse = -1,
	Toggle = 0,
	Forward = 1,
}
}
