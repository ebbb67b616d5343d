using Jalrinor.Cs;

/// <summary>
/// What the game keeps in memory while it runs: the shop tab to open (true: specials, false: rings) and
/// the matches played.
/// </summary>
public class BoxingMem : Singleton<BoxingMem>
{
	public bool shop = true;
	public int playTimes;
}
