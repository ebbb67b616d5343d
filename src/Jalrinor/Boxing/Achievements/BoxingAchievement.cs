using System;
using Jalrinor.Aop;

namespace Jalrinor.Boxing.Achievements
{
/// <summary>
/// The player's achievement counters, kept in PlayerPrefs as BoxingPref keeps its preferences: the
/// careers won (career1..career5) and the coins won in matches.
/// </summary>
[AopClass(MessageHandlerTypes = new Type[] {typeof (PrefMessageHandler)})]
public class BoxingAchievement : ContextBoundObject
{
	[AopPref(Key = "achievement_career1", DefaultValue = 0)]
	public int career1 { get; set; }

	[AopPref(Key = "achievement_career2", DefaultValue = 0)]
	public int career2 { get; set; }

	[AopPref(Key = "achievement_career3", DefaultValue = 0)]
	public int career3 { get; set; }

	[AopPref(Key = "achievement_career4", DefaultValue = 0)]
	public int career4 { get; set; }

	[AopPref(Key = "achievement_career5", DefaultValue = 0)]
	public int career5 { get; set; }

	[AopPref(Key = "achievement_free_coins", DefaultValue = 0)]
	public int freeCoins { get; set; }

	private static BoxingAchievement sBoxingAchievement;

	public BoxingAchievement()
	{
	}

	public static BoxingAchievement GetInstance()
	{
		if (null == sBoxingAchievement)
		{
			sBoxingAchievement = new BoxingAchievement();
		}
		return sBoxingAchievement;
	}
}
}
