using UnityEngine;

/// <summary>
/// The two stats views of the final stats screen.
/// </summary>
public class FinalStatsAdapter : MonoBehaviour
{
	public RoundStatsAdapter.RoundStatsViewHolder player1Stats;
	public RoundStatsAdapter.RoundStatsViewHolder player2Stats;
}
