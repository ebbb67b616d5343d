namespace Jalrinor.Excel.Json
{
/// <summary>
/// A row of the Props table: a store item.
/// </summary>
public class Props
{
	public string UID;
	public string Name;
	public int Price;
	public string Currency;
	public string Description;
}
}
