using System.Collections.Generic;

/// <summary>
/// The finals of four entrants given in table order: semis 1st v 4th and 2nd v 3rd, then the final.
/// </summary>
public class Finals : Promotion
{
	public Finals () : this (new int[]{ 0, 1, 2, 3 })
	{
	}

	public Finals (int[] entrants)
	{
		Init (new int[]{ entrants [0], entrants [3], entrants [1], entrants [2] });
	}

	/// <summary>
	/// The opponent of i in the coming round, -1 when i is out or the finals are over.
	/// </summary>
	public int NextOpponent (int i)
	{
		int k = players.IndexOf (i);
		return (k < 0 || IsDone ()) ? -1 : players [k ^ 1];
	}

	/// <summary>
	/// The bracket, e.g. "[0,3,1,2] -> [0,1] -> [1]"; Parse reads it back.
	/// </summary>
	public override string ToString ()
	{
		string[] texts = new string[rounds.Count];
		for (int r = 0; r < rounds.Count; r++) {
			texts [r] = "[" + string.Join (",", rounds [r]) + "]";
		}
		return string.Join (" -> ", texts);
	}

	public static Finals Parse (string text)
	{
		Finals finals = new Finals ();
		finals.rounds.Clear ();
		foreach (string round in text.Split (new string[]{ " -> " }, System.StringSplitOptions.None)) {
			finals.players = new List<int> ();
			foreach (string id in round.Trim ('[', ']').Split (',')) {
				finals.players.Add (int.Parse (id));
			}
			finals.rounds.Add (finals.players);
		}
		return finals;
	}
}
