namespace Jalrinor.Excel.Json
{
/// <summary>
/// A row of the Boxer table: stats, reward, lock and looks (texture names).
/// </summary>
public class Boxer
{
	public string UID;
	public string Name;
	public string Nation;
	public int Power;
	public int Resistance;
	public int Speed;
	public int Stamina;
	public int Health;
	public string PowerPunch;
	public string Skill1;
	public string Skill2;
	public int ATK_AI;
	public int DEF_AI;
	public int AwardCoins;
	public bool Locked;
	public string Trunks;
	public string Shoes;
	public string Gloves;
	public string Body;
	public string Face;
	public string Hair;
	public string HairColor;
	public string Moustache;
	public string Beard;
	public string TattoBack;
	public string TattoFront;
	public string TattoShoulder;
}
}
