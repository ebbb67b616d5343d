using System;
using Jalrinor.Events;

/// <summary>
/// Background timers: an item says when (time), for how long (timeSpan), what for (timerType) and for
/// which session.
/// </summary>
public static class BgTimer
{
	public enum TimerType
	{
		AdRemove
	}

	public class BgTimerItem : IEvent
	{
		public DateTime time;
		public TimeSpan timeSpan;
		public TimerType timerType;
		public string session;
	}

	/// <summary>
	/// The next 12:00 or 24:00, local time: before noon today's noon, else the coming midnight.
	/// </summary>
	public static DateTime GetNext12 ()
	{
		DateTime now = DateTime.Now;
		DateTime noon = now.Date.AddHours (12);
		return now < noon ? noon : now.Date.AddDays (1);
	}
}
