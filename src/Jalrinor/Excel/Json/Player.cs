namespace Jalrinor.Excel.Json
{
/// <summary>
/// The one row of the Player table; its columns are the Boxer ones.
/// </summary>
public class Player : Boxer
{
}
}
