namespace Jalrinor.Excel.Json
{
/// <summary>
/// A row of the Props table: a store item.
/// </summary>
public class Props
{
	public string UID;
}
}
