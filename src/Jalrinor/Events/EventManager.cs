using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Cs;

namespace Jalrinor.Events
{
	/// <summary>
	/// Listeners by event type. Post&lt;T&gt; calls the listeners registered for T, in the order they
	/// registered, whatever the event's own type.
	/// </summary>
	public class EventManager : Singleton<EventManager>
	{
		private readonly Dictionary<Type, List<Delegate>> listeners = new Dictionary<Type, List<Delegate>>();

		public void Register<T>(Action<T> listener)
		{
			List<Delegate> list;
			if (!listeners.TryGetValue(typeof(T), out list)) {
				list = new List<Delegate>();
				listeners[typeof(T)] = list;
			}
			list.Add(listener);
		}

		public void Unregister<T>(Action<T> listener)
		{
			List<Delegate> list;
			if (listeners.TryGetValue(typeof(T), out list)) {
				list.Remove(listener);
			}
		}

		public void Post<T>(T e)
		{
			List<Delegate> list;
			if (listeners.TryGetValue(typeof(T), out list)) {
				foreach (Action<T> listener in list.ToArray()) {
					listener(e);
				}
			}
		}

		/// <summary>
		/// Posts after delaySec of game time, through a coroutine of mono: nothing is posted if mono is
		/// destroyed before.
		/// </summary>
		public void Post<T>(T e, float delaySec, MonoBehaviour mono)
		{
			mono.StartCoroutine(PostLater(e, delaySec));
		}

		private IEnumerator PostLater<T>(T e, float delaySec)
		{
			yield return new WaitForSeconds(delaySec);
			Post(e);
		}
	}
}
