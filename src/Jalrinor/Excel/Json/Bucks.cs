namespace Jalrinor.Excel.Json
{
/// <summary>
/// A row of the Bucks table: a bucks pack for sale.
/// </summary>
public class Bucks
{
	public string UID;
	public int Count;
	public float PriceDollars;
}
}
