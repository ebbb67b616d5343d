/*
 * Registers a handler that logs BgTimerItem events and builds timer items in Awake. The handler is
 * unregistered when the component is destroyed.
 */
using System;
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Events;

public class TimeTest : MonoBehaviour
{

	void Awake ()
	{
		BoxingSqlite.GetInstance ();
		EventManager.GetInstance ().Register<BgTimer.BgTimerItem> (OnTimerEvent);
		BgTimer.BgTimerItem item = new BgTimer.BgTimerItem ();

		item.time = DateTime.Now;
		item.timeSpan = new TimeSpan (0, 0, 10);
		item.timerType = BgTimer.TimerType.AdRemove;
		item.session = "123";
		
		BgTimer.BgTimerItem item2 = new BgTimer.BgTimerItem ();
		
		item.time = BgTimer.GetNext12();
		item.timeSpan = new TimeSpan (12, 0, 0);
		item.timerType = BgTimer.TimerType.AdRemove;
		item.session = "321";
		// Logs the time as DateTime ticks, which are 100-nanosecond units.
		Dev.Log.D (item.time.Ticks);
	}

	void OnDestroy ()
	{
		EventManager.GetInstance ().Unregister<BgTimer.BgTimerItem> (OnTimerEvent);
	}

	private void OnTimerEvent (BgTimer.BgTimerItem item)
	{
		Dev.Log.D (ClassHelper.ToString (item));
	}
}
