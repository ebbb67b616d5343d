namespace Jalrinor.Boxing.Utils.Res
{
/// <summary>
/// The texts the result screens show.
/// </summary>
public static class Str
{
	public const string WINNER = "WINNER";
	public const string DRAW = "DRAW";
	public const string WINNER_KO = "WINNER BY KO";
}
}
