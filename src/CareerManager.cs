using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Excel.Json;

/// <summary>
/// A career: the player (index 0) and the career's boxers meet each other once; the top four of
/// the table (win 3 points, draw 1; ties by KOs, then index) then meet in the finals, which decide
/// ranks 1 to 4. Progress lives in career.Progress as "results;kos;finals": one digit per match in
/// MatchState order, the KOs of each boxer as a comma list, and the finals bracket (Finals.ToString,
/// in boxer indices, empty until the league is over). It is written on every change.
/// </summary>
public class CareerManager
{
	public enum CareerState
	{
		Unavailable,
		Available,
		Win
	}

	public class StatInfo
	{
		public string name;
		public int wins, losses, draws, kos, rank;
	}

	public Career career;
	public MatchState matchState;
	private List<BoxerInfo> boxers = new List<BoxerInfo> ();
	private int[] kos;
	private Finals finals;

	public CareerManager (Career career)
	{
		this.career = career;
		boxers.Add (BoxingSqlite.GetInstance ().GetPlayerInfo ());
		foreach (string uid in career.Boxers.Split(',')) {
			boxers.Add (new BoxerInfo (BoxingSqlite.GetInstance ().GetBoxer (uid)));
		}
		matchState = new MatchState (boxers.Count);
		kos = new int[boxers.Count];
		if (string.IsNullOrEmpty (career.Progress)) {
			return;
		}
		string[] parts = career.Progress.Split (';');
		for (int k = 0; k < matchState.matchResult.Length; k++) {
			matchState.matchResult [k] = parts [0] [k] - '0';
		}
		string[] koTexts = parts [1].Split (',');
		for (int i = 0; i < kos.Length; i++) {
			kos [i] = int.Parse (koTexts [i]);
		}
		if (parts [2].Length > 0) {
			finals = Finals.Parse (parts [2]);
		}
	}

	public int PlayerIndex ()
	{
		return 0;
	}

	public BoxerInfo Player ()
	{
		return boxers [PlayerIndex ()];
	}

	/// <summary>
	/// In the league the first boxer the player has not fought, in the finals the player's
	/// opponent; 1 when there is none left.
	/// </summary>
	public int NextOpponentIndex ()
	{
		if (finals != null) {
			int opponent = finals.NextOpponent (PlayerIndex ());
			return opponent < 0 ? 1 : opponent;
		}
		for (int i = 1; i < boxers.Count; i++) {
			if (Result (PlayerIndex (), i) == 0) {
				return i;
			}
		}
		return 1;
	}

	public int NextOpponentIndex (BoxerInfo info)
	{
		return boxers.FindIndex (b => b.boxer.UID == info.boxer.UID);
	}

	public BoxerInfo NextOpponent ()
	{
		return boxers [NextOpponentIndex ()];
	}

	/// <summary>
	/// Records a league match; result is 1 win, 2 loss, 3 draw for player, ko1 and ko2 the KOs
	/// each side scored. The player's last league match has the others play what they have left.
	/// </summary>
	public void Fight (int player, int opponent, int result, int ko1, int ko2)
	{
		if (player > opponent) {
			matchState.matchResult [matchState.MatchIndex (player, opponent)] = result;
		} else {
			matchState.matchResult [matchState.MatchIndex (opponent, player)] = result == 3 ? 3 : 3 - result;
		}
		kos [player] += ko1;
		kos [opponent] += ko2;
		if (player == PlayerIndex () && Played (player) == boxers.Count - 1) {
			LoopForPlayer (result == 1);
		}
		Save ();
	}

	/// <summary>
	/// Plays the player's round of the finals (the other fight of the round at random).
	/// </summary>
	public void FightFinals (int player, int opponent, bool win, int ko1, int ko2)
	{
		Promotion.FightHandler fight = (p, o) => win;
		finals.onFight += fight;
		finals.Next (new int[]{ player });
		finals.onFight -= fight;
		kos [player] += ko1;
		kos [opponent] += ko2;
		Save ();
	}

