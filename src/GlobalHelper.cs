/// <summary>
/// Game-wide constants.
/// </summary>
public static class GlobalHelper
{
	// The share of the reward paid for a loss or a draw.
	public const float PrizeCoefLose = 0.3f;
}
