namespace Jalrinor.Excel.Json
{
/// <summary>
/// A row of the Scene table: a ring.
/// </summary>
public class Scene
{
	public string UID;
	public string Name;
	public string Path;
	public bool Locked;
}
}