	/// <summary>
	/// The other boxers fight their pending matches at random until each has played as many as
	/// the player.
	/// </summary>
	public void LoopForPlayer (bool win)
	{
		int count = Played (PlayerIndex ());
		// Partners that have played least go first, so the table stays as level as it can.
		for (int pass = 0; pass < boxers.Count; pass++) {
			for (int i = 1; i < boxers.Count; i++) {
				for (int j = 1; j < boxers.Count; j++) {
					if (i != j && Result (i, j) == 0 && Played (i) < count && Played (j) < count + pass) {
						int result = Random.Range (1, 4);
						int ko = Random.Range (0, 2);
						Fight (i, j, result, result == 1 ? ko : 0, result == 2 ? ko : 0);
					}
				}
			}
		}
	}

	public bool IsMatchDone ()
	{
		return System.Array.IndexOf (matchState.matchResult, 0) < 0;
	}

	public bool IsFinalDone ()
	{
		return finals != null && finals.IsDone ();
	}

	public bool IsAllDone ()
	{
		return IsMatchDone () && IsFinalDone ();
	}

	public int PlayerRank ()
	{
		return Ranking ().IndexOf (PlayerIndex ()) + 1;
	}

	public List<StatInfo> GetStatInfos ()
	{
		List<StatInfo> infos = new List<StatInfo> ();
		List<int> ranking = Ranking ();
		for (int r = 0; r < ranking.Count; r++) {
			int i = ranking [r];
			StatInfo info = new StatInfo ();
			info.name = boxers [i].Name;
			info.wins = Count (i, 1);
			info.losses = Count (i, 2);
			info.draws = Count (i, 3);
			info.kos = kos [i];
			info.rank = r + 1;
			infos.Add (info);
		}
		return infos;
	}

	public void Reset ()
	{
		matchState = new MatchState (boxers.Count);
		kos = new int[boxers.Count];
		finals = null;
		Save ();
	}

	/// <summary>
	/// Starts the finals when the league is over, plays at random whatever the player is no longer
	/// in, and writes the progress.
	/// </summary>
	private void Save ()
	{
		if (finals == null && IsMatchDone ()) {
			finals = new Finals (Ranking ().GetRange (0, 4).ToArray ());
		}
		while (finals != null && !finals.IsDone () && !finals.players.Contains (PlayerIndex ())) {
			finals.Next (new int[0]);
		}
		career.Progress = string.Join ("", matchState.matchResult) + ";" + string.Join (",", kos) + ";" + finals;
	}

	/// <summary>
	/// Result of i against j: 0 unplayed, 1 win, 2 loss, 3 draw.
	/// </summary>
	private int Result (int i, int j)
	{
		if (i > j) {
			return matchState.matchResult [matchState.MatchIndex (i, j)];
		}
		int result = matchState.matchResult [matchState.MatchIndex (j, i)];
		return result == 3 ? 3 : (3 - result) % 3;
	}

	private int Count (int i, int result)
	{
		int count = 0;
		for (int j = 0; j < boxers.Count; j++) {
			if (j != i && Result (i, j) == result) {
				count++;
			}
		}
		return count;
	}

	private int Played (int i)
	{
		return boxers.Count - 1 - Count (i, 0);
	}

	/// <summary>
	/// Boxer indices best first: the finals round reached, points, KOs, index.
	/// </summary>
	private List<int> Ranking ()
	{
		List<int> ranking = new List<int> ();
		int[] score = new int[boxers.Count];
		for (int i = 0; i < boxers.Count; i++) {
			ranking.Add (i);
			score [i] = 3 * Count (i, 1) + Count (i, 3);
			if (finals != null) {
				score [i] += 1000 * finals.rounds.FindAll (round => round.Contains (i)).Count;
			}
		}
		ranking.Sort ((a, b) => score [a] != score [b] ? score [b] - score [a] : kos [a] != kos [b] ? kos [b] - kos [a] : a - b);
		return ranking;
	}
}
