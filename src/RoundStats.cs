/// <summary>
/// The punches of both boxers over a round (or, summed, over a match).
/// </summary>
public class RoundStats
{
	/// <summary>
	/// How a match ended. PLAYER1_KO: player 1 won by knocking player 2 out; PLAYER2_KO the other way.
	/// </summary>
	public enum Result
	{
		NONE,
		PLAYER1_WIN,
		PLAYER2_WIN,
		DRAW,
		PLAYER1_KO,
		PLAYER2_KO
	}

	public BoxerInfo[] playerInfos;

	public PlayerStats[] playerStats;

	public RoundStats(BoxerInfo player1Info, BoxerInfo player2Info)
	{
		playerInfos = new BoxerInfo[] { player1Info, player2Info };
		playerStats = new PlayerStats[] { new PlayerStats(), new PlayerStats() };
	}
}
