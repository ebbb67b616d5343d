/// <summary>
/// Results of a league where everyone meets everyone once, kept in the lower triangle (j < i):
/// 0 unplayed, 1 win, 2 loss, 3 draw for the row player i.
/// </summary>
public class MatchState
{
	public int playerCount;
	public int[] matchResult;

	public MatchState (int playerCount)
	{
		this.playerCount = playerCount;
		matchResult = new int[playerCount * (playerCount - 1) / 2];
	}

	public int MatchIndex (int i, int j)
	{
		return i * (i - 1) / 2 + j;
	}
}
