/// <summary>
/// One boxer's punches: thrown, and of those the ones that landed.
/// </summary>
public class PlayerStats
{
	public int thrown;
	public int landed;
}
