using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The rounds of the match in the playing scene: the three judges' cards and the punches summed over
/// the match. Each finished round's stats arrive through RoundOver.
/// </summary>
public class RoundManager : MonoBehaviour
{
	private static RoundManager instance;

	private static readonly string[] REFEREE_NAMES = { "Judge A", "Judge B", "Judge C" };

	public static RoundManager GetInstance()
	{
		return instance;
	}

	/// <summary>
	/// 0-based index of the round whose stats arrived last (0 before any): during the rest it is the
	/// round just fought.
	/// </summary>
	public int CurrentRound { get; private set; }

	public List<Referee> Referees { get; private set; }

	public RoundStats FinalStats { get; private set; }

	public RoundStats.Result finalResult;

	private int roundsOver;

	void Awake()
	{
		instance = this;
		BoxingPlayingSceneParam param = BoxingSceneParam.Get("BoxingPlaying") as BoxingPlayingSceneParam;
		FinalStats = new RoundStats(param.player1Info, param.player2Info);
		Referees = new List<Referee>();
		foreach (string name in REFEREE_NAMES) {
			Referees.Add(new Referee(name, FinalStats.playerInfos));
		}
	}

	/// <summary>
	/// A round is over: every judge scores it, its punches add to the match's, and result says how it
	/// ended (NONE while the match goes on).
	/// </summary>
	public void RoundOver(RoundStats stats, RoundStats.Result result)
	{
		CurrentRound = roundsOver;
		roundsOver++;
		foreach (Referee referee in Referees) {
			referee.Score(CurrentRound, stats);
		}
		for (int i = 0; i < 2; i++) {
			FinalStats.playerStats[i].thrown += stats.playerStats[i].thrown;
			FinalStats.playerStats[i].landed += stats.playerStats[i].landed;
		}
		finalResult = result;
	}
}
