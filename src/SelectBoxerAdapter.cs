using UnityEngine;

/// <summary>
/// Shows one corner's boxer: its name and stats, each stat green where it beats the opponent's and
/// red where it falls short.
/// </summary>
public class SelectBoxerAdapter : MonoBehaviour
{
	public BoxerInfo info;
	public BoxerInfo opponent;
	
	public UILabel nameLabel;
	public UILabel powerLabel;
	public UILabel resistanceLabel;
	public UILabel speedLabel;
	public UILabel staminaLabel;
	
	void Update ()
	{
		if (info == null || opponent == null) {
			return;
		}
		nameLabel.text = info.Name;
		SetStat(powerLabel, info.boxer.Power, opponent.boxer.Power);
		SetStat(resistanceLabel, info.boxer.Resistance, opponent.boxer.Resistance);
		SetStat(speedLabel, info.boxer.Speed, opponent.boxer.Speed);
		SetStat(staminaLabel, info.boxer.Stamina, opponent.boxer.Stamina);
	}
	
	private static void SetStat (UILabel label, int own, int other)
	{
		label.text = own.ToString();
		if (own > other) {
			label.color = Color.green;
		} else if (own < other) {
			label.color = Color.red;
		} else {
			label.color = Color.white;
		}
	}
}
