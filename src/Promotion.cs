using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A knockout: each Next pairs the players in order (0-1, 2-3, ...) and keeps the winners.
/// </summary>
public class Promotion
{
	/// <summary>
	/// Decides a fight of one of the ids passed to Next: true when player wins.
	/// </summary>
	public delegate bool FightHandler (int player, int opponent);

	public event FightHandler onFight;
	public List<int> players = new List<int> ();
	/// <summary>
	/// The players of every round, the entrants first.
	/// </summary>
	public List<List<int>> rounds = new List<List<int>> ();

	public void Init (int[] ids)
	{
		players = new List<int> (ids);
		rounds = new List<List<int>> ();
		rounds.Add (players);
	}

	/// <summary>
	/// One round: a pair holding one of ids is decided by onFight, the others at random.
	/// </summary>
	public void Next (int[] ids)
	{
		if (IsDone ()) {
			return;
		}
		List<int> winners = new List<int> ();
		for (int k = 0; k + 1 < players.Count; k += 2) {
			int player = players [k];
			int opponent = players [k + 1];
			if (System.Array.IndexOf (ids, opponent) >= 0) {
				player = opponent;
				opponent = players [k];
			}
			bool playerWins = System.Array.IndexOf (ids, player) >= 0 ? onFight (player, opponent) : Random.value < 0.5f;
			winners.Add (playerWins ? player : opponent);
		}
		players = winners;
		rounds.Add (players);
	}

	public bool IsDone ()
	{
		return players.Count == 1;
	}
}
