/// <summary>
/// A judge's card: 10 points to the boxer who landed more punches in a round and 9 to the other,
/// 10 each when they landed as many. Rounds not fought stay 0.
/// </summary>
public class Referee
{
	public const int ROUND_COUNT = 12;

	private string name;
	private BoxerInfo[] playerInfos;
	private int[,] scores = new int[2, ROUND_COUNT];

	public Referee(string name, BoxerInfo[] playerInfos)
	{
		this.name = name;
		this.playerInfos = playerInfos;
	}

	public string GetName()
	{
		return name;
	}

	public string GetPlayerName(int player)
	{
		return playerInfos[player].Name;
	}

	public int GetScore(int player, int round)
	{
		return scores[player, round];
	}

	public int GetTotal(int player)
	{
		int total = 0;
		for (int round = 0; round < ROUND_COUNT; round++) {
			total += scores[player, round];
		}
		return total;
	}

	public void Score(int round, RoundStats stats)
	{
		int landed1 = stats.playerStats[0].landed;
		int landed2 = stats.playerStats[1].landed;
		scores[0, round] = landed1 >= landed2 ? 10 : 9;
		scores[1, round] = landed2 >= landed1 ? 10 : 9;
	}
}
