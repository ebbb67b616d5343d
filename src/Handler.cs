using System;
using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Cs;

/// <summary>
/// Calls an action on the main thread once that much game time has passed. Actions still waiting when
/// this object is destroyed are dropped.
/// </summary>
public class Handler : SingletonScript<Handler>
{
	public class Message
	{
	}

	private class Delayed
	{
		public float time;
		public Action<Message> action;
	}

	private readonly List<Delayed> delayed = new List<Delayed>();

	public void HandleDelay(Action<Message> action, float seconds)
	{
		Delayed d = new Delayed();
		d.time = Time.time + seconds;
		d.action = action;
		delayed.Add(d);
	}

	void Update()
	{
		foreach (Delayed d in delayed.ToArray()) {
			if (d.time <= Time.time) {
				delayed.Remove(d);
				d.action(new Message());
			}
		}
	}
}
