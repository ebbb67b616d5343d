namespace Jalrinor.Excel.Json
{
/// <summary>
/// A row of the Remaining table: what the player holds of "Coins" or "Bucks".
/// </summary>
public class Remaining
{
	public string UID;
	public int Count;
}
}
