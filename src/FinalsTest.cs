/*
 * Builds a Finals instance with a coin-flip fight callback. It logs the instance and the next
 * opponent for indices 0 through 3, first initially and then after each of two Next calls with
 * {3}.
 */
using UnityEngine;

public class FinalsTest : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		Finals f = new Finals ();
		f.onFight += OnFight;
		Dev.Log.D ("finals:" + f.ToString ());
		Dev.Log.D ("next opponent:" + 0 + ":" + f.NextOpponent (0));
		Dev.Log.D ("next opponent:" + 1 + ":" + f.NextOpponent (1));
		Dev.Log.D ("next opponent:" + 2 + ":" + f.NextOpponent (2));
		Dev.Log.D ("next opponent:" + 3 + ":" + f.NextOpponent (3));
		f.Next (new int[]{ 3 });
		Dev.Log.D ("finals:" + f.ToString ());
		Dev.Log.D ("next opponent:" + 0 + ":" + f.NextOpponent (0));
		Dev.Log.D ("next opponent:" + 1 + ":" + f.NextOpponent (1));
		Dev.Log.D ("next opponent:" + 2 + ":" + f.NextOpponent (2));
		Dev.Log.D ("next opponent:" + 3 + ":" + f.NextOpponent (3));
		f.Next (new int[]{ 3 });
		Dev.Log.D ("finals:" + f.ToString ());
		Dev.Log.D ("next opponent:" + 0 + ":" + f.NextOpponent (0));
		Dev.Log.D ("next opponent:" + 1 + ":" + f.NextOpponent (1));
		Dev.Log.D ("next opponent:" + 2 + ":" + f.NextOpponent (2));
		Dev.Log.D ("next opponent:" + 3 + ":" + f.NextOpponent (3));
	}

	private bool OnFight (int playerIndex, int opponentIndex)
	{
		// Random.value lies in [0, 1], so this returns true about half the time.
		return Random.value >= 0.5;
	}
}
