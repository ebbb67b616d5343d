using System;
using UnityEngine;

/// <summary>
/// The gym panel of the profile: its labels show the boxer's name and training stats.
/// </summary>
public class GymAdapter : MonoBehaviour
{
	public BoxerInfo boxerInfo;
	public UILabel nameLabel;
	public UILabel powerLabel;
	public UILabel resistanceLabel;
	public UILabel speedLabel;
	public UILabel staminaLabel;

	public void SetInfo ()
	{
		nameLabel.text = boxerInfo.Name;
		powerLabel.text = string.Empty + boxerInfo.boxer.Power;
		resistanceLabel.text = string.Empty + boxerInfo.boxer.Resistance;
		speedLabel.text = string.Empty + boxerInfo.boxer.Speed;
		staminaLabel.text = string.Empty + boxerInfo.boxer.Stamina;
	}

	/// <summary>
	/// Seconds since 1970-01-01 UTC.
	/// </summary>
	public static long UnixTimeNow ()
	{
		return (long)(DateTime.UtcNow - new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
	}
}
