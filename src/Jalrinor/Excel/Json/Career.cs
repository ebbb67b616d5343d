namespace Jalrinor.Excel.Json
{
/// <summary>
/// A row of the Career table. Icon, Boxers and Reward are comma lists; Progress belongs to CareerManager.
/// </summary>
public class Career
{
	public string UID;
	public int No;
	public string Name;
	public string Scene;
	public string State;
	public string Icon;
	public string Boxers;
	public string Progress;
	public string Reward;
}
}
