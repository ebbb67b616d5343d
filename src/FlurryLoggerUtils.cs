using System;
using System.Globalization;
using UnityEngine;
using Jalrinor.Cs;

/// <summary>
/// Analytics helpers over FlurryLogger, with what they keep in PlayerPrefs: the install day and the
/// careers already won once.
/// </summary>
public class FlurryLoggerUtils : Singleton<FlurryLoggerUtils>
{
	private const string KEY_INSTALLED_TIME = "installed_time";
	private const string KEY_CAREER_WIN = "career_win_";

	/// <summary>
	/// The day the game first ran, "yyyy-M-d" (UTC); recorded the first time it is asked for.
	/// </summary>
	public string installed_time {
		get {
			if (!PlayerPrefs.HasKey (KEY_INSTALLED_TIME)) {
				PlayerPrefs.SetString (KEY_INSTALLED_TIME, DateTime.UtcNow.ToString ("yyyy-M-d", CultureInfo.InvariantCulture));
			}
			return PlayerPrefs.GetString (KEY_INSTALLED_TIME);
		}
	}

	/// <summary>
	/// The No of the career being fought, from the BoxingPlaying params.
	/// </summary>
	public int CareerIndex ()
	{
		BoxingPlayingSceneParam sceneParam = BoxingSceneParam.Get ("BoxingPlaying") as BoxingPlayingSceneParam;
		return sceneParam.career.No;
	}

	public bool GetCareerWin (int careerIndex)
	{
		return PlayerPrefs.GetInt (KEY_CAREER_WIN + careerIndex) == 1;
	}

	public void SetCareerWin (int careerIndex)
	{
		PlayerPrefs.SetInt (KEY_CAREER_WIN + careerIndex, 1);
	}

	/// <summary>
	/// A currency paid out: count of type, and where.
	/// </summary>
	public void Out (string type, int count, string where)
	{
		FlurryLogger.Event ("Out", type, count, where);
	}

	public void Purchased (string type, int count, string price)
	{
		FlurryLogger.Event ("Purchased", type, count, price);
	}
}
