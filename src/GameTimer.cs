using UnityEngine;

/// <summary>
/// The speed of game time: 1 normal, below 1 slow motion, 0 stopped.
/// </summary>
public class GameTimer
{
	public static void TimeScale(float scale)
	{
		Time.timeScale = scale;
	}
}
