public class BoxerUtils
{
	/// <summary>
	/// A boxer's actions, each named as its animation clip.
	/// </summary>
	public enum Strategy
	{
		walk_front,
		idle_normal,
		relax,
		win,
		failed
	}
}
