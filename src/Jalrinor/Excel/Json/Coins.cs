namespace Jalrinor.Excel.Json
{
/// <summary>
/// A row of the Coins table: a coins pack for sale.
/// </summary>
public class Coins
{
	public string UID;
	public int Count;
	public float PriceDollars;
}
}
