using UnityEngine;

/// <summary>
/// The round clock of the playing scene; isRunning while a round is being fought.
/// </summary>
public class Timer : MonoBehaviour
{
	public bool isRunning;
}
